using Melmedex.Addins.Infrastructure.StaticHelpers;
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
    /// fluent provider declaration for the results 
    /// </summary>
    [DataEntity("FluentSolution")]
    [DataEntityMethod("AcquireDataConnection", typeof(AcquireSolutionConnectionCommand))]
    [DataEntityMethod("RetrieveData", typeof(RetrieveSolutionDataCommand))]
    [DataEntityMethod("ReleaseDataConnection", typeof(ReleaseSolutionConnectionCommand))]

    internal class FluentResultsProvider : ProviderDataObject, IFluentResults
    {
        /// <summary>
        /// The name of the entity 
        /// </summary>
        public const string EntityName = "FluentSolution";

        /// <summary>
        /// These three references are non-persistent specs, so after a project reload they are null
        /// until something assigns them again.
        /// </summary>
        DataReference _caseFile = null;
        DataReference _dataFile = null;
        DataReference _interpolationDataFileReference = null;
        
        /// <summary>
        /// Source case file
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Access = SpecAccess.Private, IsPersistent = false)]
        public DataReference CaseFile
        {
            get { return _caseFile; }
            set { _caseFile = value; }
        }

        /// <summary>
        /// output data file
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Access = SpecAccess.Private, IsPersistent = false)]
        //This is the data created by PE
        public DataReference DataFile
        {
            get { return _dataFile; }
            set { _dataFile = value; }
        }

        /// <summary>
        /// InterpolationDataFileReference property
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Access = SpecAccess.Private, IsPersistent = false)]
        //This is the Interpolation file created by PADT
        public DataReference InterpolationDataFileReference
        {
            get { return _interpolationDataFileReference; }
            set { _interpolationDataFileReference = value; }
        }

        /// <summary>
        /// constructor when the references are known
        /// </summary>
        /// <param name="sourceRef">reference to the source to add</param>
        /// <param name="container">The container object</param>
        public FluentResultsProvider(DataReference sourceRef, DataObjectContainer container)
            : base(sourceRef, container)
        {
            _caseFile = null;
            _dataFile = null;
            _interpolationDataFileReference = null;
        }

        /// <summary>
        /// Construct the object with a name 
        /// </summary>
        /// <param name="name">The name</param>
        /// <param name="container">The container object</param>
        public FluentResultsProvider(string name, DataObjectContainer container)
            : base(name, container)
        {
            _caseFile = null;
            _dataFile = null;
            _interpolationDataFileReference = null;
        } 

        /// <summary>
        /// Return the file name given the context object
        /// </summary>
        /// <param name="context">context in which to locate the file location</param>
        public string GetDataFileName(IQueryContext context)
        {
            // With no data file this returns null rather than an empty string, so callers have to
            // check for null.
            if (DataFile == null)
                return null;

            // The query returns an object, and ToString throws if that result is null, so the
            // referenced entity needs a Location.
            return GetEntityPropertyQuery.InvokeAndWait(context, DataFile, "Location").ToString();
        }

        /// <summary>
        /// Function to reset the values of the members of this data object
        /// </summary>
        public void Reset()
        {
            // This clears every reference the constructors set, so GetDataFileName returns null
            // afterward.
            _caseFile = null;
            _dataFile = null;
            _interpolationDataFileReference = null;
        }
        
    }
}
