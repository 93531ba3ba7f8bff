using System.CodeDom.Compiler;


namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Get the properties of the setup container
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetSetupContainerPropertiesInvoker   
    {
        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            var e = new GetSetupContainerPropertiesInvoker();
            return context.InvokeAsync(Name, e._args);
        }

        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public static void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            var e = new GetSetupContainerPropertiesInvoker();
            context.InvokeAsync(Name, e._args).Wait();
        }

        public static GetSetupContainerPropertiesInvoker Create()
        {
	        return new GetSetupContainerPropertiesInvoker();
        }

        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
        public static string Name = "GetSetupContainerProperties";
    }

}
