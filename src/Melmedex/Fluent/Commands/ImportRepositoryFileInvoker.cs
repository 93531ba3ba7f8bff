using System;
using System.Runtime.Remoting;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Commands
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class ImportRepositoryFileInvoker
    {
        public ImportRepositoryFileInvoker()
        {
        }
        public static string Name = "ImportRepositoryFile";
        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();

        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, Melmedex.Core.DataModel.DataReference File, System.Object FileType)
        {
            var Invoker = new ImportRepositoryFileInvoker();
            Invoker.SetSetupContainer(SetupContainer);
            Invoker.SetFile(File);
            Invoker.SetFileType(FileType);
            return context.InvokeAsync(Name, Invoker._args);
        }

        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, Melmedex.Core.DataModel.DataReference File, System.Object FileType)
        {
            var Invoker = new ImportRepositoryFileInvoker();
            Invoker.SetSetupContainer(SetupContainer);
            Invoker.SetFile(File);
            Invoker.SetFileType(FileType);
            context.InvokeAsync(Name, Invoker._args).Wait();
        }

        public static ImportRepositoryFileInvoker Create()
        {
            return new ImportRepositoryFileInvoker();
        }
            
                    
        public ImportRepositoryFileInvoker SetSetupContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer)
        {
            _args["SetupContainer"] = SetupContainer;
            return this;
        }
            
                
        public ImportRepositoryFileInvoker SetFile(Melmedex.Core.DataModel.DataReference File)
        {
            _args["File"] = File;
            return this;
        }
            
                
        public ImportRepositoryFileInvoker SetFileType(System.Object FileType)
        {
            _args["FileType"] = FileType;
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
