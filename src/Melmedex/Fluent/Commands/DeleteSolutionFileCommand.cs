namespace Melmedex.Fluent.Commands
{
    using System.Collections.Generic;
    using Melmedex.Core.Commands;
    using Melmedex.Core.DataModel.ProjectSystem;
    using Melmedex.Fluent.Data;

    /// <summary>
    /// Delete Solution files corresponding to given iteration numbers.
    /// </summary>
    [Command("DeleteSolutionFile")]
    public class DeleteSolutionFileCommand : ICommand
    {
        /// <summary>
        /// Solution Container Reference
        /// </summary>
        [Parameter]
        public DataContainerReference Solution { get; set; }

        /// <summary>
        /// List of iterations to be deleted
        /// </summary>
        [Parameter]
        public List<int> Iterations { get; set; }

        /// <inheritdoc/>
        public void Execute(IFullContext context)
        {
            // No null check here, unlike DeleteSolutionCommand, so the container must resolve to a
            // solution object.
            SolutionData solution = Utilities.GetFluentSolutionObject(this.Solution, context);

            foreach (int i in this.Iterations)
            {
                // Each listed iteration is deleted in list order; a duplicate number is passed
                // twice.
                solution.DeleteSolutionPoint(context, i, true);
            }

            // The history is refreshed once, after all deletions.
            solution.UpdateSolutionHistory(context);
        }
    }
}
