using System.CodeDom.Compiler;
using System.Collections.Generic;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.ProjectSchematic;


namespace Melviren.Fluent.Query
{
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class GetContainerStateInvoker
    {
        public static string Name = "GetContainerState";

        public static Output<State> InvokeAsync(IQueryContext context, DataContainerReference Container)
        {
            GetContainerStateInvoker d = new GetContainerStateInvoker();
            
            d.SetContainer(Container);
            Output<State> State = new Output<State>();
            
            d.SetState(State);
            
            context.InvokeAsync(Name, d._args);

            return State;
        }

        public static State InvokeAndWait(IQueryContext context,DataContainerReference Container)
        {
            GetContainerStateInvoker d = new GetContainerStateInvoker();
            
            d.SetContainer(Container);
            Output<State> State = new Output<State>();
            
            d.SetState(State);
            
            context.InvokeAsync(Name, d._args).Wait();

            return State.Get();
        }

        public static GetContainerStateInvoker Create()
        {
            return new GetContainerStateInvoker();
        }

        private ArgDictionary _args = new ArgDictionary();
        
        public GetContainerStateInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public GetContainerStateInvoker SetState(object State)
        {
            _args["State"] = State;
            return this;
        }

        public void InvokeAndWait(IQueryContext context)
        { 
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IQueryContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class GetCortexProcessIDInvoker
    {
        public static string Name = "GetCortexProcessID";

        public static Output<int> InvokeAsync(IQueryContext context, DataContainerReference Container)
        {
            GetCortexProcessIDInvoker d = new GetCortexProcessIDInvoker();
            
            d.SetContainer(Container);
            Output<int> ProcessID = new Output<int>();
            
            d.SetProcessID(ProcessID);
            
            context.InvokeAsync(Name, d._args);

            return ProcessID;
        }

        public static int InvokeAndWait(IQueryContext context,DataContainerReference Container)
        {
            GetCortexProcessIDInvoker d = new GetCortexProcessIDInvoker();
            
            d.SetContainer(Container);
            Output<int> ProcessID = new Output<int>();
            
            d.SetProcessID(ProcessID);
            
            context.InvokeAsync(Name, d._args).Wait();

            return ProcessID.Get();
        }

        public static GetCortexProcessIDInvoker Create()
        {
            return new GetCortexProcessIDInvoker();
        }

        private ArgDictionary _args = new ArgDictionary();
        
        public GetCortexProcessIDInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public GetCortexProcessIDInvoker SetProcessID(Output<int> ProcessID)
        {
            _args["ProcessID"] = ProcessID;
            return this;
        }

        public void InvokeAndWait(IQueryContext context)
        { 
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IQueryContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class GetDataEntityQueryInfoInvoker
    {
        public static string Name = "GetDataEntityQueryInfo";

        public static CommandAsyncResult InvokeAsync(IQueryContext context, DataContainerReference Container, DataReference Entity, object Query, object QueryArguments)
        {
            GetDataEntityQueryInfoInvoker d = new GetDataEntityQueryInfoInvoker();
            
            d.SetContainer(Container);
            
            d.SetEntity(Entity);
            
            d.SetQuery(Query);
            
            d.SetQueryArguments(QueryArguments);

            return context.InvokeAsync(Name, d._args);
        }

        public static void InvokeAndWait(IQueryContext context,DataContainerReference Container,DataReference Entity,object Query,object QueryArguments)
        {
            GetDataEntityQueryInfoInvoker d = new GetDataEntityQueryInfoInvoker();
            
            d.SetContainer(Container);
            
            d.SetEntity(Entity);
            
            d.SetQuery(Query);
            
            d.SetQueryArguments(QueryArguments);

            context.InvokeAsync(Name, d._args).Wait();
        }

        public static GetDataEntityQueryInfoInvoker Create()
        {
            return new GetDataEntityQueryInfoInvoker();
        }

        private ArgDictionary _args = new ArgDictionary();
        
        public GetDataEntityQueryInfoInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public GetDataEntityQueryInfoInvoker SetEntity(DataReference Entity)
        {
            _args["Entity"] = Entity;
            return this;
        }

        public GetDataEntityQueryInfoInvoker SetQuery(object Query)
        {
            _args["Query"] = Query;
            return this;
        }

        public GetDataEntityQueryInfoInvoker SetQueryArguments(object QueryArguments)
        {
            _args["QueryArguments"] = QueryArguments;
            return this;
        }

        public void InvokeAndWait(IQueryContext context)
        { 
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IQueryContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class GetExecutionStatusInvoker
    {
        public static string Name = "GetExecutionStatus";

        public static Output<Dictionary<string, string>> InvokeAsync(IQueryContext context, DataContainerReference Container)
        {
            GetExecutionStatusInvoker d = new GetExecutionStatusInvoker();
            
            d.SetContainer(Container);
            Output<Dictionary<string, string>> Status = new Output<Dictionary<string, string>>();
            
            d.SetStatus(Status);
            
            context.InvokeAsync(Name, d._args);

            return Status;
        }

        public static Dictionary<string, string> InvokeAndWait(IQueryContext context,DataContainerReference Container)
        {
            GetExecutionStatusInvoker d = new GetExecutionStatusInvoker();
            
            d.SetContainer(Container);
            Output<Dictionary<string, string>> Status = new Output<Dictionary<string, string>>();
            
            d.SetStatus(Status);
            
            context.InvokeAsync(Name, d._args).Wait();

            return Status.Get();
        }

        public static GetExecutionStatusInvoker Create()
        {
            return new GetExecutionStatusInvoker();
        }

        private ArgDictionary _args = new ArgDictionary();
        
        public GetExecutionStatusInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public GetExecutionStatusInvoker SetStatus(Output<Dictionary<string, string>> Status)
        {
            _args["Status"] = Status;
            return this;
        }

        public void InvokeAndWait(IQueryContext context)
        { 
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IQueryContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class GetOpenFluentSessionsInvoker
    {
        public static string Name = "GetOpenFluentSessions";

        public static Output<Dictionary<string, Dictionary<string, string>>> InvokeAsync(IQueryContext context)
        {
            GetOpenFluentSessionsInvoker d = new GetOpenFluentSessionsInvoker();
            Output<Dictionary<string, Dictionary<string, string>>> SessionDetails = new Output<Dictionary<string, Dictionary<string, string>>>();
            
            d.SetSessionDetails(SessionDetails);
            
            context.InvokeAsync(Name, d._args);

            return SessionDetails;
        }

        public static Dictionary<string, Dictionary<string, string>> InvokeAndWait(IQueryContext context)
        {
            GetOpenFluentSessionsInvoker d = new GetOpenFluentSessionsInvoker();
            Output<Dictionary<string, Dictionary<string, string>>> SessionDetails = new Output<Dictionary<string, Dictionary<string, string>>>();
            
            d.SetSessionDetails(SessionDetails);
            
            context.InvokeAsync(Name, d._args).Wait();

            return SessionDetails.Get();
        }

        public static GetOpenFluentSessionsInvoker Create()
        {
            return new GetOpenFluentSessionsInvoker();
        }

        private ArgDictionary _args = new ArgDictionary();
        
        public GetOpenFluentSessionsInvoker SetSessionDetails(Output<Dictionary<string, Dictionary<string, string>>> SessionDetails)
        {
            _args["SessionDetails"] = SessionDetails;
            return this;
        }
    }

    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class GetSettingsForRunInvoker
    {
        public static string Name = "GetSettingsForRun";

        public static Output<Dictionary<string, object>> InvokeAsync(IQueryContext context, DataContainerReference Container, object EditMode)
        {
            GetSettingsForRunInvoker d = new GetSettingsForRunInvoker();
            
            d.SetContainer(Container);
            
            d.SetEditMode(EditMode);
            Output<Dictionary<string, object>> Settings = new Output<Dictionary<string, object>>();
            
            d.SetSettings(Settings);
            
            context.InvokeAsync(Name, d._args);

            return Settings;
        }

        public static Dictionary<string, object> InvokeAndWait(IQueryContext context,DataContainerReference Container,object EditMode)
        {
            GetSettingsForRunInvoker d = new GetSettingsForRunInvoker();
            
            d.SetContainer(Container);
            
            d.SetEditMode(EditMode);
            Output<Dictionary<string, object>> Settings = new Output<Dictionary<string, object>>();
            
            d.SetSettings(Settings);
            
            context.InvokeAsync(Name, d._args).Wait();

            return Settings.Get();
        }

        public static GetSettingsForRunInvoker Create()
        {
            return new GetSettingsForRunInvoker();
        }

        private ArgDictionary _args = new ArgDictionary();
        
        public GetSettingsForRunInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public GetSettingsForRunInvoker SetEditMode(object EditMode)
        {
            _args["EditMode"] = EditMode;
            return this;
        }

        public GetSettingsForRunInvoker SetSettings(Output<Dictionary<string, object>> Settings)
        {
            _args["Settings"] = Settings;
            return this;
        }

        public void InvokeAndWait(IQueryContext context)
        { 
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IQueryContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class GetFluentLauncherSettingsInvoker
    {
        public static string Name = "GetFluentLauncherSettings";

        public static Output<DataReference> InvokeAsync(IQueryContext context, DataContainerReference Container)
        {
            GetFluentLauncherSettingsInvoker d = new GetFluentLauncherSettingsInvoker();
            
            d.SetContainer(Container);
            Output<DataReference> LauncherSettings = new Output<DataReference>();
            
            d.SetLauncherSettings(LauncherSettings);
            
            context.InvokeAsync(Name, d._args);

            return LauncherSettings;
        }

        public static DataReference InvokeAndWait(IQueryContext context,DataContainerReference Container)
        {
            GetFluentLauncherSettingsInvoker d = new GetFluentLauncherSettingsInvoker();
            
            d.SetContainer(Container);
            Output<DataReference> LauncherSettings = new Output<DataReference>();
            
            d.SetLauncherSettings(LauncherSettings);
            
            context.InvokeAsync(Name, d._args).Wait();

            return LauncherSettings.Get();
        }

        public static GetFluentLauncherSettingsInvoker Create()
        {
            return new GetFluentLauncherSettingsInvoker();
        }

        private ArgDictionary _args = new ArgDictionary();
        
        public GetFluentLauncherSettingsInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public GetFluentLauncherSettingsInvoker SetLauncherSettings(Output<DataReference> LauncherSettings)
        {
            _args["LauncherSettings"] = LauncherSettings;
            return this;
        }

        public void InvokeAndWait(IQueryContext context)
        { 
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IQueryContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class GetFluentSolutionPropertiesInvoker
    {
        public static string Name = "GetFluentSolutionProperties";

        public static Output<DataReference> InvokeAsync(IQueryContext context, DataContainerReference Container)
        {
            GetFluentSolutionPropertiesInvoker d = new GetFluentSolutionPropertiesInvoker();
            
            d.SetContainer(Container);
            Output<DataReference> SolutionProperties = new Output<DataReference>();
            
            d.SetSolutionProperties(SolutionProperties);
            
            context.InvokeAsync(Name, d._args);

            return SolutionProperties;
        }

        public static DataReference InvokeAndWait(IQueryContext context,DataContainerReference Container)
        {
            GetFluentSolutionPropertiesInvoker d = new GetFluentSolutionPropertiesInvoker();
            
            d.SetContainer(Container);
            Output<DataReference> SolutionProperties = new Output<DataReference>();
            
            d.SetSolutionProperties(SolutionProperties);
            
            context.InvokeAsync(Name, d._args).Wait();

            return SolutionProperties.Get();
        }

        public static GetFluentSolutionPropertiesInvoker Create()
        {
            return new GetFluentSolutionPropertiesInvoker();
        }

        private ArgDictionary _args = new ArgDictionary();
        
        public GetFluentSolutionPropertiesInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public GetFluentSolutionPropertiesInvoker SetSolutionProperties(Output<DataReference> SolutionProperties)
        {
            _args["SolutionProperties"] = SolutionProperties;
            return this;
        }

        public void InvokeAndWait(IQueryContext context)
        { 
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IQueryContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class GetParametersInvoker
    {
        public static string Name = "GetParameters";

        public static Output<Dictionary<string, DataReference>> InvokeAsync(IQueryContext context, DataContainerReference Container)
        {
            GetParametersInvoker d = new GetParametersInvoker();
            
            d.SetContainer(Container);
            Output<Dictionary<string, DataReference>> Parameters = new Output<Dictionary<string, DataReference>>();
            
            d.SetParameters(Parameters);
            
            context.InvokeAsync(Name, d._args);

            return Parameters;
        }

        public static Dictionary<string, DataReference> InvokeAndWait(IQueryContext context,DataContainerReference Container)
        {
            GetParametersInvoker d = new GetParametersInvoker();
            
            d.SetContainer(Container);
            Output<Dictionary<string, DataReference>> Parameters = new Output<Dictionary<string, DataReference>>();
            
            d.SetParameters(Parameters);
            
            context.InvokeAsync(Name, d._args).Wait();

            return Parameters.Get();
        }

        public static GetParametersInvoker Create()
        {
            return new GetParametersInvoker();
        }

        private ArgDictionary _args = new ArgDictionary();
        
        public GetParametersInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public GetParametersInvoker SetParameters(Output<Dictionary<string, DataReference>> Parameters)
        {
            _args["Parameters"] = Parameters;
            return this;
        }

        public void InvokeAndWait(IQueryContext context)
        { 
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IQueryContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class GetSetupContainerInvoker
    {
        public static string Name = "GetSetupContainer";

        public static Output<DataContainerReference> InvokeAsync(IQueryContext context, DataContainerReference SolutionContainer)
        {
            GetSetupContainerInvoker d = new GetSetupContainerInvoker();
            
            d.SetSolutionContainer(SolutionContainer);
            Output<DataContainerReference> SetupContainer = new Output<DataContainerReference>();
            
            d.SetSetupContainer(SetupContainer);
            
            context.InvokeAsync(Name, d._args);

            return SetupContainer;
        }

        public static DataContainerReference InvokeAndWait(IQueryContext context,DataContainerReference SolutionContainer)
        {
            GetSetupContainerInvoker d = new GetSetupContainerInvoker();
            
            d.SetSolutionContainer(SolutionContainer);
            Output<DataContainerReference> SetupContainer = new Output<DataContainerReference>();
            
            d.SetSetupContainer(SetupContainer);
            
            context.InvokeAsync(Name, d._args).Wait();

            return SetupContainer.Get();
        }

        public static GetSetupContainerInvoker Create()
        {
            return new GetSetupContainerInvoker();
        }

        private ArgDictionary _args = new ArgDictionary();
        
        public GetSetupContainerInvoker SetSolutionContainer(DataContainerReference SolutionContainer)
        {
            _args["SolutionContainer"] = SolutionContainer;
            return this;
        }

        public GetSetupContainerInvoker SetSetupContainer(Output<DataContainerReference> SetupContainer)
        {
            _args["SetupContainer"] = SetupContainer;
            return this;
        }

        public void InvokeAndWait(IQueryContext context)
        { 
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IQueryContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class GetSetupInfoInvoker
    {
        public static string Name = "GetSetupInfo";

        public static Output<Melviren.Fluent.Data.SetupInfoData> InvokeAsync(IQueryContext context, DataContainerReference Container)
        {
            GetSetupInfoInvoker d = new GetSetupInfoInvoker();
            
            d.SetContainer(Container);
            Output<Melviren.Fluent.Data.SetupInfoData> SetupInfo = new Output<Melviren.Fluent.Data.SetupInfoData>();
            
            d.SetSetupInfo(SetupInfo);
            
            context.InvokeAsync(Name, d._args);

            return SetupInfo;
        }

        public static Melviren.Fluent.Data.SetupInfoData InvokeAndWait(IQueryContext context,DataContainerReference Container)
        {
            GetSetupInfoInvoker d = new GetSetupInfoInvoker();
            
            d.SetContainer(Container);
            Output<Melviren.Fluent.Data.SetupInfoData> SetupInfo = new Output<Melviren.Fluent.Data.SetupInfoData>();
            
            d.SetSetupInfo(SetupInfo);
            
            context.InvokeAsync(Name, d._args).Wait();

            return SetupInfo.Get();
        }

        public static GetSetupInfoInvoker Create()
        {
            return new GetSetupInfoInvoker();
        }

        private ArgDictionary _args = new ArgDictionary();
        
        public GetSetupInfoInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public GetSetupInfoInvoker SetSetupInfo(object SetupInfo)
        {
            _args["SetupInfo"] = SetupInfo;
            return this;
        }

        public void InvokeAndWait(IQueryContext context)
        { 
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IQueryContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class GetSolutionInfoInvoker
    {
        public static string Name = "GetSolutionInfo";

        public static Output<Melviren.Fluent.Data.SolutionInfoData> InvokeAsync(IQueryContext context, DataContainerReference Container)
        {
            GetSolutionInfoInvoker d = new GetSolutionInfoInvoker();
            
            d.SetContainer(Container);
            Output<Melviren.Fluent.Data.SolutionInfoData> SolutionInfo = new Output<Melviren.Fluent.Data.SolutionInfoData>();
            
            d.SetSolutionInfo(SolutionInfo);
            
            context.InvokeAsync(Name, d._args);

            return SolutionInfo;
        }

        public static Melviren.Fluent.Data.SolutionInfoData InvokeAndWait(IQueryContext context,DataContainerReference Container)
        {
            GetSolutionInfoInvoker d = new GetSolutionInfoInvoker();
            
            d.SetContainer(Container);
            Output<Melviren.Fluent.Data.SolutionInfoData> SolutionInfo = new Output<Melviren.Fluent.Data.SolutionInfoData>();
            
            d.SetSolutionInfo(SolutionInfo);
            
            context.InvokeAsync(Name, d._args).Wait();

            return SolutionInfo.Get();
        }

        public static GetSolutionInfoInvoker Create()
        {
            return new GetSolutionInfoInvoker();
        }

        private ArgDictionary _args = new ArgDictionary();
        
        public GetSolutionInfoInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public GetSolutionInfoInvoker SetSolutionInfo(object SolutionInfo)
        {
            _args["SolutionInfo"] = SolutionInfo;
            return this;
        }

        public void InvokeAndWait(IQueryContext context)
        { 
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IQueryContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }

}
