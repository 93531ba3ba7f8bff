using System.CodeDom.Compiler;


namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Return the containing V&amp;V setup container given a solution container
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetSetupContainerInvoker   
    {
        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            context.InvokeAsync("GetSetupContainer", _args).Wait();
        }

        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            return context.InvokeAsync("GetSetupContainer", _args);
        }

        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public static Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
            var e = new GetSetupContainerInvoker();
            e.SetSolutionContainer(SolutionContainer);
            Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> out0 = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            e.SetSetupContainer(out0);
            context.InvokeAsync(Name, e._args);
            return out0;
        }

        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public static Melmedex.Core.DataModel.ProjectSystem.DataContainerReference InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
            var e = new GetSetupContainerInvoker();
            e.SetSolutionContainer(SolutionContainer);
            Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> out0 = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            e.SetSetupContainer(out0);
            context.InvokeAsync(Name, e._args).Wait();
            return out0.Get();
        }

        public static GetSetupContainerInvoker Create()
        {
	        return new GetSetupContainerInvoker();
        }

        public GetSetupContainerInvoker SetSolutionContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SolutionContainer)
        {
	        _args["SolutionContainer"] = SolutionContainer;
            return this;
        }

        public GetSetupContainerInvoker SetSetupContainer(Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> SetupContainer)
        {
	        _args["SetupContainer"] = SetupContainer;
            return this;
        }

        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
        public static string Name = "GetSetupContainer";
    }

}
