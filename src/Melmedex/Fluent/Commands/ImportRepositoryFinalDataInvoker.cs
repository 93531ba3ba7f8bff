using System.Runtime.Remoting;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Commands
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class ImportRepositoryFinalDataInvoker
    {
        public ImportRepositoryFinalDataInvoker()
        {
        }
        public static string Name = "ImportRepositoryFinalData";
        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();

        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.DataModel.DataReference File)
        {
            var Invoker = new ImportRepositoryFinalDataInvoker();
            Invoker.SetContainer(Container);
            Invoker.SetFile(File);
            return context.InvokeAsync(Name, Invoker._args);
        }

        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.DataModel.DataReference File)
        {
            var Invoker = new ImportRepositoryFinalDataInvoker();
            Invoker.SetContainer(Container);
            Invoker.SetFile(File);
            context.InvokeAsync(Name, Invoker._args).Wait();
        }

        public static ImportRepositoryFinalDataInvoker Create()
        {
            return new ImportRepositoryFinalDataInvoker();
        }
            
                    
        public ImportRepositoryFinalDataInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }
            
                
        public ImportRepositoryFinalDataInvoker SetFile(Melmedex.Core.DataModel.DataReference File)
        {
            _args["File"] = File;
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
