using System;
using System.Runtime.Remoting;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Commands
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class ImportMeshInvoker
    {
        public ImportMeshInvoker()
        {
        }
        public static string Name = "ImportMesh";
        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();

        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, System.String FilePath, System.Object FileType)
        {
            var Invoker = new ImportMeshInvoker();
            Invoker.SetSetupContainer(SetupContainer);
            Invoker.SetFilePath(FilePath);
            Invoker.SetFileType(FileType);
            return context.InvokeAsync(Name, Invoker._args);
        }

        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, System.String FilePath, System.Object FileType)
        {
            var Invoker = new ImportMeshInvoker();
            Invoker.SetSetupContainer(SetupContainer);
            Invoker.SetFilePath(FilePath);
            Invoker.SetFileType(FileType);
            context.InvokeAsync(Name, Invoker._args).Wait();
        }

        public static ImportMeshInvoker Create()
        {
            return new ImportMeshInvoker();
        }
            
                    
        public ImportMeshInvoker SetSetupContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer)
        {
            _args["SetupContainer"] = SetupContainer;
            return this;
        }
            
                
        public ImportMeshInvoker SetFilePath(System.String FilePath)
        {
            _args["FilePath"] = FilePath;
            return this;
        }
            
                
        public ImportMeshInvoker SetFileType(System.Object FileType)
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
