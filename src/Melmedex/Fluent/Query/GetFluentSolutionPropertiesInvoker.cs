using System.CodeDom.Compiler;


namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Get the properties to use for editing the Fluent solution container in task list
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetFluentSolutionPropertiesInvoker   
    {
        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            context.InvokeAsync("GetFluentSolutionProperties", _args).Wait();
        }

        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            return context.InvokeAsync("GetFluentSolutionProperties", _args);
        }

        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public static Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var e = new GetFluentSolutionPropertiesInvoker();
            e.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> out0 = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
            e.SetSolutionProperties(out0);
            context.InvokeAsync(Name, e._args);
            return out0;
        }

        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public static Melmedex.Core.DataModel.DataReference InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var e = new GetFluentSolutionPropertiesInvoker();
            e.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> out0 = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
            e.SetSolutionProperties(out0);
            context.InvokeAsync(Name, e._args).Wait();
            return out0.Get();
        }

        public static GetFluentSolutionPropertiesInvoker Create()
        {
	        return new GetFluentSolutionPropertiesInvoker();
        }

        public GetFluentSolutionPropertiesInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
	        _args["Container"] = Container;
            return this;
        }

        public GetFluentSolutionPropertiesInvoker SetSolutionProperties(Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> SolutionProperties)
        {
	        _args["SolutionProperties"] = SolutionProperties;
            return this;
        }

        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
        public static string Name = "GetFluentSolutionProperties";
    }

}
