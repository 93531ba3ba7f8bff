namespace Melviren.Fluent.Commands
{
    using Melviren.Core.Commands;
    using Melviren.Core.DataModel.ProjectSystem;
    using Melviren.Core.ProgressMonitoring;
    using Melviren.Fluent.Data;
    using Melviren.Fluent.dataModel;

    /// <summary>
    /// Load previously saved solution in FLUENT (Specified by Iteration number).
    /// </summary>
    [Command("LoadSavedSolution")]
    public class LoadSavedSolutionCommand : ICommand
    {
        /// <summary>
        /// Solution Container reference.
        /// </summary>
        [Parameter]
        public DataContainerReference Solution;

        /// <summary>
        /// Iteration number of solution data to be loaded in FLUENT. 
        /// </summary>
        [Parameter]
        public int IterationNumber;

        /// <summary>
        /// <see cref="ICommand.Execute"/>
        /// </summary>
        public void Execute(CommandContext context)
        {
            // A null result means the container holds no solution object, so the command does
            // nothing rather than failing.
            SolutionData solution = Utilities.GetFluentSolutionObject(this.Solution, context);
            if (solution != null)
            {
                // The iteration number is passed through unchecked; whether it exists is left to
                // the solution data.
                solution.LoadSolutionPoint(context, this.IterationNumber);
            }
        }
    }
}
