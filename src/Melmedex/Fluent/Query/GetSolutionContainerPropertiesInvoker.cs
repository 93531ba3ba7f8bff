namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetSolutionContainerPropertiesInvoker
    {
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            GetSolutionContainerPropertiesInvoker invoker = new GetSolutionContainerPropertiesInvoker();
            return context.InvokeAsync(Name, invoker._args);
        }

        public static void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            GetSolutionContainerPropertiesInvoker invoker = new GetSolutionContainerPropertiesInvoker();
            context.InvokeAsync(Name, invoker._args).Wait();
        }

        public static GetSolutionContainerPropertiesInvoker Create()
        {
            return new GetSolutionContainerPropertiesInvoker();
        }

        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
        public static string Name = "GetSolutionContainerProperties";
    }
}
