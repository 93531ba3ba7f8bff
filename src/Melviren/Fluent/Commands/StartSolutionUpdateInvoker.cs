using System.ComponentModel;

namespace Melviren.Fluent.Commands
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class StartSolutionUpdateInvoker
	{
		Melviren.Core.Commands.ArgDictionary _args = new Melviren.Core.Commands.ArgDictionary();
		public static string Name = "StartSolutionUpdate";
		public static Melviren.Core.Commands.CommandAsyncResult InvokeAsync(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, bool Resume)
		{
			StartSolutionUpdateInvoker inv = new StartSolutionUpdateInvoker();
			inv.SetContainer(Container);
			inv.SetResume(Resume);
			return context.InvokeAsync(Name, inv._args);
		}
		public static void InvokeAndWait(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, bool Resume)
		{
			StartSolutionUpdateInvoker inv = new StartSolutionUpdateInvoker();
			inv.SetContainer(Container);
			inv.SetResume(Resume);
			var task = context.InvokeAsync(Name, inv._args);
			task.Wait();
		}
		public static StartSolutionUpdateInvoker Create()
		{
			return new StartSolutionUpdateInvoker();
		}
		public StartSolutionUpdateInvoker SetContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
		{
			_args["Container"] = Container;
			return this;
		}
		public StartSolutionUpdateInvoker SetResume(bool Resume)
		{
			_args["Resume"] = Resume;
			return this;
		}
		public void InvokeAndWait(Melviren.Core.Commands.ICommandContext context)
		{
			var task = context.InvokeAsync(Name, _args);
			task.Wait();
		}
		public Melviren.Core.Commands.CommandAsyncResult InvokeAsync(Melviren.Core.Commands.ICommandContext context)
		{
			return context.InvokeAsync(Name, _args);
		}
	}
}
