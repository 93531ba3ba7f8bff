namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetSolutionContainerInvoker
    {
        public static Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer)
        {
            GetSolutionContainerInvoker invoker = new GetSolutionContainerInvoker();
            invoker.SetSetupContainer(SetupContainer);
            Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> _output = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            invoker.SetSolutionContainer(_output);
            context.InvokeAsync(Name, invoker._args);
            return _output;
        }

        public static Melmedex.Core.DataModel.ProjectSystem.DataContainerReference InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer)
        {
            GetSolutionContainerInvoker invoker = new GetSolutionContainerInvoker();
            invoker.SetSetupContainer(SetupContainer);
            Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> _output = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            invoker.SetSolutionContainer(_output);
            context.InvokeAsync(Name, invoker._args).Wait();
            return _output.Get();
        }

        public static GetSolutionContainerInvoker Create()
        {
            return new GetSolutionContainerInvoker();
        }

        public GetSolutionContainerInvoker SetSetupContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer)
        {
            _args["SetupContainer"] = SetupContainer;
            return this;
        }

        public GetSolutionContainerInvoker SetSolutionContainer(Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> SolutionContainer)
        {
            _args["SolutionContainer"] = SolutionContainer;
            return this;
        }

        public void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
        public static string Name = "GetSolutionContainer";
    }
}
