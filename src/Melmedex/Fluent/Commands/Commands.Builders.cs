using System.CodeDom.Compiler;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Commands
{
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class CheckpointInvoker
    {
        public static string Name = "Checkpoint";
        ArgumentDictionary _args = new ArgumentDictionary();
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
            var invoker = new CheckpointInvoker();
            invoker.SetSolutionContainer(SolutionContainer);
            return context.InvokeAsync(Name, invoker._args);
        }
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
            var invoker = new CheckpointInvoker();
            invoker.SetSolutionContainer(SolutionContainer);
            context.InvokeAsync(Name, invoker._args).Wait();
        }
        public static CheckpointInvoker Create() { return new CheckpointInvoker(); }
        
        public CheckpointInvoker SetSolutionContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer) { _args["SolutionContainer"] = SolutionContainer; return this; }
        

        public void InvokeAndWait(IProtectedContext context) { context.InvokeAsync(Name, _args).Wait(); }
        public CommandAsyncResult InvokeAsync(IProtectedContext context) { return context.InvokeAsync(Name, _args); }
    }
    
    
    
    
}
