using Melviren.Core.Commands;
using System.CodeDom.Compiler;

namespace Melviren.Fluent.Commands
{
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class RefreshSetupInvoker
    {
        public static CommandAsyncResult InvokeAsync(ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, bool ForceMeshUpdate)
        {
			RefreshSetupInvoker invoker = new RefreshSetupInvoker();
			invoker.SetContainer(Container);
			invoker.SetForceMeshUpdate(ForceMeshUpdate);
			return context.InvokeAsync(Name, invoker._args);
		}
		public static void InvokeAndWait(ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, bool ForceMeshUpdate)
        {
			RefreshSetupInvoker invoker = new RefreshSetupInvoker();
			invoker.SetContainer(Container);
			invoker.SetForceMeshUpdate(ForceMeshUpdate);
			context.InvokeAsync(Name, invoker._args).Wait();
		}
		public static RefreshSetupInvoker Create()
		{
			return new RefreshSetupInvoker();
		}
		public RefreshSetupInvoker SetContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
		{
			_args["Container"] = Container;
			return this;
		}
		public RefreshSetupInvoker SetForceMeshUpdate(bool ForceMeshUpdate)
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
		public static string Name = "RefreshSetup";
        private ArgDictionary _args = new ArgDictionary();
    }
}
