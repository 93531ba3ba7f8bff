using System.CodeDom.Compiler;


namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Get names of DX-ROM Zones
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetDxRomZoneNamesInvoker   
    {
        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public static Melmedex.Core.Commands.Output<System.String> InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            var e = new GetDxRomZoneNamesInvoker();
            Melmedex.Core.Commands.Output<System.String> out0 = new Melmedex.Core.Commands.Output<System.String>();
            e.SetZoneNames(out0);
            context.InvokeAsync(Name, e._args);
            return out0;
        }

        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public static System.String InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            var e = new GetDxRomZoneNamesInvoker();
            Melmedex.Core.Commands.Output<System.String> out0 = new Melmedex.Core.Commands.Output<System.String>();
            e.SetZoneNames(out0);
            context.InvokeAsync(Name, e._args).Wait();
            return out0.Get();
        }

        public static GetDxRomZoneNamesInvoker Create()
        {
	        return new GetDxRomZoneNamesInvoker();
        }

        public GetDxRomZoneNamesInvoker SetZoneNames(Melmedex.Core.Commands.Output<System.String> ZoneNames)
        {
	        _args["ZoneNames"] = ZoneNames;
            return this;
        }

        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
        public static string Name = "GetDxRomZoneNames";
    }

}
