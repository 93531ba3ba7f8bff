namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class IsParameterOutOfDateInvoker
    {
        public static Melmedex.Core.Commands.Output<bool> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            IsParameterOutOfDateInvoker invoker = new IsParameterOutOfDateInvoker();
            invoker.SetContainer(Container);
            Melmedex.Core.Commands.Output<bool> _output = new Melmedex.Core.Commands.Output<bool>();
            invoker.SetIsOutOfDate(_output);
            context.InvokeAsync(Name, invoker._args);
            return _output;
        }

        public static bool InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            IsParameterOutOfDateInvoker invoker = new IsParameterOutOfDateInvoker();
            invoker.SetContainer(Container);
            Melmedex.Core.Commands.Output<bool> _output = new Melmedex.Core.Commands.Output<bool>();
            invoker.SetIsOutOfDate(_output);
            context.InvokeAsync(Name, invoker._args).Wait();
            return _output.Get();
        }

        public static IsParameterOutOfDateInvoker Create()
        {
            return new IsParameterOutOfDateInvoker();
        }

        public IsParameterOutOfDateInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public IsParameterOutOfDateInvoker SetIsOutOfDate(Melmedex.Core.Commands.Output<bool> IsOutOfDate)
        {
            _args["IsOutOfDate"] = IsOutOfDate;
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
        public static string Name = "IsParameterOutOfDate";
    }
}
