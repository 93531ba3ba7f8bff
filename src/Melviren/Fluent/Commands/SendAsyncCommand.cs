using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataSpecs;
using Melviren.Fluent.Data;
using Melviren.Core.Locale;
using Melviren.Fluent.DataObjects;
using Melviren.Core.ProgressMonitoring;
using Melviren.Fluent.Common;
using Melviren.Core.Util.Platform;
using Melviren.Core.Platform.Interface;

namespace Melviren.Fluent.Commands
{
    /// <summary>
    /// Send Fluent command in Async mode. (Do not wait for reply.)
    /// Currently it is not possible to wait on these calls.
    /// Later it may be included.
    /// </summary>
    /// <param name="Container">Reference to Setup or Solution container</param>
    /// <param name="Message">Fluent command to be send</param>
    [Command("SendAsyncCommand", Namespace="Fluent", Exposure=ExposureLevel.Internal)]
    public class SendAsyncCommand
    {
        [Parameter]
        public DataContainerReference Container;
        [Parameter]
        public string Message;

        public void Execute(CommandContext context)
        {
            Melviren.Fluent.Data.SetupData setup = Utilities.GetFluentSetupObject(Container, context);
            Melviren.Fluent.Data.SolutionData sol = null;

            // The reference is tried as a setup first; if that yields nothing it is tried as a
            // solution and routed to that solution's setup communicator.
            if (null == setup)
            {
                // Handle solution messages
                sol = Utilities.GetFluentSolutionObject(Container, context);
                if (null != sol)
                {
                    setup = sol.GetSetupObject(context);
                }
            }
            // When neither lookup yields a setup the message is dropped silently, with no error.
            if (null != setup)
            {
                // The send does not wait for a reply, so solver errors caused by the message are
                // not reported back to this command.
                setup.GetCommunicator(context).SendAsyncMessage(Message);
            }
        }
    }
}
