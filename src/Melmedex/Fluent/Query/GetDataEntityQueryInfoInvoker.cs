using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetDataEntityQueryInfoInvoker
    {
        public static CommandAsyncResult InvokeAsync(IQueryContext context, DataContainerReference Container, DataReference Entity, object Query, object QueryArguments)
        {
            GetDataEntityQueryInfoInvoker command = new GetDataEntityQueryInfoInvoker();
            command.SetContainer(Container);
            command.SetEntity(Entity);
            command.SetQuery(Query);
            command.SetQueryArguments(QueryArguments);
            return context.InvokeAsync(Name,command._args);
        }
        public static void InvokeAndWait(IQueryContext context, DataContainerReference Container, DataReference Entity, object Query, object QueryArguments)
        {
            GetDataEntityQueryInfoInvoker command = new GetDataEntityQueryInfoInvoker();
            command.SetContainer(Container);
            command.SetEntity(Entity);
            command.SetQuery(Query);
            command.SetQueryArguments(QueryArguments);
            context.InvokeAsync(Name,command._args).Wait();
        }
        public static GetDataEntityQueryInfoInvoker Create()
        {
            return new GetDataEntityQueryInfoInvoker();
        }
        public static string Name = "GetDataEntityQueryInfo";
        private ArgumentDictionary _args = new ArgumentDictionary();
        
        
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
}
