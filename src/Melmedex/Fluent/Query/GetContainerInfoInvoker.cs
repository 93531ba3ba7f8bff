using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetContainerInfoInvoker
    {
        public static CommandAsyncResult InvokeAsync(IQueryContext context, DataContainerReference Container, Output<int> UpstreamCellCount, Output<int> IncomingConnectionCount, Output<int> InternallyProvidedCount, object IsSharedCell)
        {
            GetContainerInfoInvoker command = new GetContainerInfoInvoker();
            command.SetContainer(Container);
            command.SetUpstreamCellCount(UpstreamCellCount);
            command.SetIncomingConnectionCount(IncomingConnectionCount);
            command.SetInternallyProvidedCount(InternallyProvidedCount);
            command.SetIsSharedCell(IsSharedCell);
            return context.InvokeAsync(Name,command._args);
        }
        public static void InvokeAndWait(IQueryContext context, DataContainerReference Container, Output<int> UpstreamCellCount, Output<int> IncomingConnectionCount, Output<int> InternallyProvidedCount, object IsSharedCell)
        {
            GetContainerInfoInvoker command = new GetContainerInfoInvoker();
            command.SetContainer(Container);
            command.SetUpstreamCellCount(UpstreamCellCount);
            command.SetIncomingConnectionCount(IncomingConnectionCount);
            command.SetInternallyProvidedCount(InternallyProvidedCount);
            command.SetIsSharedCell(IsSharedCell);
            context.InvokeAsync(Name,command._args).Wait();
        }
        public static GetContainerInfoInvoker Create()
        {
            return new GetContainerInfoInvoker();
        }
        public static string Name = "GetContainerInfo";
        private ArgumentDictionary _args = new ArgumentDictionary();
        
        
        public GetContainerInfoInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }
        public GetContainerInfoInvoker SetUpstreamCellCount(Output<int> UpstreamCellCount)
        {
            _args["UpstreamCellCount"] = UpstreamCellCount;
            return this;
        }
        public GetContainerInfoInvoker SetIncomingConnectionCount(Output<int> IncomingConnectionCount)
        {
            _args["IncomingConnectionCount"] = IncomingConnectionCount;
            return this;
        }
        public GetContainerInfoInvoker SetInternallyProvidedCount(Output<int> InternallyProvidedCount)
        {
            _args["InternallyProvidedCount"] = InternallyProvidedCount;
            return this;
        }
        public GetContainerInfoInvoker SetIsSharedCell(object IsSharedCell)
        {
            _args["IsSharedCell"] = IsSharedCell;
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
