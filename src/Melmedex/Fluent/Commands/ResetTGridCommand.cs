using System.Windows.Forms;

using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Commands
{
	#region ResetTGrid command

	/// <summary>
	/// Reset FLUENT Setup container and discard all data associated with it
	/// If FLUENT session is open, exit FLUENT without saving any data.
	/// </summary>
	[DataContainerMethodForJournaling("Melmedex.Fluent.Addin:TGridContainer", "Reset")]
	[Command("ResetTGrid", Namespace = "Fluent")]
	public partial class ResetTGridCommand : ICommand
	{
		#region Parameters

		/// <summary>
		/// Reference to FLUENT TGrid Container
		/// </summary>
		[Parameter]
		public DataContainerReference Container
		{
			get;
			set;
		}

		#endregion

		/// <summary>
		/// Stops the solver session before discarding the stage's data, so the running session
		/// cannot go on using data that the reset removes.
		/// </summary>
		public void Execute(IFullContext context)
		{
			TGridData tgridData = Utilities.GetFluentTGridObject(Container, context);

			SetupData fluentData = tgridData.GetSetupDataObject(context);

            // A null setup object means there is no solver session to stop, so the reset goes
            // ahead without one.
            if (fluentData != null)
                fluentData.StopFluent(context);

            tgridData.ResetTGrid(context);

			// The update count is written under the container's write lock, and only after the
			// reset, so the count of zero always follows the discarded data.
			using (context.ContainerWriteLock(Container))
			{
				tgridData.UpdateNumber = 0;
			}
		}
	}

#endregion

}
