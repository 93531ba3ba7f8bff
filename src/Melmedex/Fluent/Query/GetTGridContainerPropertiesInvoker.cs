namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetTGridContainerPropertiesInvoker
    {
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            GetTGridContainerPropertiesInvoker invoker = new GetTGridContainerPropertiesInvoker();
            return context.InvokeAsync(Name, invoker._args);
        }

        public static void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            GetTGridContainerPropertiesInvoker invoker = new GetTGridContainerPropertiesInvoker();
            context.InvokeAsync(Name, invoker._args).Wait();
        }

        public static GetTGridContainerPropertiesInvoker Create()
        {
            return new GetTGridContainerPropertiesInvoker();
        }

        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
        public static string Name = "GetTGridContainerProperties";
    }
}
