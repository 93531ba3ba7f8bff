namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class IsUseSetupSettingsInvoker
    {
        public static Melmedex.Core.Commands.Output<bool> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            IsUseSetupSettingsInvoker invoker = new IsUseSetupSettingsInvoker();
            invoker.SetContainer(Container);
            Melmedex.Core.Commands.Output<bool> _output = new Melmedex.Core.Commands.Output<bool>();
            invoker.SetResult(_output);
            context.InvokeAsync(Name, invoker._args);
            return _output;
        }

        public static bool InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            IsUseSetupSettingsInvoker invoker = new IsUseSetupSettingsInvoker();
            invoker.SetContainer(Container);
            Melmedex.Core.Commands.Output<bool> _output = new Melmedex.Core.Commands.Output<bool>();
            invoker.SetResult(_output);
            context.InvokeAsync(Name, invoker._args).Wait();
            return _output.Get();
        }

        public static IsUseSetupSettingsInvoker Create()
        {
            return new IsUseSetupSettingsInvoker();
        }

        public IsUseSetupSettingsInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public IsUseSetupSettingsInvoker SetResult(object Result)
        {
            _args["Result"] = Result;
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
        public static string Name = "IsUseSetupSettings";
    }
}
