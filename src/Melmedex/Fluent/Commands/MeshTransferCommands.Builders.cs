using System;
using System.CodeDom.Compiler;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Commands
{
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class CreateMeshTransferCellInvoker
    {
        public static string Name = "CreateMeshTransferCell";
        ArgumentDictionary _args = new ArgumentDictionary();
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, System.String TransferComponentName)
        {
            var invoker = new CreateMeshTransferCellInvoker();
            invoker.SetContainer(Container);
            invoker.SetTransferComponentName(TransferComponentName);
            return context.InvokeAsync(Name, invoker._args);
        }
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, System.String TransferComponentName)
        {
            var invoker = new CreateMeshTransferCellInvoker();
            invoker.SetContainer(Container);
            invoker.SetTransferComponentName(TransferComponentName);
            context.InvokeAsync(Name, invoker._args).Wait();
        }
        public static CreateMeshTransferCellInvoker Create() { return new CreateMeshTransferCellInvoker(); }
        
        public CreateMeshTransferCellInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container) { _args["Container"] = Container; return this; }
        
        public CreateMeshTransferCellInvoker SetTransferComponentName(System.String TransferComponentName) { _args["TransferComponentName"] = TransferComponentName; return this; }
        

        public void InvokeAndWait(IProtectedContext context) { context.InvokeAsync(Name, _args).Wait(); }
        public CommandAsyncResult InvokeAsync(IProtectedContext context) { return context.InvokeAsync(Name, _args); }
    }
    
    
    
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class CreateSolutionTransferCellInvoker
    {
        public static string Name = "CreateSolutionTransferCell";
        ArgumentDictionary _args = new ArgumentDictionary();
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference TransferComponentName)
        {
            var invoker = new CreateSolutionTransferCellInvoker();
            invoker.SetContainer(Container);
            invoker.SetTransferComponentName(TransferComponentName);
            return context.InvokeAsync(Name, invoker._args);
        }
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference TransferComponentName)
        {
            var invoker = new CreateSolutionTransferCellInvoker();
            invoker.SetContainer(Container);
            invoker.SetTransferComponentName(TransferComponentName);
            context.InvokeAsync(Name, invoker._args).Wait();
        }
        public static CreateSolutionTransferCellInvoker Create() { return new CreateSolutionTransferCellInvoker(); }
        
        public CreateSolutionTransferCellInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container) { _args["Container"] = Container; return this; }
        
        public CreateSolutionTransferCellInvoker SetTransferComponentName(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference TransferComponentName) { _args["TransferComponentName"] = TransferComponentName; return this; }
        

        public void InvokeAndWait(IProtectedContext context) { context.InvokeAsync(Name, _args).Wait(); }
        public CommandAsyncResult InvokeAsync(IProtectedContext context) { return context.InvokeAsync(Name, _args); }
    }
    
    
    
    
}
