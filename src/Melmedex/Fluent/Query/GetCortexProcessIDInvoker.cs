using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetCortexProcessIDInvoker
    {
        public static Output<int> InvokeAsync(IQueryContext context, DataContainerReference Container)
        {
            GetCortexProcessIDInvoker command = new GetCortexProcessIDInvoker();
            command.SetContainer(Container);
            var result = new Output<int>();
            command.SetProcessID(result);
            context.InvokeAsync(GetCortexProcessIDInvoker.Name,command._args);
            return result;
        }
        public static int InvokeAndWait(IQueryContext context, DataContainerReference Container)
        {
            GetCortexProcessIDInvoker command = new GetCortexProcessIDInvoker();
            command.SetContainer(Container);
            var result = new Output<int>();
            command.SetProcessID(result);
            context.InvokeAsync(GetCortexProcessIDInvoker.Name,command._args).Wait();
            return result.Get();
        }
        public static GetCortexProcessIDInvoker Create()
        {
            return new GetCortexProcessIDInvoker();
        }
        public static string Name = "GetCortexProcessID";
        private ArgumentDictionary _args = new ArgumentDictionary();
        
        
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
}
