using Melviren.Core.Commands;
using System.CodeDom.Compiler;

namespace Melviren.Fluent.Commands
{
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class InterruptInvoker
    {
        public static CommandAsyncResult InvokeAsync(ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
			InterruptInvoker invoker = new InterruptInvoker();
			invoker.SetSolutionContainer(SolutionContainer);
			return context.InvokeAsync(Name, invoker._args);
		}
		public static void InvokeAndWait(ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
			InterruptInvoker invoker = new InterruptInvoker();
			invoker.SetSolutionContainer(SolutionContainer);
			context.InvokeAsync(Name, invoker._args).Wait();
		}
		public static InterruptInvoker Create()
		{
			return new InterruptInvoker();
		}
		public InterruptInvoker SetSolutionContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
		{
			_args["SolutionContainer"] = SolutionContainer;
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
		public static string Name = "Interrupt";
        private ArgDictionary _args = new ArgDictionary();
    }
}
