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
            // A Solution container yields no setup object here; its solution's setup is used.
            SetupData fluentInfo = Utilities.GetFluentSetupObject(Container, context);
            if (fluentInfo == null)
                fluentInfo = Utilities.GetFluentSolutionObject(Container, context).GetSetupObject(context);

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
