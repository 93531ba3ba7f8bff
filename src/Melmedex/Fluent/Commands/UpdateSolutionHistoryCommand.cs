/*
 * Refreshes solution history for a container that may hold either solution or setup data. It first
 * reads SolutionData directly. If that gives null, it treats the container as setup and asks its
 * SetupData for the linked solution.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Commands
{
    [Command("UpdateSolutionHistory", Exposure = ExposureLevel.Gui)]
    [CommandDocumentation(@"
 Update Solution History Data in FLUENT editor if it is running
 ")]
    public class UpdateSolutionHistoryCommand : ICommand
    {
        [Parameter]
        [CommandDocumentation("Setup or Solution Data container.")]
        public DataContainerReference Container { get; set; }

        public void Execute(IFullContext context)
        {
            SolutionData solutionData = Utilities.GetFluentSolutionObject(this.Container, context);
            if (solutionData == null)
            {
                SetupData setupData = Utilities.GetFluentSetupObject(this.Container, context);
                solutionData = setupData.GetSolutionObject(context);
            }

            // Null when neither path yields a solution, and then nothing is updated.
            if (solutionData != null)
                solutionData.UpdateSolutionHistory(context);
        }

    }

}
