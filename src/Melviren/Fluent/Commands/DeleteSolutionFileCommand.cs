using System.Collections.Generic;
using Melviren.Core.Commands;
using Melviren.Core.ProgressMonitoring;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Fluent.Cortex;
using Melviren.Fluent.Data;
using Melviren.Core.DataSpecs;
using Melviren.WorkflowSystem;

namespace Melviren.Fluent.Commands
{
    /// <summary>
    /// Delete Solution files corresponding to given iteration numbers.
    /// </summary>
    [CommandAttribute("DeleteSolutionFile")]
    public class DeleteSolutionFileCommand : ICommand
    {
        /// Solution Container
        [ParameterAttribute]
        public DataContainerReference Solution;

        /// List of Iteration numbers for the Solution Files to be deleted
        [ParameterAttribute]
        public List<int> Iterations;

        /// <summary>
        /// Each listed iteration is removed in turn, then the history is updated once, after all
        /// deletions. An empty list deletes nothing but still updates the history. A duplicate
        /// number is passed to the delete call twice.
        /// </summary>
        public void Execute(CommandContext context)
        {
            // Get Solution object
            SolutionData solutionObj = Utilities.GetFluentSolutionObject(Solution, context);

            // Delete the solution points from the solution object
            foreach (int i in Iterations)
                solutionObj.DeleteSolutionPoint(context, i, true);

            // Update the solution history
            solutionObj.UpdateSolutionHistory(context);
        }
    }
}
