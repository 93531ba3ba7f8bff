namespace Melmedex.Fluent.Testing
{
    [global::System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class TestUpdateFluentPostCommandInvoker
    {
        public static global::Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var invoker = new TestUpdateFluentPostCommandInvoker();
            invoker.SetContainer(Container);

            return ((global::Melmedex.Core.Commands.IQueryContext)context).InvokeAsync(Name, invoker._args);
        }

        public static void InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var invoker = new TestUpdateFluentPostCommandInvoker();
            invoker.SetContainer(Container);

            ((global::Melmedex.Core.Commands.IQueryContext)context).InvokeAsync(Name, invoker._args).Wait();
        }

        public static TestUpdateFluentPostCommandInvoker Create()
        {
            return new TestUpdateFluentPostCommandInvoker();
        }

        public TestUpdateFluentPostCommandInvoker SetContainer(global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public void InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context)
        {
            ((global::Melmedex.Core.Commands.IQueryContext)context).InvokeAsync(Name, _args).Wait();
        }

        public global::Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context)
        {
            return ((global::Melmedex.Core.Commands.IQueryContext)context).InvokeAsync(Name, _args);
        }

        private global::Melmedex.Core.Commands.ArgumentDictionary _args = new global::Melmedex.Core.Commands.ArgumentDictionary();

        public static string Name = "TestUpdateFluentPostCommand"; 
	}
}
