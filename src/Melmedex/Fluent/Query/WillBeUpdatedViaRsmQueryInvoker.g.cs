namespace Melmedex.Fluent.Query
{
    [global::System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class WillBeUpdatedViaRsmQueryInvoker
    {
        public static global::Melmedex.Core.Commands.Output<bool> InvokeAsync(global::Melmedex.Core.Commands.IQueryContext context, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, bool CheckingForSystemCoupling, global::Melmedex.Core.Commands.Output<string> RsmQueue)
        {
            var invoker = new WillBeUpdatedViaRsmQueryInvoker();
            invoker.SetContainer(Container);
            invoker.SetCheckingForSystemCoupling(CheckingForSystemCoupling);
            invoker.SetRsmQueue(RsmQueue);

            var output_WillBeUpdatedViaRsm = new global::Melmedex.Core.Commands.Output<bool>();
            invoker.SetWillBeUpdatedViaRsm(output_WillBeUpdatedViaRsm);
            context.InvokeAsync(Name, invoker._args);

            return output_WillBeUpdatedViaRsm;
        }

        public static bool InvokeAndWait(global::Melmedex.Core.Commands.IQueryContext context, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, bool CheckingForSystemCoupling, global::Melmedex.Core.Commands.Output<string> RsmQueue)
        {
            var invoker = new WillBeUpdatedViaRsmQueryInvoker();
            invoker.SetContainer(Container);
            invoker.SetCheckingForSystemCoupling(CheckingForSystemCoupling);
            invoker.SetRsmQueue(RsmQueue);

            var output_WillBeUpdatedViaRsm = new global::Melmedex.Core.Commands.Output<bool>();
            invoker.SetWillBeUpdatedViaRsm(output_WillBeUpdatedViaRsm);
            context.InvokeAsync(Name, invoker._args).Wait();

            return output_WillBeUpdatedViaRsm.Get();
        }

        public static WillBeUpdatedViaRsmQueryInvoker Create()
        {
            return new WillBeUpdatedViaRsmQueryInvoker();
        }

        public WillBeUpdatedViaRsmQueryInvoker SetContainer(global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public WillBeUpdatedViaRsmQueryInvoker SetCheckingForSystemCoupling(bool CheckingForSystemCoupling)
        {
            _args["CheckingForSystemCoupling"] = CheckingForSystemCoupling;
            return this;
        }

        public WillBeUpdatedViaRsmQueryInvoker SetRsmQueue(global::Melmedex.Core.Commands.Output<string> RsmQueue)
        {
            _args["RsmQueue"] = RsmQueue;
            return this;
        }

        public WillBeUpdatedViaRsmQueryInvoker SetWillBeUpdatedViaRsm(global::Melmedex.Core.Commands.Output<bool> WillBeUpdatedViaRsm)
        {
            _args["WillBeUpdatedViaRsm"] = WillBeUpdatedViaRsm;
            return this;
        }

        public void InvokeAndWait(global::Melmedex.Core.Commands.IQueryContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public global::Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(global::Melmedex.Core.Commands.IQueryContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

        private global::Melmedex.Core.Commands.ArgumentDictionary _args = new global::Melmedex.Core.Commands.ArgumentDictionary();

        public static string Name = "WillBeUpdatedViaRsmQuery"; 
	}
}
