using System;
using System.Runtime.Remoting;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Commands
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class ImportInitialDataInvoker
    {
        public ImportInitialDataInvoker()
        {
        }
        public static string Name = "ImportInitialData";
        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();

        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer, System.String FilePath)
        {
            var Invoker = new ImportInitialDataInvoker();
            Invoker.SetSolutionContainer(SolutionContainer);
            Invoker.SetFilePath(FilePath);
            return context.InvokeAsync(Name, Invoker._args);
        }

        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer, System.String FilePath)
        {
            var Invoker = new ImportInitialDataInvoker();
            Invoker.SetSolutionContainer(SolutionContainer);
            Invoker.SetFilePath(FilePath);
            context.InvokeAsync(Name, Invoker._args).Wait();
        }

        public static ImportInitialDataInvoker Create()
        {
            return new ImportInitialDataInvoker();
        }
            
                    
        public ImportInitialDataInvoker SetSolutionContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
            _args["SolutionContainer"] = SolutionContainer;
            return this;
        }
            
                
        public ImportInitialDataInvoker SetFilePath(System.String FilePath)
        {
            _args["FilePath"] = FilePath;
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
