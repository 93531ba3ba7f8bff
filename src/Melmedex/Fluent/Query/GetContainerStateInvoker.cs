using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.ProjectSchematic;

namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetContainerStateInvoker
    {
        public static Output<State> InvokeAsync(IQueryContext context, DataContainerReference Container)
        {
            GetContainerStateInvoker command = new GetContainerStateInvoker();
            command.SetContainer(Container);
            var result = new Output<State>();
            command.SetState(result);
            context.InvokeAsync(GetContainerStateInvoker.Name,command._args);
            return result;
        }
        public static State InvokeAndWait(IQueryContext context, DataContainerReference Container)
        {
            GetContainerStateInvoker command = new GetContainerStateInvoker();
            command.SetContainer(Container);
            var result = new Output<State>();
            command.SetState(result);
            context.InvokeAsync(GetContainerStateInvoker.Name,command._args).Wait();
            return result.Get();
        }
        public static GetContainerStateInvoker Create()
        {
            return new GetContainerStateInvoker();
        }
        public static string Name = "GetContainerState";
        private ArgumentDictionary _args = new ArgumentDictionary();
        
        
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
}
