using System.ComponentModel;

namespace Melviren.Fluent.Commands
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class EditInvoker
	{
		Melviren.Core.Commands.ArgDictionary _args = new Melviren.Core.Commands.ArgDictionary();
		public static string Name = "Edit";
		public static Melviren.Core.Commands.CommandAsyncResult InvokeAsync(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, bool Interactive)
		{
			EditInvoker inv = new EditInvoker();
			inv.SetContainer(Container);
			inv.SetInteractive(Interactive);
			return context.InvokeAsync(Name, inv._args);
		}
		public static void InvokeAndWait(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, bool Interactive)
		{
			EditInvoker inv = new EditInvoker();
			inv.SetContainer(Container);
			inv.SetInteractive(Interactive);
			var task = context.InvokeAsync(Name, inv._args);
			task.Wait();
		}
		public static EditInvoker Create()
		{
			return new EditInvoker();
		}
		public EditInvoker SetContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
		{
			_args["Container"] = Container;
			return this;
		}
		public EditInvoker SetInteractive(bool Interactive)
		{
			_args["Interactive"] = Interactive;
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
