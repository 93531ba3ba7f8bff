using System;
using System.CodeDom.Compiler;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Commands
{
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class DuplicateParametersInvoker
    {
        public static string Name = "DuplicateParameters";
        ArgumentDictionary _args = new ArgumentDictionary();
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SourceContainer, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference DestinationContainer)
        {
            var invoker = new DuplicateParametersInvoker();
            invoker.SetSourceContainer(SourceContainer);
            invoker.SetDestinationContainer(DestinationContainer);
            return context.InvokeAsync(Name, invoker._args);
        }
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SourceContainer, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference DestinationContainer)
        {
            var invoker = new DuplicateParametersInvoker();
            invoker.SetSourceContainer(SourceContainer);
            invoker.SetDestinationContainer(DestinationContainer);
            context.InvokeAsync(Name, invoker._args).Wait();
        }
        public static DuplicateParametersInvoker Create() { return new DuplicateParametersInvoker(); }
        
        public DuplicateParametersInvoker SetSourceContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SourceContainer) { _args["SourceContainer"] = SourceContainer; return this; }
        
        public DuplicateParametersInvoker SetDestinationContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference DestinationContainer) { _args["DestinationContainer"] = DestinationContainer; return this; }
        

        public void InvokeAndWait(IProtectedContext context) { context.InvokeAsync(Name, _args).Wait(); }
        public CommandAsyncResult InvokeAsync(IProtectedContext context) { return context.InvokeAsync(Name, _args); }
    }
    
    
    
    
    
    
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class SendContainerInfoInvoker
    {
        public static string Name = "SendContainerInfo";
        ArgumentDictionary _args = new ArgumentDictionary();
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var invoker = new SendContainerInfoInvoker();
            invoker.SetContainer(Container);
            return context.InvokeAsync(Name, invoker._args);
        }
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var invoker = new SendContainerInfoInvoker();
            invoker.SetContainer(Container);
            context.InvokeAsync(Name, invoker._args).Wait();
        }
        public static SendContainerInfoInvoker Create() { return new SendContainerInfoInvoker(); }
        
        public SendContainerInfoInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container) { _args["Container"] = Container; return this; }
        

        public void InvokeAndWait(IProtectedContext context) { context.InvokeAsync(Name, _args).Wait(); }
        public CommandAsyncResult InvokeAsync(IProtectedContext context) { return context.InvokeAsync(Name, _args); }
    }
    
    
    
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class SetFluentCaseInvoker
    {
        public static string Name = "SetFluentCase";
        ArgumentDictionary _args = new ArgumentDictionary();
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, System.String FilePath, System.Boolean IsUpToDate)
        {
            var invoker = new SetFluentCaseInvoker();
            invoker.SetSetupContainer(SetupContainer);
            invoker.SetFilePath(FilePath);
            invoker.SetIsUpToDate(IsUpToDate);
            return context.InvokeAsync(Name, invoker._args);
        }
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, System.String FilePath, System.Boolean IsUpToDate)
        {
            var invoker = new SetFluentCaseInvoker();
            invoker.SetSetupContainer(SetupContainer);
            invoker.SetFilePath(FilePath);
            invoker.SetIsUpToDate(IsUpToDate);
            context.InvokeAsync(Name, invoker._args).Wait();
        }
        public static SetFluentCaseInvoker Create() { return new SetFluentCaseInvoker(); }
        
        public SetFluentCaseInvoker SetSetupContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer) { _args["SetupContainer"] = SetupContainer; return this; }
        
        public SetFluentCaseInvoker SetFilePath(System.String FilePath) { _args["FilePath"] = FilePath; return this; }
        
        public SetFluentCaseInvoker SetIsUpToDate(System.Boolean IsUpToDate) { _args["IsUpToDate"] = IsUpToDate; return this; }
        

        public void InvokeAndWait(IProtectedContext context) { context.InvokeAsync(Name, _args).Wait(); }
        public CommandAsyncResult InvokeAsync(IProtectedContext context) { return context.InvokeAsync(Name, _args); }
    }
    
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class SetFluentDataInvoker
    {
        public static string Name = "SetFluentData";
        ArgumentDictionary _args = new ArgumentDictionary();
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, System.String FilePath)
        {
            var invoker = new SetFluentDataInvoker();
            invoker.SetSetupContainer(SetupContainer);
            invoker.SetFilePath(FilePath);
            return context.InvokeAsync(Name, invoker._args);
        }
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, System.String FilePath)
        {
            var invoker = new SetFluentDataInvoker();
            invoker.SetSetupContainer(SetupContainer);
            invoker.SetFilePath(FilePath);
            context.InvokeAsync(Name, invoker._args).Wait();
        }
        public static SetFluentDataInvoker Create() { return new SetFluentDataInvoker(); }
        
        public SetFluentDataInvoker SetSetupContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer) { _args["SetupContainer"] = SetupContainer; return this; }
        
        public SetFluentDataInvoker SetFilePath(System.String FilePath) { _args["FilePath"] = FilePath; return this; }
        

        public void InvokeAndWait(IProtectedContext context) { context.InvokeAsync(Name, _args).Wait(); }
        public CommandAsyncResult InvokeAsync(IProtectedContext context) { return context.InvokeAsync(Name, _args); }
    }
    
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class SetImportedFileInvoker
    {
        public static string Name = "SetImportedFile";
        ArgumentDictionary _args = new ArgumentDictionary();
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, System.String FilePath, System.Boolean UseModelInfo, System.Boolean CopyLocal)
        {
            var invoker = new SetImportedFileInvoker();
            invoker.SetSetupContainer(SetupContainer);
            invoker.SetFilePath(FilePath);
            invoker.SetUseModelInfo(UseModelInfo);
            invoker.SetCopyLocal(CopyLocal);
            return context.InvokeAsync(Name, invoker._args);
        }
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, System.String FilePath, System.Boolean UseModelInfo, System.Boolean CopyLocal)
        {
            var invoker = new SetImportedFileInvoker();
            invoker.SetSetupContainer(SetupContainer);
            invoker.SetFilePath(FilePath);
            invoker.SetUseModelInfo(UseModelInfo);
            invoker.SetCopyLocal(CopyLocal);
            context.InvokeAsync(Name, invoker._args).Wait();
        }
        public static SetImportedFileInvoker Create() { return new SetImportedFileInvoker(); }
        
        public SetImportedFileInvoker SetSetupContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer) { _args["SetupContainer"] = SetupContainer; return this; }
        
        public SetImportedFileInvoker SetFilePath(System.String FilePath) { _args["FilePath"] = FilePath; return this; }
        
        public SetImportedFileInvoker SetUseModelInfo(System.Boolean UseModelInfo) { _args["UseModelInfo"] = UseModelInfo; return this; }
        
        public SetImportedFileInvoker SetCopyLocal(System.Boolean CopyLocal) { _args["CopyLocal"] = CopyLocal; return this; }
        

        public void InvokeAndWait(IProtectedContext context) { context.InvokeAsync(Name, _args).Wait(); }
        public CommandAsyncResult InvokeAsync(IProtectedContext context) { return context.InvokeAsync(Name, _args); }
    }
    
    
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class StartInvoker
    {
        public static string Name = "Start";
        ArgumentDictionary _args = new ArgumentDictionary();
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, System.Boolean batchMode)
        {
            var invoker = new StartInvoker();
            invoker.SetContainer(Container);
            invoker.SetbatchMode(batchMode);
            return context.InvokeAsync(Name, invoker._args);
        }
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, System.Boolean batchMode)
        {
            var invoker = new StartInvoker();
            invoker.SetContainer(Container);
            invoker.SetbatchMode(batchMode);
            context.InvokeAsync(Name, invoker._args).Wait();
        }
        public static StartInvoker Create() { return new StartInvoker(); }
        
        public StartInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container) { _args["Container"] = Container; return this; }
        
        public StartInvoker SetbatchMode(System.Boolean batchMode) { _args["batchMode"] = batchMode; return this; }
        

        public void InvokeAndWait(IProtectedContext context) { context.InvokeAsync(Name, _args).Wait(); }
        public CommandAsyncResult InvokeAsync(IProtectedContext context) { return context.InvokeAsync(Name, _args); }
    }
    
    
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class UpdateImportedFileInvoker
    {
        public static string Name = "UpdateImportedFile";
        ArgumentDictionary _args = new ArgumentDictionary();
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var invoker = new UpdateImportedFileInvoker();
            invoker.SetContainer(Container);
            return context.InvokeAsync(Name, invoker._args);
        }
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var invoker = new UpdateImportedFileInvoker();
            invoker.SetContainer(Container);
            context.InvokeAsync(Name, invoker._args).Wait();
        }
        public static UpdateImportedFileInvoker Create() { return new UpdateImportedFileInvoker(); }
        
        public UpdateImportedFileInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container) { _args["Container"] = Container; return this; }
        

        public void InvokeAndWait(IProtectedContext context) { context.InvokeAsync(Name, _args).Wait(); }
        public CommandAsyncResult InvokeAsync(IProtectedContext context) { return context.InvokeAsync(Name, _args); }
    }
    
    
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class UpdateSetupForNewMeshInvoker
    {
        public static string Name = "UpdateSetupForNewMesh";
        ArgumentDictionary _args = new ArgumentDictionary();
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer)
        {
            var invoker = new UpdateSetupForNewMeshInvoker();
            invoker.SetSetupContainer(SetupContainer);
            return context.InvokeAsync(Name, invoker._args);
        }
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer)
        {
            var invoker = new UpdateSetupForNewMeshInvoker();
            invoker.SetSetupContainer(SetupContainer);
            context.InvokeAsync(Name, invoker._args).Wait();
        }
        public static UpdateSetupForNewMeshInvoker Create() { return new UpdateSetupForNewMeshInvoker(); }
        
        public UpdateSetupForNewMeshInvoker SetSetupContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer) { _args["SetupContainer"] = SetupContainer; return this; }
        

        public void InvokeAndWait(IProtectedContext context) { context.InvokeAsync(Name, _args).Wait(); }
        public CommandAsyncResult InvokeAsync(IProtectedContext context) { return context.InvokeAsync(Name, _args); }
    }
    
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class UpdateSetupUsingParametersInvoker
    {
        public static string Name = "UpdateSetupUsingParameters";
        ArgumentDictionary _args = new ArgumentDictionary();
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var invoker = new UpdateSetupUsingParametersInvoker();
            invoker.SetContainer(Container);
            return context.InvokeAsync(Name, invoker._args);
        }
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var invoker = new UpdateSetupUsingParametersInvoker();
            invoker.SetContainer(Container);
            context.InvokeAsync(Name, invoker._args).Wait();
        }
        public static UpdateSetupUsingParametersInvoker Create() { return new UpdateSetupUsingParametersInvoker(); }
        
        public UpdateSetupUsingParametersInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container) { _args["Container"] = Container; return this; }
        

        public void InvokeAndWait(IProtectedContext context) { context.InvokeAsync(Name, _args).Wait(); }
        public CommandAsyncResult InvokeAsync(IProtectedContext context) { return context.InvokeAsync(Name, _args); }
    }
}
