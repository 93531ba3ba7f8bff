using System.CodeDom.Compiler;
using System.Collections.Generic;


namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Get list of current Fluent sessions launched via Workbench
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetOpenFluentSessionsInvoker   
    {
        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public static Melmedex.Core.Commands.Output<Dictionary<System.String, Dictionary<System.String, System.String>>> InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            var e = new GetOpenFluentSessionsInvoker();
            Melmedex.Core.Commands.Output<Dictionary<System.String, Dictionary<System.String, System.String>>> out0 = new Melmedex.Core.Commands.Output<Dictionary<System.String, Dictionary<System.String, System.String>>>();
            e.SetSessionDetails(out0);
            context.InvokeAsync(Name, e._args);
            return out0;
        }

        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public static Dictionary<System.String, Dictionary<System.String, System.String>> InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            var e = new GetOpenFluentSessionsInvoker();
            Melmedex.Core.Commands.Output<Dictionary<System.String, Dictionary<System.String, System.String>>> out0 = new Melmedex.Core.Commands.Output<Dictionary<System.String, Dictionary<System.String, System.String>>>();
            e.SetSessionDetails(out0);
            context.InvokeAsync(Name, e._args).Wait();
            return out0.Get();
        }

        public static GetOpenFluentSessionsInvoker Create()
        {
	        return new GetOpenFluentSessionsInvoker();
        }

        public GetOpenFluentSessionsInvoker SetSessionDetails(Melmedex.Core.Commands.Output<Dictionary<System.String, Dictionary<System.String, System.String>>> SessionDetails)
        {
	        _args["SessionDetails"] = SessionDetails;
            return this;
        }

        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
        public static string Name = "GetOpenFluentSessions";
    }

}
