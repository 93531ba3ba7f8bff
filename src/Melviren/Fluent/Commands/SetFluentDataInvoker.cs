namespace Melviren.Fluent.Commands
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class SetFluentDataInvoker
	{
		Melviren.Core.Commands.ArgDictionary _args = new Melviren.Core.Commands.ArgDictionary();
		public static string Name = "SetFluentData";
		public static Melviren.Core.Commands.CommandAsyncResult InvokeAsync(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath)
		{
			SetFluentDataInvoker inv = new SetFluentDataInvoker();
			inv.SetSetupContainer(SetupContainer);
			inv.SetFilePath(FilePath);
			return context.InvokeAsync(Name, inv._args);
		}
		public static void InvokeAndWait(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath)
		{
			SetFluentDataInvoker inv = new SetFluentDataInvoker();
			inv.SetSetupContainer(SetupContainer);
			inv.SetFilePath(FilePath);
			var task = context.InvokeAsync(Name, inv._args);
			task.Wait();
		}
		public static SetFluentDataInvoker Create()
		{
			return new SetFluentDataInvoker();
		}
		public SetFluentDataInvoker SetSetupContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer)
		{
			_args["SetupContainer"] = SetupContainer;
			return this;
		}
		public SetFluentDataInvoker SetFilePath(string FilePath)
		{
			_args["FilePath"] = FilePath;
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
