using System;
using System.Runtime.Remoting;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Commands
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class ImportFinalDataInvoker
    {
        public ImportFinalDataInvoker()
        {
        }
        public static string Name = "ImportFinalData";
        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();

        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, System.String FilePath)
        {
            var Invoker = new ImportFinalDataInvoker();
            Invoker.SetContainer(Container);
            Invoker.SetFilePath(FilePath);
            return context.InvokeAsync(Name, Invoker._args);
        }

        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, System.String FilePath)
        {
            var Invoker = new ImportFinalDataInvoker();
            Invoker.SetContainer(Container);
            Invoker.SetFilePath(FilePath);
            context.InvokeAsync(Name, Invoker._args).Wait();
        }

        public static ImportFinalDataInvoker Create()
        {
            return new ImportFinalDataInvoker();
        }
            
                    
        public ImportFinalDataInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }
            
                
        public ImportFinalDataInvoker SetFilePath(System.String FilePath)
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
