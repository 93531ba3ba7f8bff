using System.ComponentModel;

namespace Melviren.Fluent.Commands
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class SendCommandInvoker
	{
		Melviren.Core.Commands.ArgDictionary _args = new Melviren.Core.Commands.ArgDictionary();
		public static string Name = "SendCommand";
		public static Melviren.Core.Commands.CommandAsyncResult InvokeAsync(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, string Command)
		{
			SendCommandInvoker inv = new SendCommandInvoker();
			inv.SetContainer(Container);
			inv.SetCommand(Command);
			return context.InvokeAsync(Name, inv._args);
		}
		public static void InvokeAndWait(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, string Command)
		{
			SendCommandInvoker inv = new SendCommandInvoker();
			inv.SetContainer(Container);
			inv.SetCommand(Command);
			var task = context.InvokeAsync(Name, inv._args);
			task.Wait();
		}
		public static SendCommandInvoker Create()
		{
			return new SendCommandInvoker();
		}
		public SendCommandInvoker SetContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
		{
			_args["Container"] = Container;
			return this;
		}
		public SendCommandInvoker SetCommand(string Command)
		{
			_args["Command"] = Command;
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
