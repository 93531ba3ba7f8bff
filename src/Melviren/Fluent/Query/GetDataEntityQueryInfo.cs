using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using Melviren.Core;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Locale;
using Melviren.Core.ProgressMonitoring;
using Melviren.Core.Undo;
using Melviren.ProjectSchematic;

namespace Melviren.Fluent.Query {
    /// <summary>
    ///  Return the specific query used to access the given Project Schematic entity.
    /// </summary>
    [DataContainerMethod("Melviren.Fluent.Addin:SolutionContainer", "GetDataEntityQueryInfo")]
    [Query("GetDataEntityQueryInfo")]
    [DataContainerMethod("Melviren.Fluent.Addin:SetupContainer", "GetDataEntityQueryInfo")]
    public class GetDataEntityQueryInfo : IQuery {
        /// <summary>
        ///  The owning container.
        /// </summary>
        [Parameter]
        public DataContainerReference Container;
        
        /// <summary>
        ///  The entity of interest.
        /// </summary>
        [Parameter]
        public DataReference Entity;
        
        /// <summary>
        ///  The query to use for accessing the container.
        /// </summary>
        [Parameter]
        public Output<CommandReference> Query;
        
        /// <summary>
        ///  The query arguments to use for accessing the container.
        /// </summary>
        [Parameter]
        public Output<ArgDictionary> QueryArguments;
        
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public System.Boolean _IsArgListProcessed_;
        
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        private System.Collections.Generic.List<System.String> _argumentsList_;
        
        
        #region Query Methods
        public void Execute(QueryContext context) {
            
            CommandReference q = null;
            ArgDictionary a = new ArgDictionary();
           
            switch (Entity.Type)
            {
                case "FluentLauncherSettings":
                q = new CommandReference(typeof(GetFluentLauncherSettingsQuery));
                a.Add("Container", Container);
                break;
            
                case "FluentSolutionProperties":
                q = new CommandReference(typeof(GetFluentSolutionPropertiesQuery));
                a.Add("Container", Container);
                break;
                
            } // switch
            
            Query.Set(q);
            QueryArguments.Set(a);
        }
        #endregion
        
        #region Invocation Methods
        /// <summary>
        ///  Construct and delegate a new instance of the GetDataEntityQueryInfo to the given IQueryContext.
        /// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static CommandAsyncResult InvokeAsync(IQueryContext context
                , DataContainerReference Container
                , DataReference Entity
                , Output<CommandReference> Query
                , Output<ArgDictionary> QueryArguments) {
            var query = new GetDataEntityQueryInfo();
            query.SetContainer(Container);
            query.SetEntity(Entity);
            query.SetQuery(Query);
            query.SetQueryArguments(QueryArguments);
            return context.InvokeAsync(query);
        }

        /// <summary>
        ///  Construct and delegate a new instance of the GetDataEntityQueryInfo to the given IQueryContext.
        /// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static CommandAsyncResult InvokeAsync(IQueryContext context, IProgressMonitor progressMonitor
                , DataContainerReference Container
                , DataReference Entity
                , Output<CommandReference> Query
                , Output<ArgDictionary> QueryArguments) {
            var query = new GetDataEntityQueryInfo();
            query.SetContainer(Container);
            query.SetEntity(Entity);
            query.SetQuery(Query);
            query.SetQueryArguments(QueryArguments);
            return context.InvokeAsync(progressMonitor, query);
        }

        /// <summary>
        ///  Construct and delegate a new instance of the GetDataEntityQueryInfo to the given IQueryContext.
        /// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static void InvokeAndWait(IQueryContext context
                , DataContainerReference Container
                , DataReference Entity
                , Output<CommandReference> Query
                , Output<ArgDictionary> QueryArguments) {
            var query = new GetDataEntityQueryInfo();
            query.SetContainer(Container);
            query.SetEntity(Entity);
            query.SetQuery(Query);
            query.SetQueryArguments(QueryArguments);
            context.InvokeAsync(query).Wait();
        }

        /// <summary>
        ///  Construct and delegate a new instance of the GetDataEntityQueryInfo to the given IQueryContext.
        /// </summary>
        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static void InvokeAndWait(IQueryContext context, IProgressMonitor progressMonitor
                , DataContainerReference Container
                , DataReference Entity
                , Output<CommandReference> Query
                , Output<ArgDictionary> QueryArguments) {
            var query = new GetDataEntityQueryInfo();
            query.SetContainer(Container);
            query.SetEntity(Entity);
            query.SetQuery(Query);
            query.SetQueryArguments(QueryArguments);
            context.InvokeAsync(progressMonitor, query).Wait();
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static GetDataEntityQueryInfo Create()
        {
            return new GetDataEntityQueryInfo();
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static GetDataEntityQueryInfo Create(DataContainerReference Container, DataReference Entity, Output<CommandReference> Query, Output<ArgDictionary> QueryArguments)
        {
            var query = new GetDataEntityQueryInfo();
            query.SetContainer(Container);
            query.SetEntity(Entity);
            query.SetQuery(Query);
            query.SetQueryArguments(QueryArguments);

            return query;
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public GetDataEntityQueryInfo SetContainer(DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public GetDataEntityQueryInfo SetEntity(DataReference new_Entity)
        {
            Entity = new_Entity;
            _arguments_.Add("Entity");
            return this;
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public GetDataEntityQueryInfo SetQuery(Output<CommandReference> new_Query)
        {
            Query = new_Query;
            _arguments_.Add("Query");
            return this;
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public GetDataEntityQueryInfo SetQueryArguments(Output<ArgDictionary> new_QueryArguments)
        {
            QueryArguments = new_QueryArguments;
            _arguments_.Add("QueryArguments");
            return this;
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public void InvokeAndWait(IQueryContext context)
        {
            context.InvokeAsync(this).Wait();
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public CommandAsyncResult InvokeAsync(IQueryContext context)
        {
            return context.InvokeAsync(this);
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public void InvokeAndWait(IProgressMonitor progressMonitor, IQueryContext context)
        {
            context.InvokeAsync(progressMonitor, this).Wait();
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public CommandAsyncResult InvokeAsync(IProgressMonitor progressMonitor, IQueryContext context)
        {
            return context.InvokeAsync(progressMonitor, this);
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public IEnumerable<String> _SpecifiedArguments_
        {
            get { return _argumentsList_; }
            set { this._argumentsList_ = new List<String>(value);}
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        public static String _GetDocumentation_(String paramName)
        {
            if (paramName.Length == 0) return "<summary>\r\n Return the specific query used to access the given Project Schematic entity.\r\n </summary>";
            if (paramName == "Container") return @"The owning container.";
            if (paramName == "Entity") return @"The entity of interest.";
            if (paramName == "Query") return @"The query to use for accessing the container.";
            if (paramName == "QueryArguments") return @"The query arguments to use for accessing the container.";
            return null;
        }

        [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
        private List<System.String> _arguments_
        {
            get { 
                if (_argumentsList_ == null) 
                    _argumentsList_ = new List<string>();
                return _argumentsList_;
            }
        }
        #endregion
    }
}
