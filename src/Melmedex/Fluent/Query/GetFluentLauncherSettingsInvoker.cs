using System.CodeDom.Compiler;


namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Get the Fluent launcher settings for the launcher settings view
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetFluentLauncherSettingsInvoker   
    {
        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            context.InvokeAsync("GetFluentLauncherSettings", _args).Wait();
        }

        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            return context.InvokeAsync("GetFluentLauncherSettings", _args);
        }

        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public static Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var e = new GetFluentLauncherSettingsInvoker();
            e.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> out0 = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
            e.SetLauncherSettings(out0);
            context.InvokeAsync(Name, e._args);
            return out0;
        }

        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public static Melmedex.Core.DataModel.DataReference InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var e = new GetFluentLauncherSettingsInvoker();
            e.SetContainer(Container);
            Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> out0 = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
            e.SetLauncherSettings(out0);
            context.InvokeAsync(Name, e._args).Wait();
            return out0.Get();
        }

        public static GetFluentLauncherSettingsInvoker Create()
        {
	        return new GetFluentLauncherSettingsInvoker();
        }

        public GetFluentLauncherSettingsInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
	        _args["Container"] = Container;
            return this;
        }

        public GetFluentLauncherSettingsInvoker SetLauncherSettings(Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> LauncherSettings)
        {
	        _args["LauncherSettings"] = LauncherSettings;
            return this;
        }

        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
        public static string Name = "GetFluentLauncherSettings";
    }

}
