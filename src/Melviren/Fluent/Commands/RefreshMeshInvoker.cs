using Melviren.Core.Commands;
using System.CodeDom.Compiler;

namespace Melviren.Fluent.Commands
{
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class RefreshMeshInvoker
    {
        public static CommandAsyncResult InvokeAsync(ICommandContext context, Melviren.Core.DataModel.DataReference Setup, bool ForceMeshUpdate)
        {
			RefreshMeshInvoker invoker = new RefreshMeshInvoker();
			invoker.SetSetup(Setup);
			invoker.SetForceMeshUpdate(ForceMeshUpdate);
			return context.InvokeAsync(Name, invoker._args);
		}
		public static void InvokeAndWait(ICommandContext context, Melviren.Core.DataModel.DataReference Setup, bool ForceMeshUpdate)
        {
			RefreshMeshInvoker invoker = new RefreshMeshInvoker();
			invoker.SetSetup(Setup);
			invoker.SetForceMeshUpdate(ForceMeshUpdate);
			context.InvokeAsync(Name, invoker._args).Wait();
		}
		public static RefreshMeshInvoker Create()
		{
			return new RefreshMeshInvoker();
		}
		public RefreshMeshInvoker SetSetup(Melviren.Core.DataModel.DataReference Setup)
		{
			_args["Setup"] = Setup;
			return this;
		}
		public RefreshMeshInvoker SetForceMeshUpdate(bool ForceMeshUpdate)
		{
			_args["ForceMeshUpdate"] = ForceMeshUpdate;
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
		public static string Name = "RefreshMesh";
        private ArgDictionary _args = new ArgDictionary();
    }
}
