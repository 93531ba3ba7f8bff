using System;
using System.Runtime.Remoting;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Commands
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class ImportInvoker
    {
        public ImportInvoker()
        {
        }
        public static string Name = "Import";
        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();

        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, System.String FilePath, System.Object FileType)
        {
            var Invoker = new ImportInvoker();
            Invoker.SetSetupContainer(SetupContainer);
            Invoker.SetFilePath(FilePath);
            Invoker.SetFileType(FileType);
            return context.InvokeAsync(Name, Invoker._args);
        }

        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, System.String FilePath, System.Object FileType)
        {
            var Invoker = new ImportInvoker();
            Invoker.SetSetupContainer(SetupContainer);
            Invoker.SetFilePath(FilePath);
            Invoker.SetFileType(FileType);
            context.InvokeAsync(Name, Invoker._args).Wait();
        }

        public static ImportInvoker Create()
        {
            return new ImportInvoker();
        }
            
                    
        public ImportInvoker SetSetupContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer)
        {
            _args["SetupContainer"] = SetupContainer;
            return this;
        }
            
                
        public ImportInvoker SetFilePath(System.String FilePath)
        {
            _args["FilePath"] = FilePath;
            return this;
        }
            
                
        public ImportInvoker SetFileType(System.Object FileType)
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
