/*
 * Finds the solution data behind a container and refreshes its solution history. The container may
 * hold either solution or setup data, so a failed solution lookup falls back to asking the setup
 * data for its solution object.
 */
namespace Melviren.Fluent.Commands
{
    using Melviren.Core.Commands;
    using Melviren.Core.DataModel.ProjectSystem;
    using Melviren.Core.ProgressMonitoring;
    using Melviren.Fluent.Data;
    using Melviren.Fluent.dataModel;

    /// <summary>
    /// Update Solution History Data in FLUENT editor if it is running
    /// </summary>
    [Command("UpdateSolutionHistory", Exposure = Melviren.Core.DataSpecs.ExposureLevel.Internal)]
    public class UpdateSolutionHistoryCommand : ICommand
    {
        /// <summary>
        /// Setup or Solution Data container.
        /// </summary>
        [Parameter]
        public DataContainerReference Container;

        public void Execute(CommandContext context)
        {
            SolutionData data = Utilities.GetFluentSolutionObject(Container, context);
            // A null result here means the container is not a solution container, so it is treated
            // as a setup.
            if (data == null)
            {
                SetupData setupData = Utilities.GetFluentSetupObject(Container, context);
                data = setupData.GetSolutionObject(context);
            }

            // If neither lookup yields solution data, the command does nothing.
            if (data != null)
            {
                data.UpdateSolutionHistory(context);
            }

        }
    }
}
