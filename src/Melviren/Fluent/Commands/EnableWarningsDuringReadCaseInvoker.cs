using System.ComponentModel;

namespace Melviren.Fluent.Commands
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class EnableWarningsDuringReadCaseInvoker
	{
		Melviren.Core.Commands.ArgDictionary _args = new Melviren.Core.Commands.ArgDictionary();
		public static string Name = "EnableWarningsDuringReadCase";
		public static Melviren.Core.Commands.CommandAsyncResult InvokeAsync(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, bool IsFromGUI)
		{
			EnableWarningsDuringReadCaseInvoker inv = new EnableWarningsDuringReadCaseInvoker();
			inv.SetContainer(Container);
			inv.SetIsFromGUI(IsFromGUI);
			return context.InvokeAsync(Name, inv._args);
		}
		public static void InvokeAndWait(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, bool IsFromGUI)
		{
			EnableWarningsDuringReadCaseInvoker inv = new EnableWarningsDuringReadCaseInvoker();
			inv.SetContainer(Container);
			inv.SetIsFromGUI(IsFromGUI);
			var task = context.InvokeAsync(Name, inv._args);
			task.Wait();
		}
		public static EnableWarningsDuringReadCaseInvoker Create()
		{
			return new EnableWarningsDuringReadCaseInvoker();
		}
		public EnableWarningsDuringReadCaseInvoker SetContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
		{
			_args["Container"] = Container;
			return this;
		}
		public EnableWarningsDuringReadCaseInvoker SetIsFromGUI(bool IsFromGUI)
		{
			_args["IsFromGUI"] = IsFromGUI;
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
