using System.ComponentModel;

namespace Melviren.Fluent.Commands
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class LaunchFluentInvoker
	{
		Melviren.Core.Commands.ArgDictionary _args = new Melviren.Core.Commands.ArgDictionary();
		public static string Name = "LaunchFluent";
		public static Melviren.Core.Commands.CommandAsyncResult InvokeAsync(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, bool BatchMode, bool InternallyStarted)
		{
			LaunchFluentInvoker inv = new LaunchFluentInvoker();
			inv.SetContainer(Container);
			inv.SetBatchMode(BatchMode);
			inv.SetInternallyStarted(InternallyStarted);
			return context.InvokeAsync(Name, inv._args);
		}
		public static void InvokeAndWait(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, bool BatchMode, bool InternallyStarted)
		{
			LaunchFluentInvoker inv = new LaunchFluentInvoker();
			inv.SetContainer(Container);
			inv.SetBatchMode(BatchMode);
			inv.SetInternallyStarted(InternallyStarted);
			var task = context.InvokeAsync(Name, inv._args);
			task.Wait();
		}
		public static LaunchFluentInvoker Create()
		{
			return new LaunchFluentInvoker();
		}
		public LaunchFluentInvoker SetContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
		{
			_args["Container"] = Container;
			return this;
		}
		public LaunchFluentInvoker SetBatchMode(bool BatchMode)
		{
			_args["BatchMode"] = BatchMode;
			return this;
		}
		public LaunchFluentInvoker SetInternallyStarted(bool InternallyStarted)
		{
			_args["InternallyStarted"] = InternallyStarted;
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
