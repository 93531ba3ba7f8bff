using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.ProgressMonitoring;

using Melviren.Fluent.Data;

namespace Melviren.Fluent.Commands
{
    [Command("SendContainerInfo", Namespace = "Fluent")]
    public class SendContainerInfo : ICommand
    {
        public SendContainerInfo() { }

        [Parameter]
        public DataContainerReference Container;

        /// <param name="Container"> Reference to Setup or Solution container </param>
        public void Execute(CommandContext context)
        {
            // This is not null-checked, so a Solution container or missing setup fails below when
            // the communicator is requested.
            SetupData fluentInfo = Utilities.GetFluentSetupObject(Container, context);

            // Get the container info.
            Output<int> solutionNumber = new Output<int>();
            Output<int> setupNumber = new Output<int>();
            Output<int> versionNumber = new Output<int>();
            Output<bool> isCaseCurrent = new Output<bool>();
            // Setup and solution numbers are passed in the reverse order of their declaration
            // here, so the argument order matters.
            Query.GetContainerInfo.InvokeAndWait(context, Container, setupNumber, solutionNumber, versionNumber, isCaseCurrent);

            // Send the container info, but don't expect a return value.
            fluentInfo.GetCommunicator(context).SendContainerInfo(setupNumber.Get(), solutionNumber.Get(), versionNumber.Get(), isCaseCurrent.Get());
        }
    }
}
