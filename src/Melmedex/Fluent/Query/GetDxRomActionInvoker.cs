using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetDxRomActionInvoker
    {
        public static Output<string> InvokeAsync(IQueryContext context, DataContainerReference DataContainer)
        {
            GetDxRomActionInvoker command = new GetDxRomActionInvoker();
            command.SetDataContainer(DataContainer);
            var result = new Output<string>();
            command.SetValue(result);
            context.InvokeAsync(GetDxRomActionInvoker.Name,command._args);
            return result;
        }
        public static string InvokeAndWait(IQueryContext context, DataContainerReference DataContainer)
        {
            GetDxRomActionInvoker command = new GetDxRomActionInvoker();
            command.SetDataContainer(DataContainer);
            var result = new Output<string>();
            command.SetValue(result);
            context.InvokeAsync(GetDxRomActionInvoker.Name,command._args).Wait();
            return result.Get();
        }
        public static GetDxRomActionInvoker Create()
        {
            return new GetDxRomActionInvoker();
        }
        public static string Name = "GetDxRomAction";
        private ArgumentDictionary _args = new ArgumentDictionary();
        
        
        public GetDxRomActionInvoker SetDataContainer(DataContainerReference DataContainer)
        {
            _args["DataContainer"] = DataContainer;
            return this;
        }
        public GetDxRomActionInvoker SetValue(Output<string> Value)
        {
            _args["Value"] = Value;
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
