namespace Melviren.Fluent.Commands
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class SetFluentCaseInvoker
	{
		Melviren.Core.Commands.ArgDictionary _args = new Melviren.Core.Commands.ArgDictionary();
		public static string Name = "SetFluentCase";
		public static Melviren.Core.Commands.CommandAsyncResult InvokeAsync(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath, bool IsUpToDate)
		{
			SetFluentCaseInvoker inv = new SetFluentCaseInvoker();
			inv.SetSetupContainer(SetupContainer);
			inv.SetFilePath(FilePath);
			inv.SetIsUpToDate(IsUpToDate);
			return context.InvokeAsync(Name, inv._args);
		}
		public static void InvokeAndWait(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath, bool IsUpToDate)
		{
			SetFluentCaseInvoker inv = new SetFluentCaseInvoker();
			inv.SetSetupContainer(SetupContainer);
			inv.SetFilePath(FilePath);
			inv.SetIsUpToDate(IsUpToDate);
			var task = context.InvokeAsync(Name, inv._args);
			task.Wait();
		}
		public static SetFluentCaseInvoker Create()
		{
			return new SetFluentCaseInvoker();
		}
		public SetFluentCaseInvoker SetSetupContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer)
		{
			_args["SetupContainer"] = SetupContainer;
			return this;
		}
		public SetFluentCaseInvoker SetFilePath(string FilePath)
		{
			_args["FilePath"] = FilePath;
			return this;
		}
		public SetFluentCaseInvoker SetIsUpToDate(bool IsUpToDate)
		{
			_args["IsUpToDate"] = IsUpToDate;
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
