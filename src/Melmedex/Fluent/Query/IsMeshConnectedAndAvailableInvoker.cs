namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class IsMeshConnectedAndAvailableInvoker
    {
        public static Melmedex.Core.Commands.Output<bool> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            IsMeshConnectedAndAvailableInvoker invoker = new IsMeshConnectedAndAvailableInvoker();
            invoker.SetContainer(Container);
            Melmedex.Core.Commands.Output<bool> _output = new Melmedex.Core.Commands.Output<bool>();
            invoker.SetIsMeshAvailable(_output);
            context.InvokeAsync(Name, invoker._args);
            return _output;
        }

        public static bool InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            IsMeshConnectedAndAvailableInvoker invoker = new IsMeshConnectedAndAvailableInvoker();
            invoker.SetContainer(Container);
            Melmedex.Core.Commands.Output<bool> _output = new Melmedex.Core.Commands.Output<bool>();
            invoker.SetIsMeshAvailable(_output);
            context.InvokeAsync(Name, invoker._args).Wait();
            return _output.Get();
        }

        public static IsMeshConnectedAndAvailableInvoker Create()
        {
            return new IsMeshConnectedAndAvailableInvoker();
        }

        public IsMeshConnectedAndAvailableInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public IsMeshConnectedAndAvailableInvoker SetIsMeshAvailable(Melmedex.Core.Commands.Output<bool> IsMeshAvailable)
        {
            _args["IsMeshAvailable"] = IsMeshAvailable;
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
        public static string Name = "IsMeshConnectedAndAvailable";
    }
}
