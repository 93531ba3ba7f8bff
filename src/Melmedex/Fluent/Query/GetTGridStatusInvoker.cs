namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetTGridStatusInvoker
    {
        public static Melmedex.Core.Commands.Output<Melmedex.ProjectSchematic.Queries.ComponentState> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            GetTGridStatusInvoker invoker = new GetTGridStatusInvoker();
            invoker.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.ProjectSchematic.Queries.ComponentState> _output = new Melmedex.Core.Commands.Output<Melmedex.ProjectSchematic.Queries.ComponentState>();
            invoker.SetState(_output);
            context.InvokeAsync(Name, invoker._args);
            return _output;
        }

        public static Melmedex.ProjectSchematic.Queries.ComponentState InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            GetTGridStatusInvoker invoker = new GetTGridStatusInvoker();
            invoker.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.ProjectSchematic.Queries.ComponentState> _output = new Melmedex.Core.Commands.Output<Melmedex.ProjectSchematic.Queries.ComponentState>();
            invoker.SetState(_output);
            context.InvokeAsync(Name, invoker._args).Wait();
            return _output.Get();
        }

        public static GetTGridStatusInvoker Create()
        {
            return new GetTGridStatusInvoker();
        }

        public GetTGridStatusInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public GetTGridStatusInvoker SetState(object State)
        {
            _args["State"] = State;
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
        public static string Name = "GetTGridStatus";
    }
}
