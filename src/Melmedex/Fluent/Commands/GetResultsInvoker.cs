using System.Runtime.Remoting;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Commands
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetResultsInvoker
    {
        public GetResultsInvoker()
        {
        }
        public static string Name = "GetResults";
        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();

        public static Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
            var Invoker = new GetResultsInvoker();
            Invoker.SetSolutionContainer(SolutionContainer);
            var output = new Output<DataReference>();
            Invoker.SetResults(output);
            context.InvokeAsync(Name, Invoker._args);

            return output;
        }

        public static Melmedex.Core.DataModel.DataReference InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
            var Invoker = new GetResultsInvoker();
            Invoker.SetSolutionContainer(SolutionContainer);
            var output = new Output<DataReference>();
            Invoker.SetResults(output);
            context.InvokeAsync(Name, Invoker._args).Wait();

            return output.Get();
        }

        public static GetResultsInvoker Create()
        {
            return new GetResultsInvoker();
        }
            
                    
        public GetResultsInvoker SetSolutionContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
            _args["SolutionContainer"] = SolutionContainer;
            return this;
        }
            
                
        public GetResultsInvoker SetResults(Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> Results)
        {
            _args["Results"] = Results;
            return this;
        }
            
        public void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }
    
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }
}
