using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Commands
{
	/// <summary>
	/// Send Fluent command in Async mode. (Do not wait for reply.)
	/// Currently it is not possible to wait on these calls.
	/// </summary>
	[Command("SendAsyncCommand", Namespace="Fluent", Exposure = Melmedex.Core.DataSpecs.ExposureLevel.Unstable)]
	public class SendAsyncCommand : ICommand
	{
		/// <summary>Reference to Setup or Solution container</summary>
		[Parameter]
		public DataContainerReference Container { get; set; }

		/// <summary>Fluent command to be sent</summary>
		[Parameter]
		public string Message { get; set; }

		/// <summary>
		/// Sends the message and returns at once; no reply or completion is observed.
		/// </summary>
		public void Execute(IFullContext context)
		{
      Melmedex.Fluent.Data.SetupData setupData = Utilities.GetFluentSetupObject(Container, context);

      // A solution container yields no setup object directly, so the setup is reached through its
      // solution object.
      if (setupData == null)
      {
        Melmedex.Fluent.Data.SolutionData solData = Utilities.GetFluentSolutionObject(Container, context);
        if (solData != null)
          setupData = solData.GetSetupObject(context);
      }
			// If neither lookup resolves a setup object, the message is dropped silently with no
			// error.
			if(setupData != null)
				setupData.GetCommunicator(context).SendAsyncMessage(Message);
		}
	}
}
