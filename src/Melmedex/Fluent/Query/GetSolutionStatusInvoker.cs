namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetSolutionStatusInvoker
    {
        public static Melmedex.Core.Commands.Output<Melmedex.ProjectSchematic.Queries.ComponentState> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, object DefaultState)
        {
            GetSolutionStatusInvoker invoker = new GetSolutionStatusInvoker();
            invoker.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.ProjectSchematic.Queries.ComponentState> _output = new Melmedex.Core.Commands.Output<Melmedex.ProjectSchematic.Queries.ComponentState>();
            invoker.SetState(_output);
            invoker.SetDefaultState(DefaultState);
            context.InvokeAsync(Name, invoker._args);
            return _output;
        }

        public static Melmedex.ProjectSchematic.Queries.ComponentState InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, object DefaultState)
        {
            GetSolutionStatusInvoker invoker = new GetSolutionStatusInvoker();
            invoker.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.ProjectSchematic.Queries.ComponentState> _output = new Melmedex.Core.Commands.Output<Melmedex.ProjectSchematic.Queries.ComponentState>();
            invoker.SetState(_output);
            invoker.SetDefaultState(DefaultState);
            context.InvokeAsync(Name, invoker._args).Wait();
            return _output.Get();
        }

        public static GetSolutionStatusInvoker Create()
        {
            return new GetSolutionStatusInvoker();
        }

        public GetSolutionStatusInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public GetSolutionStatusInvoker SetState(object State)
        {
            _args["State"] = State;
            return this;
        }

        public GetSolutionStatusInvoker SetDefaultState(object DefaultState)
        {
            _args["DefaultState"] = DefaultState;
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
        public static string Name = "GetSolutionStatus";
    }
}
