using System.CodeDom.Compiler;


namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Get setup information
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetSetupInfoInvoker   
    {
        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            context.InvokeAsync("GetSetupInfo", _args).Wait();
        }

        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            return context.InvokeAsync("GetSetupInfo", _args);
        }

        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public static Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var e = new GetSetupInfoInvoker();
            e.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> out0 = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData>();
            e.SetSetupInfo(out0);
            context.InvokeAsync(Name, e._args);
            return out0;
        }

        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public static Melmedex.Fluent.Data.SetupInfoData InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var e = new GetSetupInfoInvoker();
            e.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData> out0 = new Melmedex.Core.Commands.Output<Melmedex.Fluent.Data.SetupInfoData>();
            e.SetSetupInfo(out0);
            context.InvokeAsync(Name, e._args).Wait();
            return out0.Get();
        }

        public static GetSetupInfoInvoker Create()
        {
	        return new GetSetupInfoInvoker();
        }

        public GetSetupInfoInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
	        _args["Container"] = Container;
            return this;
        }

        public GetSetupInfoInvoker SetSetupInfo(object SetupInfo)
        {
	        _args["SetupInfo"] = SetupInfo;
            return this;
        }

        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
        public static string Name = "GetSetupInfo";
    }

}
