/*
 * Specialises the standard replicator that copies data objects from a source container to a
 * destination container within a project; its one override passes every argument unchanged to the
 * base implementation.
 */
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataSpecs;
using Melviren.Core.Commands.Standard;
using Melviren.Core.FileManagement.Commands;

namespace Melviren.Fluent.Data
{
    class FluentDataObjectReplicator : StandardDataObjectReplicator
    {
        public FluentDataObjectReplicator(DataObjectContainer sourceContainer, DataObjectContainer destContainer, Project project)
            : base(sourceContainer, destContainer, project)
        {
        }

        /// <summary>
        /// Per-type creation hook; as written it returns whatever the base replicator creates.
        /// </summary>
        public override DataObject CreateDataObject(DataObjectContainer inContainer, string type, string name, DataObject fromObject)
        {
            return base.CreateDataObject(inContainer, type, name, fromObject);
        }
    }

}
