using System.CodeDom.Compiler;
using System.Collections.Generic;


namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Get current status of the running solution
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetExecutionStatusInvoker   
    {
        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            context.InvokeAsync("GetExecutionStatus", _args).Wait();
        }

        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            return context.InvokeAsync("GetExecutionStatus", _args);
        }

        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public static Melmedex.Core.Commands.Output<Dictionary<System.String, System.String>> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var e = new GetExecutionStatusInvoker();
            e.SetContainer(Container);
            Melmedex.Core.Commands.Output<Dictionary<System.String, System.String>> out0 = new Melmedex.Core.Commands.Output<Dictionary<System.String, System.String>>();
            e.SetStatus(out0);
            context.InvokeAsync(Name, e._args);
            return out0;
        }

        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public static Dictionary<System.String, System.String> InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var e = new GetExecutionStatusInvoker();
            e.SetContainer(Container);
            Melmedex.Core.Commands.Output<Dictionary<System.String, System.String>> out0 = new Melmedex.Core.Commands.Output<Dictionary<System.String, System.String>>();
            e.SetStatus(out0);
            context.InvokeAsync(Name, e._args).Wait();
            return out0.Get();
        }

        public static GetExecutionStatusInvoker Create()
        {
	        return new GetExecutionStatusInvoker();
        }

        public GetExecutionStatusInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
	        _args["Container"] = Container;
            return this;
        }

        public GetExecutionStatusInvoker SetStatus(Melmedex.Core.Commands.Output<Dictionary<System.String, System.String>> Status)
        {
	        _args["Status"] = Status;
            return this;
        }

        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
        public static string Name = "GetExecutionStatus";
    }

}
