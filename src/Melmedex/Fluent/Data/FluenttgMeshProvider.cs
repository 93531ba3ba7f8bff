using Melmedex.Core.Commands;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Persistence;
using Melmedex.Fluent.Commands;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.External;

namespace Melmedex.Fluent.Data
{
    /// <summary>
    /// fluent provider declaration for the fluenttgMesh
    /// </summary>
    [DataEntity(EntityName)]
    [DataEntityMethod("RetrieveData", typeof(RetrieveSolutionDataCommand))]
    [DataEntityMethod("ReleaseDataConnection", typeof(ReleaseSolutionConnectionCommand))]
    [DataEntityMethod("AcquireDataConnection", typeof(AcquireSolutionConnectionCommand))]
    public class FluenttgMeshProvider : ProviderDataObject, IFluenttgMesh
    {
        /// <summary>
        /// The name of the entity 
        /// </summary>
        public const string EntityName = "FluentTGridMesh";
        /// <summary>
        /// The field is named _caseFile, but it backs the TransferFile property; it is the only
        /// file reference this provider holds.
        /// </summary>
        DataReference _caseFile = null;

        /// <summary>
        /// Transfer file
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Access = SpecAccess.Private, IsPersistent = false)]
        //This is the TransferFile
        public DataReference TransferFile
        {
            get { return _caseFile; }
            set { _caseFile = value; }
        }

        /// <summary>
        /// Return the file name given the context object
        /// </summary>
        /// <param name="context">context in which to locate the file location</param>
        public string GettgMeshFileName(IProtectedContext context)
        {
            // With no transfer file this returns null, not an empty string.
            if (_caseFile == null)
                return null;

            string fileName;
            // The read lock is taken on the container of the referenced file, not on this
            // provider's container.
            using (context.ContainerReadLock(_caseFile.Container))
            {
                fileName = (string)context.Project.GetProperty(_caseFile, "Location");
            }
            return fileName;
        }

        /// <summary>
        /// constructor when the references are known
        /// </summary>
        /// <param name="sourceRef">reference to the source to add</param>
        /// <param name="container">The container object</param>
        public FluenttgMeshProvider(DataReference sourceRef, DataObjectContainer container)
            : base(sourceRef, container)
        {
            _caseFile = null;
        }

        /// <summary>
        /// Construct the object with a name 
        /// </summary>
        /// <param name="name">The name</param>
        /// <param name="container">The container object</param>
        public FluenttgMeshProvider(string name, DataObjectContainer container)
            : base(name, container)
        {
            _caseFile = null;
        }
    }

}
