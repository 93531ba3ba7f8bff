/*
 * Lists the built-in solution commands with implicit values from zero, so LoadSavedSolution is 0
 * and DeleteSolutionFiles is 4; inserting a member shifts every later value.
 */
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Fluent.Cortex;

namespace Melviren.Fluent.Commands
{
    /// <summary>
    /// Defines built-in solution commands
    /// </summary>
    public enum SolutionFluentCommand
    {
        LoadSavedSolution,
        RefreshSolution,
        UpdateSolutionHistory,
        ImportInitialData,
        DeleteSolutionFiles,
    }; //enum SolutionFluentCommand
}
