/*
 * Provides the FluentSolution entity, a provider object holding the case-file and data-file
 * references of a Fluent solution and resolving the data file's location on request. Attributes
 * send connection handling and data retrieval to solution commands. Both references start null,
 * are set through their properties, are cleared together by Reset, and are never persisted.
 */
using Melviren.Core.Commands;
using Melviren.Core.Commands.Standard;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataSpecs;
using Melviren.Fluent.Commands;
using Melviren.Fluent.Common;
using Melviren.Fluent.External;

namespace Melviren.Fluent.Data
{
    [DataEntityMethod("AcquireDataConnection", typeof(AcquireSolutionConnectionCommand))]
    [DataEntityMethod("ReleaseDataConnection", typeof(ReleaseSolutionConnectionCommand))]
    [DataEntityMethod("RetrieveData", typeof(RetrieveSolutionDataCommand))]
    [DataEntity(EntityName)]
    internal class FluentResultsProvider : ProviderDataObject, IFluentResults
    {
        #region Constants
        /// <summary>
        /// Hides the base entity name, so this type registers as "FluentSolution" rather than under
        /// its class name.
        /// </summary>
        public new const string EntityName = "FluentSolution";
        #endregion
        #region Members

        private DataReference _caseFile;
        private DataReference _dataFile;
        #endregion

        #region Properties
        [Spec(IsPersistent = false, Usage = SpecUsage.Detail, Access=SpecAccess.ReadOnly)]
        public DataReference CaseFile
        {
            get { return _caseFile; }
            set { _caseFile = value; }
        }

        [Spec(IsPersistent = false, Usage = SpecUsage.Detail, Access=SpecAccess.ReadOnly)]
        public DataReference DataFile
        {
            get { return _dataFile; }
            set { _dataFile = value; }
        }
        #endregion
        #region Constructor

        public FluentResultsProvider(DataReference sourceRef, DataObjectContainer container)
            : base(sourceRef, container)
        {
            _caseFile = null;
            _dataFile = null;
        }

        public FluentResultsProvider(string name, DataObjectContainer container)
            : base(name, container)
        {
            _caseFile = null;
            _dataFile = null;
        }
        #endregion

        #region IFluentResults API
        /// <summary>
        /// Returns null while no data file is set. Otherwise it blocks on a query for the file
        /// entity's Location property and returns the result as text.
        /// </summary>
        public string GetDataFileName(IQueryContext context)
        {
            if (DataFile == null)
                return null;
            return GetEntityPropertyQuery.InvokeAndWait(context,
                DataFile, "Location").ToString();
        }
        #endregion

        public void Reset()
        {
            _caseFile = null;
            _dataFile = null;
        }
    }
}
