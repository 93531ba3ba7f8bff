using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.Commands;

namespace Melmedex.Fluent.Data
{
    /// <summary>
    /// DataEntityType attribute
    /// </summary>
    [DataEntity("FluentCase")]
    [DataEntityMethod("RetrieveData", typeof(RetrieveSolutionDataCommand))]
    [DataEntityMethod("AcquireDataConnection", typeof(AcquireSolutionConnectionCommand))]
    [DataEntityMethod("ReleaseDataConnection", typeof(ReleaseSolutionConnectionCommand))]
    public class FluentCase : DataObject
    {
        /// <summary>
        /// The name of the entity 
        /// </summary>
        public const string EntityName = "FluentCase";

        /// <summary>
        /// Both references start and reset to null, and the spec marks them non-persistent, so they
        /// are never written with the project and must be set again after a reload.
        /// </summary>
        DataReference _meshFile;
        DataReference _transferFile;

        /// <summary>
        /// Mesh file property
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Access = SpecAccess.Private, IsPersistent = false)]
        //This is the data created by PE
        public DataReference MeshFile
        {
            get { return _meshFile; }
            set { _meshFile = value; }
        }

        /// <summary>
        /// Transfer file property
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Access = SpecAccess.Private, IsPersistent = false)]
        //This is the Transfer file created by PADT
        public DataReference TransferFile
        {
            get { return _transferFile; }
            set { _transferFile = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="name">The name</param>
        /// <param name="container">The container object</param>
        public FluentCase(string name, DataObjectContainer container)
            : base(name, container)
        {
            // Null here means no mesh or transfer file has been produced for this case yet.
            _meshFile = null;
            _transferFile = null;
        }

        /// <summary>
        /// Function to reset the values of the members of this data object
        /// </summary>
        public void Reset()
        {
            // Reset must clear the same fields as the constructor, so an object that is reset
            // looks like a newly built one.
            _meshFile = null;
            _transferFile = null;
        }
    }

}
