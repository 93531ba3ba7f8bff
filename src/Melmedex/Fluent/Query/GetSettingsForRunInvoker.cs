using System.CodeDom.Compiler;
using System.Collections.Generic;


namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Get settings control parameters for a Fluent simulation run
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetSettingsForRunInvoker   
    {
        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            context.InvokeAsync("GetSettingsForRun", _args).Wait();
        }

        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            return context.InvokeAsync("GetSettingsForRun", _args);
        }

        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public static Melmedex.Core.Commands.Output<Dictionary<System.String, object>> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, System.Object EditMode)
        {
            var e = new GetSettingsForRunInvoker();
            e.SetContainer(Container);
            e.SetEditMode(EditMode);
            Melmedex.Core.Commands.Output<Dictionary<System.String, object>> out0 = new Melmedex.Core.Commands.Output<Dictionary<System.String, object>>();
            e.SetSettings(out0);
            context.InvokeAsync(Name, e._args);
            return out0;
        }

        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public static Dictionary<System.String, object> InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, System.Object EditMode)
        {
            var e = new GetSettingsForRunInvoker();
            e.SetContainer(Container);
            e.SetEditMode(EditMode);
            Melmedex.Core.Commands.Output<Dictionary<System.String, object>> out0 = new Melmedex.Core.Commands.Output<Dictionary<System.String, object>>();
            e.SetSettings(out0);
            context.InvokeAsync(Name, e._args).Wait();
            return out0.Get();
        }

        public static GetSettingsForRunInvoker Create()
        {
	        return new GetSettingsForRunInvoker();
        }

        public GetSettingsForRunInvoker SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
	        _args["Container"] = Container;
            return this;
        }

        public GetSettingsForRunInvoker SetEditMode(object EditMode)
        {
	        _args["EditMode"] = EditMode;
            return this;
        }

        public GetSettingsForRunInvoker SetSettings(Melmedex.Core.Commands.Output<Dictionary<System.String, object>> Settings)
        {
	        _args["Settings"] = Settings;
            return this;
        }

        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
        public static string Name = "GetSettingsForRun";
    }

}
