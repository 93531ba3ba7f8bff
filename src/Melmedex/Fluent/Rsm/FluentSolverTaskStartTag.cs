/*
 * Extends the solver task start tag with a read-only flag, read once from
 * UpdateOptions.IsProjectOrDpUpdateViaRsm when the tag is built.
 */
using Melmedex.Addins.Infrastructure.Solving.Data;
using Melmedex.Addins.Infrastructure.Solving.SolverTaskObjects;
using Melmedex.ProjectSchematic.Update;

namespace Melmedex.Fluent.Rsm
{
    internal class FluentSolverTaskStartTag : SolverTaskStartTag
    {
        private readonly bool _isUadpViaRsm;

        internal FluentSolverTaskStartTag(string workingDirectory, UpdateOptions updateOptions) :
            this(workingDirectory, null, updateOptions)
        {
        }

        internal FluentSolverTaskStartTag(string workingDirectory, PersistedTaskData persistedRunData, UpdateOptions updateOptions) :
            base(workingDirectory, persistedRunData, updateOptions)
        {
            // The value is read only here, so later changes to updateOptions do not change
            // IsUadpViaRsm; updateOptions must not be null.
            _isUadpViaRsm = updateOptions.IsProjectOrDpUpdateViaRsm;
        }

        public bool IsUadpViaRsm
        {
            get { return _isUadpViaRsm; }
        }
    }
}
