using Melviren.Core.Commands;
using System.CodeDom.Compiler;

namespace Melviren.Fluent.Commands
{
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class UpdateSetupForNewMeshInvoker
    {
        public static CommandAsyncResult InvokeAsync(ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer)
        {
			UpdateSetupForNewMeshInvoker invoker = new UpdateSetupForNewMeshInvoker();
			invoker.SetSetupContainer(SetupContainer);
			return context.InvokeAsync(Name, invoker._args);
		}
		public static void InvokeAndWait(ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer)
        {
			UpdateSetupForNewMeshInvoker invoker = new UpdateSetupForNewMeshInvoker();
			invoker.SetSetupContainer(SetupContainer);
			context.InvokeAsync(Name, invoker._args).Wait();
		}
		public static UpdateSetupForNewMeshInvoker Create()
		{
			return new UpdateSetupForNewMeshInvoker();
		}
		public UpdateSetupForNewMeshInvoker SetSetupContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer)
		{
			_args["SetupContainer"] = SetupContainer;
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
		public static string Name = "UpdateSetupForNewMesh";
        private ArgDictionary _args = new ArgDictionary();
    }
}
