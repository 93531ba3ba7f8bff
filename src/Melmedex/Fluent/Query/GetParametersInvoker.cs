using System.CodeDom.Compiler;
using System.Collections.Generic;


namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Get Fluent parameters for a solution
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetParametersInvoker   
    {
        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            context.InvokeAsync("GetParameters", _args).Wait();
        }

        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            return context.InvokeAsync("GetParameters", _args);
        }

        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public static Melmedex.Core.Commands.Output<Dictionary<System.String, Melmedex.Core.DataModel.DataReference>> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var e = new GetParametersInvoker();
            e.SetContainer(Container);
            Melmedex.Core.Commands.Output<Dictionary<System.String, Melmedex.Core.DataModel.DataReference>> out0 = new Melmedex.Core.Commands.Output<Dictionary<System.String, Melmedex.Core.DataModel.DataReference>>();
            e.SetParameters(out0);
            context.InvokeAsync(Name, e._args);
            return out0;
        }

        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public static Dictionary<System.String, Melmedex.Core.DataModel.DataReference> InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var e = new GetParametersInvoker();
            e.SetContainer(Container);
            Melmedex.Core.Commands.Output<Dictionary<System.String, Melmedex.Core.DataModel.DataReference>> out0 = new Melmedex.Core.Commands.Output<Dictionary<System.String, Melmedex.Core.DataModel.DataReference>>();
            e.SetParameters(out0);
            context.InvokeAsync(Name, e._args).Wait();
            return out0.Get();
        }

        public static GetParametersInvoker Create()
        {
	        return new GetParametersInvoker();
        }

        public GetParametersInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
	        _args["Container"] = Container;
            return this;
        }

        public GetParametersInvoker SetParameters(Melmedex.Core.Commands.Output<Dictionary<System.String, Melmedex.Core.DataModel.DataReference>> Parameters)
        {
	        _args["Parameters"] = Parameters;
            return this;
        }

        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
        public static string Name = "GetParameters";
    }

}
