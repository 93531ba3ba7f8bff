/*
 * Declares a command exposed at testing level that takes a name and may hand back a reference to a
 * created container.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Testing
{
	[Command("TestCreateFluentPostContainer", Exposure=Melmedex.Core.DataSpecs.ExposureLevel.Testing)]
	public class TestCreateFluentPostContainer : ICommand, ICommandBase
	{
		[Parameter]
		public string Name{get;set;}

		/// <summary>
		/// Optional output that IsReturnValue marks as the command's result.
		/// </summary>
		[Optional][Parameter(IsReturnValue=true)]
		public Output<DataContainerReference> CreatedContainer{get;set;}

		public void Execute(IFullContext context)
		{
			throw new System.InvalidOperationException("The method or operation is not implemented.");
		}
	}
}
