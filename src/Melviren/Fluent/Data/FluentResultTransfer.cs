/*
 * Exposes the case and data files of a SolutionData as the read-only, non-persistent MeshFile and
 * ResultsFile specs of a FluentResultTransfer entity. Neither property stores a value; each reads
 * through to the solution object at call time.
 */
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.Description;
using Melviren.Core.DataSpecs;
using Melviren.Core.Persistence;
using Melviren.Core.FileManagement.Commands;

namespace Melviren.Fluent.Data
{
    [DataEntity(EntityName)]
    public class FluentResultTransfer : DataObject
    {
        #region Constants
        public const string EntityName = "FluentResultTransfer";
        #endregion

        #region Member Variables
        private SolutionData _Solution;
        #endregion

        #region Properties
        [Spec(Access = SpecAccess.ReadOnly, IsPersistent = false)]
        public DataReference MeshFile
        {
            // Reads through to _Solution, so it needs an instance built with the internal
            // constructor; the public constructor leaves _Solution null, and a read on that
            // instance would throw.
            get
            {
                return _Solution.CaseFile;
            }
        }
        [Spec(Access = SpecAccess.ReadOnly, IsPersistent = false)]
        public DataReference ResultsFile
        {
            get
            {
                return _Solution.DataFile;
            }
        }
        #endregion

        #region Constructor
        internal FluentResultTransfer(string name, DataObjectContainer container, SolutionData solution)
            : base(name, container)
        {
            _Solution = solution;
        }

        public FluentResultTransfer(string name, DataObjectContainer container)
            : base(name, container)
        {
            _Solution = null;
        }	
        #endregion 

    }
}
