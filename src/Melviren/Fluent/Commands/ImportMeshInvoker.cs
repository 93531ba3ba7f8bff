using Melviren.Core.Commands;
using System.CodeDom.Compiler;

namespace Melviren.Fluent.Commands
{
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class ImportMeshInvoker
    {
        public static CommandAsyncResult InvokeAsync(ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath, object FileType)
        {
			ImportMeshInvoker invoker = new ImportMeshInvoker();
			invoker.SetSetupContainer(SetupContainer);
			invoker.SetFilePath(FilePath);
			invoker.SetFileType(FileType);
			return context.InvokeAsync(Name, invoker._args);
		}
		public static void InvokeAndWait(ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string FilePath, object FileType)
        {
			ImportMeshInvoker invoker = new ImportMeshInvoker();
			invoker.SetSetupContainer(SetupContainer);
			invoker.SetFilePath(FilePath);
			invoker.SetFileType(FileType);
			context.InvokeAsync(Name, invoker._args).Wait();
		}
		public static ImportMeshInvoker Create()
		{
			return new ImportMeshInvoker();
		}
		public ImportMeshInvoker SetSetupContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer)
		{
			_args["SetupContainer"] = SetupContainer;
			return this;
		}
		public ImportMeshInvoker SetFilePath(string FilePath)
		{
			_args["FilePath"] = FilePath;
			return this;
		}
		public ImportMeshInvoker SetFileType(object FileType)
		{
			_args["FileType"] = FileType;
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
		public static string Name = "ImportMesh";
        private ArgDictionary _args = new ArgDictionary();
    }
}
