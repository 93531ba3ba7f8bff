using Melviren.Core.Commands;
using System.CodeDom.Compiler;

namespace Melviren.Fluent.Commands
{
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class ResetSolutionInvoker
    {
        public static CommandAsyncResult InvokeAsync(ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
			ResetSolutionInvoker invoker = new ResetSolutionInvoker();
			invoker.SetContainer(Container);
			return context.InvokeAsync(Name, invoker._args);
		}
		public static void InvokeAndWait(ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
			ResetSolutionInvoker invoker = new ResetSolutionInvoker();
			invoker.SetContainer(Container);
			context.InvokeAsync(Name, invoker._args).Wait();
		}
		public static ResetSolutionInvoker Create()
		{
			return new ResetSolutionInvoker();
		}
		public ResetSolutionInvoker SetContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
		{
			_args["Container"] = Container;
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
		public static string Name = "ResetSolution";
        private ArgDictionary _args = new ArgDictionary();
    }
}
