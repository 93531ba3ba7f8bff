namespace Melmedex.Fluent.Testing
{
    [global::System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class TestUpdateFluentPostSourcesCommandInvoker
    {
        public static global::Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, object SourceContainers)
        {
            var invoker = new TestUpdateFluentPostSourcesCommandInvoker();
            invoker.SetContainer(Container);
            invoker.SetSourceContainers(SourceContainers);

            return ((global::Melmedex.Core.Commands.IQueryContext)context).InvokeAsync(Name, invoker._args);
        }

        public static void InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, object SourceContainers)
        {
            var invoker = new TestUpdateFluentPostSourcesCommandInvoker();
            invoker.SetContainer(Container);
            invoker.SetSourceContainers(SourceContainers);

            ((global::Melmedex.Core.Commands.IQueryContext)context).InvokeAsync(Name, invoker._args).Wait();
        }

        public static TestUpdateFluentPostSourcesCommandInvoker Create()
        {
            return new TestUpdateFluentPostSourcesCommandInvoker();
        }

        public TestUpdateFluentPostSourcesCommandInvoker SetContainer(global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }

        public TestUpdateFluentPostSourcesCommandInvoker SetSourceContainers(object SourceContainers)
        {
            _args["SourceContainers"] = SourceContainers;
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

        public static string Name = "TestUpdateFluentPostSourcesCommand"; 
	}
}
