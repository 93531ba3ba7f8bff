using System.CodeDom.Compiler;


namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Get names of DX-ROM fields (Wall and Volume)
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetDxRomFieldsNamesInvoker   
    {
        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public static Melmedex.Core.Commands.Output<System.String> InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            var e = new GetDxRomFieldsNamesInvoker();
            Melmedex.Core.Commands.Output<System.String> out0 = new Melmedex.Core.Commands.Output<System.String>();
            e.SetFieldNames(out0);
            context.InvokeAsync(Name, e._args);
            return out0;
        }

        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public static System.String InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            var e = new GetDxRomFieldsNamesInvoker();
            Melmedex.Core.Commands.Output<System.String> out0 = new Melmedex.Core.Commands.Output<System.String>();
            e.SetFieldNames(out0);
            context.InvokeAsync(Name, e._args).Wait();
            return out0.Get();
        }

        public static GetDxRomFieldsNamesInvoker Create()
        {
	        return new GetDxRomFieldsNamesInvoker();
        }

        public GetDxRomFieldsNamesInvoker SetFieldNames(Melmedex.Core.Commands.Output<System.String> FieldNames)
        {
	        _args["FieldNames"] = FieldNames;
            return this;
        }

        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
        public static string Name = "GetDxRomFieldsNames";
    }

}
