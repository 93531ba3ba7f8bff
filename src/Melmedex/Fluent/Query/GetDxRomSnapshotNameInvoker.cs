using System.CodeDom.Compiler;


namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Get names of DX-ROM snapshots
    /// </summary>
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class GetDxRomSnapshotNameInvoker   
    {
        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            context.InvokeAsync("GetDxRomSnapshotName", _args).Wait();
        }

        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            return context.InvokeAsync("GetDxRomSnapshotName", _args);
        }

        /// <summary>
        /// Invoke query asynchronously
        /// </summary>
        public static Melmedex.Core.Commands.Output<System.String> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference DataContainer)
        {
            var e = new GetDxRomSnapshotNameInvoker();
            e.SetDataContainer(DataContainer);
            Melmedex.Core.Commands.Output<System.String> out0 = new Melmedex.Core.Commands.Output<System.String>();
            e.SetValue(out0);
            context.InvokeAsync(Name, e._args);
            return out0;
        }

        /// <summary>
        /// Invoke query synchronously
        /// </summary>
        public static System.String InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference DataContainer)
        {
            var e = new GetDxRomSnapshotNameInvoker();
            e.SetDataContainer(DataContainer);
            Melmedex.Core.Commands.Output<System.String> out0 = new Melmedex.Core.Commands.Output<System.String>();
            e.SetValue(out0);
            context.InvokeAsync(Name, e._args).Wait();
            return out0.Get();
        }

        public static GetDxRomSnapshotNameInvoker Create()
        {
	        return new GetDxRomSnapshotNameInvoker();
        }

        public GetDxRomSnapshotNameInvoker SetDataContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference DataContainer)
        {
	        _args["DataContainer"] = DataContainer;
            return this;
        }

        public GetDxRomSnapshotNameInvoker SetValue(Melmedex.Core.Commands.Output<System.String> Value)
        {
	        _args["Value"] = Value;
            return this;
        }

        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
        public static string Name = "GetDxRomSnapshotName";
    }

}
