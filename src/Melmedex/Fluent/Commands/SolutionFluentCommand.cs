/*
 * Names five solution commands: loading, refreshing, history update, initial data import and file
 * deletion.
 */
namespace Melmedex.Fluent.Commands
{
    public enum SolutionFluentCommand
    {
        LoadSavedSolution,
		RefreshSolution,
        UpdateSolutionHistory,
        ImportInitialData,
        DeleteSolutionFiles
    }
}
