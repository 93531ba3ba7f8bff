namespace Melmedex.Fluent.Query
{
    [global::System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class UpdateAppTitleInvoker
    {
        public static global::Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(global::Melmedex.Core.Commands.IQueryContext context, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string SystemID, string SystemName)
        {
            var invoker = new UpdateAppTitleInvoker();
            invoker.SetSetupContainer(SetupContainer);
            invoker.SetSystemID(SystemID);
            invoker.SetSystemName(SystemName);

            return context.InvokeAsync(Name, invoker._args);
        }

        public static void InvokeAndWait(global::Melmedex.Core.Commands.IQueryContext context, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer, string SystemID, string SystemName)
        {
            var invoker = new UpdateAppTitleInvoker();
            invoker.SetSetupContainer(SetupContainer);
            invoker.SetSystemID(SystemID);
            invoker.SetSystemName(SystemName);

            context.InvokeAsync(Name, invoker._args).Wait();
        }

        public static UpdateAppTitleInvoker Create()
        {
            return new UpdateAppTitleInvoker();
        }

        public UpdateAppTitleInvoker SetSetupContainer(global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference SetupContainer)
        {
            _args["SetupContainer"] = SetupContainer;
            return this;
        }

        public UpdateAppTitleInvoker SetSystemID(string SystemID)
        {
            _args["SystemID"] = SystemID;
            return this;
        }

        public UpdateAppTitleInvoker SetSystemName(string SystemName)
        {
            _args["SystemName"] = SystemName;
            return this;
        }

        public void InvokeAndWait(global::Melmedex.Core.Commands.IQueryContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public global::Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(global::Melmedex.Core.Commands.IQueryContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

        private global::Melmedex.Core.Commands.ArgumentDictionary _args = new global::Melmedex.Core.Commands.ArgumentDictionary();

        public static string Name = "UpdateAppTitle"; 
	}
}
