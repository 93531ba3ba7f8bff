/*
 * Cleans up a solution when its cell is deleted. It looks up the solution data for the container,
 * calls StopFluent on its setup if there is one, deletes all its parameters, releases the
 * initial-condition upstream connection and resets the solution. Last, it removes the coupling to
 * a coupled server container if one exists.
 */
namespace Melmedex.Fluent.Commands
{
    using Melmedex.Core.Commands;
    using Melmedex.Core.DataModel.DataObjects;
    using Melmedex.Core.DataModel.ProjectSystem;
    using Melmedex.Fluent.Data;
    using Melmedex.ProjectSchematic.Commands;
    using Melmedex.ProjectSchematic.Queries;

    /// <summary>
    /// Command to do cleanup on Solution cell deletion
    /// </summary>
    [Command("DeleteSolution")]
    public class DeleteSolutionCommand : ICommand
    {
        /// <summary>
        /// Solution Container Reference
        /// </summary>
        [Parameter]
        public DataContainerReference Container { get; set; }

        public void Execute(IFullContext context)
        {
            // A null result means the container has no solution, and every cleanup step is
            // skipped.
            SolutionData solutionData = Utilities.GetFluentSolutionObject(this.Container, context);
            if (solutionData != null)
            {
                SetupData setup = solutionData.GetSetupObject(context);
                // A missing setup skips only the StopFluent call; the remaining cleanup still
                // runs.
                if (setup != null)
                {
                    setup.StopFluent(context);
                }

                DeleteAllParametersCommand.InvokeAndWait(context, solutionData.Container.ContainerReference);
                solutionData.ReleaseInitialConditionUpstreamDataConnection(context);
                solutionData.ResetSolution(context);

                // This lookup uses the command's Container parameter, while parameter deletion
                // above uses solutionData.Container.ContainerReference.
                DataContainerReference coupledCalc =
                    GetCoupledServerContainerQuery.InvokeAndWait(
                        context,
                        this.Container);
                if (coupledCalc != null)
                {
                    // This runs only when a coupled container was found.
                    DeleteContainerCouplingCommand.InvokeAndWait(context, this.Container, coupledCalc);
                }
            }
        }
    }
}
