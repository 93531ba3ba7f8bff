using Melviren.Core.Commands;
using System.CodeDom.Compiler;

namespace Melviren.Fluent.Commands
{
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class ImportMeshOrCaseInvoker
    {
        public static CommandAsyncResult InvokeAsync(ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath, object FileType, bool ImportModelSettings)
        {
			ImportMeshOrCaseInvoker invoker = new ImportMeshOrCaseInvoker();
			invoker.SetSetupContainer(SetupContainer);
			invoker.SetFilePath(FilePath);
			invoker.SetFileType(FileType);
			invoker.SetImportModelSettings(ImportModelSettings);
			return context.InvokeAsync(Name, invoker._args);
		}
		public static void InvokeAndWait(ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath, object FileType, bool ImportModelSettings)
        {
			ImportMeshOrCaseInvoker invoker = new ImportMeshOrCaseInvoker();
			invoker.SetSetupContainer(SetupContainer);
			invoker.SetFilePath(FilePath);
			invoker.SetFileType(FileType);
			invoker.SetImportModelSettings(ImportModelSettings);
			context.InvokeAsync(Name, invoker._args).Wait();
		}
		public static ImportMeshOrCaseInvoker Create()
		{
			return new ImportMeshOrCaseInvoker();
		}
		public ImportMeshOrCaseInvoker SetSetupContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer)
		{
			_args["SetupContainer"] = SetupContainer;
			return this;
		}
		public ImportMeshOrCaseInvoker SetFilePath(string FilePath)
		{
			_args["FilePath"] = FilePath;
			return this;
		}
		public ImportMeshOrCaseInvoker SetFileType(object FileType)
		{
			_args["FileType"] = FileType;
			return this;
		}
		public ImportMeshOrCaseInvoker SetImportModelSettings(bool ImportModelSettings)
		{
			_args["ImportModelSettings"] = ImportModelSettings;
			return this;
		}
		public void InvokeAndWait(ICommandContext context)
		{
			context.InvokeAsync(Name, _args).Wait();
		}
		public CommandAsyncResult InvokeAsync(ICommandContext context)
		{
			return context.InvokeAsync(Name, _args);
		}
		public static string Name = "ImportMeshOrCase";
        private ArgDictionary _args = new ArgDictionary();
    }
}
