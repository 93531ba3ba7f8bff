/*
 * Fills the PropertiesEntities output for Container: Execute collects references through the
 * overridable AddReferencesToList hook and wraps them in a DataReferenceSet, and the default hook
 * contributes at most one "FluentLauncherSettings" reference.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using System.Collections.Generic;

namespace Melmedex.Fluent.Query
{
    public abstract class GetContainerPropertiesQuery : IQuery
    {
        [Parameter]
        public virtual DataContainerReference Container { get; set; }

        [Parameter]
        public virtual Output<DataReferenceSet> PropertiesEntities { get; set; }

        public void Execute(IQueryContext context)
        {
            List<DataReference> drList = new List<DataReference>();
            AddReferencesToList(context, drList);
            PropertiesEntities.Set(new DataReferenceSet(drList));
        }

        protected virtual void AddReferencesToList(IQueryContext context, List<DataReference> drList)
        {
            IEnumerable<DataReference> drs = null;
            // The container read lock is scoped to the lookup alone.
            using (((IReadLockContainer)context).ContainerReadLock(Container))
            {
                drs = context.Project.GetDataReferencesByType(Container, "FluentLauncherSettings");
            }

            foreach(DataReference dr in drs)
            {
                drList.Add(dr);
                // Only the first match is kept; with no match the list stays empty and Execute
                // outputs an empty set.
                break;
            }
        }
    }
}
