using System.Collections.Generic;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;

using Melviren.Fluent.Data;
using Melviren.Fluent.Common;

namespace Melviren.Fluent.Query
{
    /// <summary>
    /// Helper class: given a container return the entity associated with it that implements the
    /// FluentLauncherSettings
    /// </summary>
    [Query("GetContainerProperties")]
    public class GetContainerProperties : IQuery
    {
        [Parameter]
        public DataContainerReference Container;

        [Parameter]
        public Output<DataReference> PropertiesEntity;

        void IQuery.Execute(QueryContext context)
        {
            IEnumerable<DataReference> set = null;
        
            // The lookup runs under a read lock on the container; enumeration continues after the
            // lock is released.
            using (context.ContainerReadLock(Container))
            {
                set = context.Project.GetDataReferencesByType(Container, "FluentLauncherSettings");
            }

            // grab the first element.  There should only be one.
            foreach (DataReference entity in set)
            {
                // Only the first settings entity is returned; any others are ignored.
                PropertiesEntity.Set(entity);
                return;
            }

            // None. Oh dear.
            PropertiesEntity.Set(null);
        }
    }
}
