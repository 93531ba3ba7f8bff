/*
 * Declares a command exposed at testing level whose single parameter is a container reference;
 * unlike the create command, it declares no output or return value.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Testing
{
	/// <summary>
	/// Commands for Testing purposes.
	/// </summary>
	[Command("TestUpdateFluentPostCommand", Exposure=Melmedex.Core.DataSpecs.ExposureLevel.Testing)]
	public class TestUpdateFluentPostCommand : ICommand, ICommandBase
	{
		[Parameter]
		public DataContainerReference Container{get;set;}

		public void Execute(IFullContext context)
		{
			throw new System.InvalidOperationException("The method or operation is not implemented.");
		}
	}
}
