using Melviren.Core.Commands;
using System.CodeDom.Compiler;

namespace Melviren.Fluent.Commands
{
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class ResumeSolutionInvoker
    {
        public static CommandAsyncResult InvokeAsync(ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
			ResumeSolutionInvoker invoker = new ResumeSolutionInvoker();
			invoker.SetSolutionContainer(SolutionContainer);
			return context.InvokeAsync(Name, invoker._args);
		}
		public static void InvokeAndWait(ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
			ResumeSolutionInvoker invoker = new ResumeSolutionInvoker();
			invoker.SetSolutionContainer(SolutionContainer);
			context.InvokeAsync(Name, invoker._args).Wait();
		}
		public static ResumeSolutionInvoker Create()
		{
			return new ResumeSolutionInvoker();
		}
		public ResumeSolutionInvoker SetSolutionContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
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
		public static string Name = "ResumeSolution";
        private ArgDictionary _args = new ArgDictionary();
    }
}
