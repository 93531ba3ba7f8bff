namespace Melmedex.Fluent.Testing
{
    [global::System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class TestCreateFluentPostContainerInvoker
    {
        public static global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> InvokeAsync(global::Melmedex.Core.Commands.IProtectedContext context, string Name)
        {
            var invoker = new TestCreateFluentPostContainerInvoker();
            invoker.SetName(Name);

            var output_CreatedContainer = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            invoker.SetCreatedContainer(output_CreatedContainer);
            ((global::Melmedex.Core.Commands.IQueryContext)context).InvokeAsync(TestCreateFluentPostContainerInvoker.Name, invoker._args);

            return output_CreatedContainer;
        }

        public static global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference InvokeAndWait(global::Melmedex.Core.Commands.IProtectedContext context, string Name)
        {
            var invoker = new TestCreateFluentPostContainerInvoker();
            invoker.SetName(Name);

            var output_CreatedContainer = new global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference>();
            invoker.SetCreatedContainer(output_CreatedContainer);
            ((global::Melmedex.Core.Commands.IQueryContext)context).InvokeAsync(TestCreateFluentPostContainerInvoker.Name, invoker._args).Wait();

            return output_CreatedContainer.Get();
        }

        public static TestCreateFluentPostContainerInvoker Create()
        {
            return new TestCreateFluentPostContainerInvoker();
        }

        public TestCreateFluentPostContainerInvoker SetName(string Name)
        {
            _args["Name"] = Name;
            return this;
        }

        public TestCreateFluentPostContainerInvoker SetCreatedContainer(global::Melmedex.Core.Commands.Output<global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> CreatedContainer)
        {
            _args["CreatedContainer"] = CreatedContainer;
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

        public static string Name = "TestCreateFluentPostContainer"; 
	}
}
