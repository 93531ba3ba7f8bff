using Melviren.Core.Commands;
using System.CodeDom.Compiler;

namespace Melviren.Fluent.Commands
{
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class MarkSolutionUpToDateInvoker
    {
        public static CommandAsyncResult InvokeAsync(ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
			MarkSolutionUpToDateInvoker invoker = new MarkSolutionUpToDateInvoker();
			invoker.SetContainer(Container);
			return context.InvokeAsync(Name, invoker._args);
		}
		public static void InvokeAndWait(ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
			MarkSolutionUpToDateInvoker invoker = new MarkSolutionUpToDateInvoker();
			invoker.SetContainer(Container);
			context.InvokeAsync(Name, invoker._args).Wait();
		}
		public static MarkSolutionUpToDateInvoker Create()
		{
			return new MarkSolutionUpToDateInvoker();
		}
		public MarkSolutionUpToDateInvoker SetContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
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
		public static string Name = "MarkSolutionUpToDate";
        private ArgDictionary _args = new ArgDictionary();
    }
}
