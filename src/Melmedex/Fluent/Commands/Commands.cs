using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using System;
using System.CodeDom.Compiler;

namespace Melmedex.Fluent.Commands
{
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class ReloadSetupInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        public static string Name = "ReloadSetup";

        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container)
        {
            var inv = new ReloadSetupInvoker();
            inv.SetContainer(Container);
            return context.InvokeAsync(Name, inv._args);
        }

        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container)
        {
            var inv = new ReloadSetupInvoker();
            inv.SetContainer(Container);
            context.InvokeAsync(Name, inv._args).Wait();
        }

        public static ReloadSetupInvoker Create()
        {
            return new ReloadSetupInvoker();
        }

        public ReloadSetupInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container; return this;
        }

        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class RemovePartiallySharedConnectionInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        public static string Name = "RemovePartiallySharedConnection";

        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container)
        {
            var inv = new RemovePartiallySharedConnectionInvoker();
            inv.SetContainer(Container);
            return context.InvokeAsync(Name, inv._args);
        }

        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container)
        {
            var inv = new RemovePartiallySharedConnectionInvoker();
            inv.SetContainer(Container);
            context.InvokeAsync(Name, inv._args).Wait();
        }

        public static RemovePartiallySharedConnectionInvoker Create()
        {
            return new RemovePartiallySharedConnectionInvoker();
        }

        public RemovePartiallySharedConnectionInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container; return this;
        }

        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class RefreshMeshInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        public static string Name = "RefreshMesh";

        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataReference Setup, bool ForceMeshUpdate)
        {
            var inv = new RefreshMeshInvoker();
            inv.SetSetup(Setup);
            inv.SetForceMeshUpdate(ForceMeshUpdate);
            return context.InvokeAsync(Name, inv._args);
        }

        public static void InvokeAndWait(IProtectedContext context, DataReference Setup, bool ForceMeshUpdate)
        {
            var inv = new RefreshMeshInvoker();
            inv.SetSetup(Setup);
            inv.SetForceMeshUpdate(ForceMeshUpdate);
            context.InvokeAsync(Name, inv._args).Wait();
        }

        public static RefreshMeshInvoker Create()
        {
            return new RefreshMeshInvoker();
        }

        public RefreshMeshInvoker SetSetup(DataReference Setup)
        {
            _args["Setup"] = Setup; return this;
        }
        public RefreshMeshInvoker SetForceMeshUpdate(bool ForceMeshUpdate)
        {
            _args["ForceMeshUpdate"] = ForceMeshUpdate; return this;
        }

        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class ResetSetupInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        public static string Name = "ResetSetup";

        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container)
        {
            var inv = new ResetSetupInvoker();
            inv.SetContainer(Container);
            return context.InvokeAsync(Name, inv._args);
        }

        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container)
        {
            var inv = new ResetSetupInvoker();
            inv.SetContainer(Container);
            context.InvokeAsync(Name, inv._args).Wait();
        }

        public static ResetSetupInvoker Create()
        {
            return new ResetSetupInvoker();
        }

        public ResetSetupInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container; return this;
        }

        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class ResetSolutionInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        public static string Name = "ResetSolution";

        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container)
        {
            var inv = new ResetSolutionInvoker();
            inv.SetContainer(Container);
            return context.InvokeAsync(Name, inv._args);
        }

        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container)
        {
            var inv = new ResetSolutionInvoker();
            inv.SetContainer(Container);
            context.InvokeAsync(Name, inv._args).Wait();
        }

        public static ResetSolutionInvoker Create()
        {
            return new ResetSolutionInvoker();
        }

        public ResetSolutionInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container; return this;
        }

        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class ResetTGridInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        public static string Name = "ResetTGrid";

        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container)
        {
            var inv = new ResetTGridInvoker();
            inv.SetContainer(Container);
            return context.InvokeAsync(Name, inv._args);
        }

        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container)
        {
            var inv = new ResetTGridInvoker();
            inv.SetContainer(Container);
            context.InvokeAsync(Name, inv._args).Wait();
        }

        public static ResetTGridInvoker Create()
        {
            return new ResetTGridInvoker();
        }

        public ResetTGridInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container; return this;
        }

        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class FluentStartPollingInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        public static string Name = "FluentStartPolling";

        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container)
        {
            var inv = new FluentStartPollingInvoker();
            inv.SetContainer(Container);
            return context.InvokeAsync(Name, inv._args);
        }

        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container)
        {
            var inv = new FluentStartPollingInvoker();
            inv.SetContainer(Container);
            context.InvokeAsync(Name, inv._args).Wait();
        }

        public static FluentStartPollingInvoker Create()
        {
            return new FluentStartPollingInvoker();
        }

        public FluentStartPollingInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container; return this;
        }

        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class RetrieveSolutionDataInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        public static string Name = "RetrieveSolutionData";

        public static Output<DataReference> InvokeAsync(IProtectedContext context, DataReference Entity, object ConnectionKey)
        {
            var inv = new RetrieveSolutionDataInvoker();
            inv.SetEntity(Entity);
            inv.SetConnectionKey(ConnectionKey);
            var data = new Output<DataReference>();
            inv.SetData(data);
            context.InvokeAsync(Name, inv._args);
            return data;
        }

        public static DataReference InvokeAndWait(IProtectedContext context, DataReference Entity, object ConnectionKey)
        {
            var inv = new RetrieveSolutionDataInvoker();
            inv.SetEntity(Entity);
            inv.SetConnectionKey(ConnectionKey);
            var data = new Output<DataReference>();
            inv.SetData(data);
            context.InvokeAsync(Name, inv._args).Wait();
            return data.Get();
        }

        public static RetrieveSolutionDataInvoker Create()
        {
            return new RetrieveSolutionDataInvoker();
        }

        public RetrieveSolutionDataInvoker SetEntity(DataReference Entity)
        {
            _args["Entity"] = Entity; return this;
        }
        public RetrieveSolutionDataInvoker SetConnectionKey(object ConnectionKey)
        {
            _args["ConnectionKey"] = ConnectionKey; return this;
        }
        public RetrieveSolutionDataInvoker SetData(Output<DataReference> Data)
        {
            _args["Data"] = Data; return this;
        }

        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class RetrieveSolutionDataCommandEntityReader
    {
        public const string TypeString = "RetrieveSolutionDataCommand";
        protected readonly DataReference _entity;
        private readonly IReadDataModel _project;

        public RetrieveSolutionDataCommandEntityReader(DataReference entityReference, IReadDataModel project)
        {
            if (entityReference.Type != TypeString)
            {
                throw new ArgumentException("entityReference", "Expected entity of type " + TypeString + ", got " + entityReference.DataIdentifier);
            }

            _entity = entityReference;
            _project = project;
        }

    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class RetrieveSolutionDataCommandEntityWriter : RetrieveSolutionDataCommandEntityReader
    {
        private readonly Project _project;

        public RetrieveSolutionDataCommandEntityWriter(DataReference entityReference, Project project) : base(entityReference, project)
        {
            _project = project;
        }

    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class SendAsyncCommandInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        public static string Name = "SendAsyncCommand";

        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container, string Message)
        {
            var inv = new SendAsyncCommandInvoker();
            inv.SetContainer(Container);
            inv.SetMessage(Message);
            return context.InvokeAsync(Name, inv._args);
        }

        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container, string Message)
        {
            var inv = new SendAsyncCommandInvoker();
            inv.SetContainer(Container);
            inv.SetMessage(Message);
            context.InvokeAsync(Name, inv._args).Wait();
        }

        public static SendAsyncCommandInvoker Create()
        {
            return new SendAsyncCommandInvoker();
        }

        public SendAsyncCommandInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container; return this;
        }
        public SendAsyncCommandInvoker SetMessage(string Message)
        {
            _args["Message"] = Message; return this;
        }

        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class SendCommandInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        public static string Name = "SendCommand";

        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container, string Command)
        {
            var inv = new SendCommandInvoker();
            inv.SetContainer(Container);
            inv.SetCommand(Command);
            return context.InvokeAsync(Name, inv._args);
        }

        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container, string Command)
        {
            var inv = new SendCommandInvoker();
            inv.SetContainer(Container);
            inv.SetCommand(Command);
            context.InvokeAsync(Name, inv._args).Wait();
        }

        public static SendCommandInvoker Create()
        {
            return new SendCommandInvoker();
        }

        public SendCommandInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container; return this;
        }
        public SendCommandInvoker SetCommand(string Command)
        {
            _args["Command"] = Command; return this;
        }

        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class SendFluentQueryInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        public static string Name = "SendFluentQuery";

        public static Output<string> InvokeAsync(IProtectedContext context, DataContainerReference Container, string Query, string ArgString, bool AsyncExecution)
        {
            var inv = new SendFluentQueryInvoker();
            inv.SetContainer(Container);
            inv.SetQuery(Query);
            inv.SetArgString(ArgString);
            inv.SetAsyncExecution(AsyncExecution);
            var res = new Output<string>();
            inv.SetResult(res);
            context.InvokeAsync(Name, inv._args);
            return res;
        }

        public static string InvokeAndWait(IProtectedContext context, DataContainerReference Container, string Query, string ArgString, bool AsyncExecution)
        {
            var inv = new SendFluentQueryInvoker();
            inv.SetContainer(Container);
            inv.SetQuery(Query);
            inv.SetArgString(ArgString);
            inv.SetAsyncExecution(AsyncExecution);
            var res = new Output<string>();
            inv.SetResult(res);
            context.InvokeAsync(Name, inv._args).Wait();
            return res.Get();
        }

        public static SendFluentQueryInvoker Create()
        {
            return new SendFluentQueryInvoker();
        }

        public SendFluentQueryInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container; return this;
        }
        public SendFluentQueryInvoker SetQuery(string Query)
        {
            _args["Query"] = Query; return this;
        }
        public SendFluentQueryInvoker SetArgString(string ArgString)
        {
            _args["ArgString"] = ArgString; return this;
        }
        public SendFluentQueryInvoker SetAsyncExecution(bool AsyncExecution)
        {
            _args["AsyncExecution"] = AsyncExecution; return this;
        }
        public SendFluentQueryInvoker SetResult(Output<string> Result)
        {
            _args["Result"] = Result; return this;
        }

        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class SetModelInfoInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        public static string Name = "SetModelInfo";

        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference SetupContainer, string ModelInfoFileName)
        {
            var inv = new SetModelInfoInvoker();
            inv.SetSetupContainer(SetupContainer);
            inv.SetModelInfoFileName(ModelInfoFileName);
            return context.InvokeAsync(Name, inv._args);
        }

        public static void InvokeAndWait(IProtectedContext context, DataContainerReference SetupContainer, string ModelInfoFileName)
        {
            var inv = new SetModelInfoInvoker();
            inv.SetSetupContainer(SetupContainer);
            inv.SetModelInfoFileName(ModelInfoFileName);
            context.InvokeAsync(Name, inv._args).Wait();
        }

        public static SetModelInfoInvoker Create()
        {
            return new SetModelInfoInvoker();
        }

        public SetModelInfoInvoker SetSetupContainer(DataContainerReference SetupContainer)
        {
            _args["SetupContainer"] = SetupContainer; return this;
        }
        public SetModelInfoInvoker SetModelInfoFileName(string ModelInfoFileName)
        {
            _args["ModelInfoFileName"] = ModelInfoFileName; return this;
        }

        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }

    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class StartSolutionUpdateInvoker
    {
        private ArgumentDictionary _args = new ArgumentDictionary();

        public static string Name = "StartSolutionUpdate";

        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container, bool Resume)
        {
            var inv = new StartSolutionUpdateInvoker();
            inv.SetContainer(Container);
            inv.SetResume(Resume);
            return context.InvokeAsync(Name, inv._args);
        }

        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container, bool Resume)
        {
            var inv = new StartSolutionUpdateInvoker();
            inv.SetContainer(Container);
            inv.SetResume(Resume);
            context.InvokeAsync(Name, inv._args).Wait();
        }

        public static StartSolutionUpdateInvoker Create()
        {
            return new StartSolutionUpdateInvoker();
        }

        public StartSolutionUpdateInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container; return this;
        }
        public StartSolutionUpdateInvoker SetResume(bool Resume)
        {
            _args["Resume"] = Resume; return this;
        }

        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

    }

}
