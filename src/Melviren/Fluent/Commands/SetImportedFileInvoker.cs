namespace Melviren.Fluent.Commands
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class SetImportedFileInvoker
	{
		Melviren.Core.Commands.ArgDictionary _args = new Melviren.Core.Commands.ArgDictionary();
		public static string Name = "SetImportedFile";
		public static Melviren.Core.Commands.CommandAsyncResult InvokeAsync(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath, bool UseModelInfo, bool CopyLocal)
		{
			SetImportedFileInvoker inv = new SetImportedFileInvoker();
			inv.SetSetupContainer(SetupContainer);
			inv.SetFilePath(FilePath);
			inv.SetUseModelInfo(UseModelInfo);
			inv.SetCopyLocal(CopyLocal);
			return context.InvokeAsync(Name, inv._args);
		}
		public static void InvokeAndWait(Melviren.Core.Commands.ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath, bool UseModelInfo, bool CopyLocal)
		{
			SetImportedFileInvoker inv = new SetImportedFileInvoker();
			inv.SetSetupContainer(SetupContainer);
			inv.SetFilePath(FilePath);
			inv.SetUseModelInfo(UseModelInfo);
			inv.SetCopyLocal(CopyLocal);
			var task = context.InvokeAsync(Name, inv._args);
			task.Wait();
		}
		public static SetImportedFileInvoker Create()
		{
			return new SetImportedFileInvoker();
		}
		public SetImportedFileInvoker SetSetupContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer)
		{
			_args["SetupContainer"] = SetupContainer;
			return this;
		}
		public SetImportedFileInvoker SetFilePath(string FilePath)
		{
			_args["FilePath"] = FilePath;
			return this;
		}
		public SetImportedFileInvoker SetUseModelInfo(bool UseModelInfo)
		{
			_args["UseModelInfo"] = UseModelInfo;
			return this;
		}
		public SetImportedFileInvoker SetCopyLocal(bool CopyLocal)
		{
			_args["CopyLocal"] = CopyLocal;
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
