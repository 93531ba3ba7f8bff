/*
 * Defines the FluentCase data entity, which holds one mesh-file reference as a read-only,
 * non-persistent detail property. Attributes route its connection acquire/release and data
 * retrieval to solution command types. The reference starts null, and Reset sets it back to null.
 */
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataSpecs;
using Melviren.Fluent.Commands;

namespace Melviren.Fluent.Data
{
    [DataEntity(EntityName)]
    [DataEntityMethod("AcquireDataConnection", typeof(AcquireSolutionConnectionCommand))]
    [DataEntityMethod("ReleaseDataConnection", typeof(ReleaseSolutionConnectionCommand))]
    [DataEntityMethod("RetrieveData", typeof(RetrieveSolutionDataCommand))]
    public class FluentCase : DataObject
    {
        #region Constants

        public const string EntityName = "FluentCase";

        #endregion

        #region Member Variables

        private DataReference _meshFile;
        #endregion

        #region Properties

        [Spec(IsPersistent = false, Usage = SpecUsage.Detail, Access=SpecAccess.ReadOnly)]
        public DataReference MeshFile
        {
            get { return _meshFile; }
            set { _meshFile = value; }
        }
        #endregion

        #region Constructor

        public FluentCase(string name, DataObjectContainer container)
            : base(name, container)
        {
            _meshFile = null;
        }
        #endregion

        /// <summary>
        /// Clears only the stored reference; it does not unregister, detach or delete the file it
        /// pointed to.
        /// </summary>
        public void Reset()
        {
            _meshFile = null;
        }
    }
}
