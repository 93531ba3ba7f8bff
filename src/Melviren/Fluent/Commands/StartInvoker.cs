using System.ComponentModel;

namespace Melviren.Fluent.Commands
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class StartInvoker
	{
		Melviren.Core.Commands.ArgDictionary _args = new Melviren.Core.Commands.ArgDictionary();
		public static string Name = "Start";
		public static Melviren.Core.Commands.CommandAsyncResult InvokeAsync(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, bool batchMode)
		{
			StartInvoker inv = new StartInvoker();
			inv.SetContainer(Container);
			inv.SetbatchMode(batchMode);
			return context.InvokeAsync(Name, inv._args);
		}
		public static void InvokeAndWait(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, bool batchMode)
		{
			StartInvoker inv = new StartInvoker();
			inv.SetContainer(Container);
			inv.SetbatchMode(batchMode);
			var task = context.InvokeAsync(Name, inv._args);
			task.Wait();
		}
		public static StartInvoker Create()
		{
			return new StartInvoker();
		}
		public StartInvoker SetContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
		{
			_args["Container"] = Container;
			return this;
		}
		public StartInvoker SetbatchMode(bool batchMode)
		{
			_args["batchMode"] = batchMode;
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
