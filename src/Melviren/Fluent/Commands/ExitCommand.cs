using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Fluent.Data;

namespace Melviren.Fluent.Commands
{
	/// <summary>
	/// <para> Exits the FLUENT editor.</para> 
	/// If no editor is open on the component in question, this command will have no effect.
	/// </summary> 

	[Command("Exit", Exposure = Core.DataSpecs.ExposureLevel.Internal)]
	[DataContainerMethod("Melviren.Fluent.Addin:SetupContainer", "Exit")]
	[DataContainerMethod("Melviren.Fluent.Addin:SolutionContainer", "Exit")]

	public class ExitCommand
	{
		/// Command argument giving the FluentContainer
		[Parameter]
		public DataContainerReference Container;

		/// <summary>
		/// Saves, then closes the editor for either a setup or a solution container.
		/// </summary>
		public void Execute(CommandContext context)
		{
			SetupData setupData = Utilities.GetFluentSetupObject(Container, context);
			// A null setup means Container is a solution container, so the setup is reached
			// through its solution data.
			if (null == setupData)
			{
				SolutionData solData = Utilities.GetFluentSolutionObject(Container, context);
				setupData = solData.GetSetupObject(context);
			}

			// Saving comes before exiting so the editor's state is stored before it closes.
			setupData.Save(context);
			setupData.ExitFluent(context);
		}
	}
}
