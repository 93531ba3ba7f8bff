using System.CodeDom.Compiler;


namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Get the environment variable for Fluent Launch to be used for design point evaluation during RSM updates
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetEnvironmentVariablesForRsmDpUpdateInvoker   
    {
        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            context.InvokeAsync("GetEnvironmentVariablesForRsmDpUpdate", _args).Wait();
        }

        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            return context.InvokeAsync("GetEnvironmentVariablesForRsmDpUpdate", _args);
        }

        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public static Melmedex.Core.Commands.Output<System.Collections.ObjectModel.ReadOnlyCollection<System.String>> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var e = new GetEnvironmentVariablesForRsmDpUpdateInvoker();
            e.SetContainer(Container);
            Melmedex.Core.Commands.Output<System.Collections.ObjectModel.ReadOnlyCollection<System.String>> out0 = new Melmedex.Core.Commands.Output<System.Collections.ObjectModel.ReadOnlyCollection<System.String>>();
            e.SetEnvironment(out0);
            context.InvokeAsync(Name, e._args);
            return out0;
        }

        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public static System.Collections.ObjectModel.ReadOnlyCollection<System.String> InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var e = new GetEnvironmentVariablesForRsmDpUpdateInvoker();
            e.SetContainer(Container);
            Melmedex.Core.Commands.Output<System.Collections.ObjectModel.ReadOnlyCollection<System.String>> out0 = new Melmedex.Core.Commands.Output<System.Collections.ObjectModel.ReadOnlyCollection<System.String>>();
            e.SetEnvironment(out0);
            context.InvokeAsync(Name, e._args).Wait();
            return out0.Get();
        }

        public static GetEnvironmentVariablesForRsmDpUpdateInvoker Create()
        {
	        return new GetEnvironmentVariablesForRsmDpUpdateInvoker();
        }

        public GetEnvironmentVariablesForRsmDpUpdateInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
	        _args["Container"] = Container;
            return this;
        }

        public GetEnvironmentVariablesForRsmDpUpdateInvoker SetEnvironment(object Environment)
        {
	        _args["Environment"] = Environment;
            return this;
        }

        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
        public static string Name = "GetEnvironmentVariablesForRsmDpUpdate";
    }

}
