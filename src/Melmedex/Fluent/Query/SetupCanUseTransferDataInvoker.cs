using System.Collections.Generic;


namespace Melmedex.Fluent.Query
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class SetupCanUseTransferDataInvoker
    {
        public static Melmedex.Core.Commands.Output<List<string>> InvokeAsync(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.DataReference SourceComponentTemplate, Melmedex.Core.DataModel.DataReference TargetComponentTemplate, string TransferName, object SourceSystemProperties, object TargetSystemProperties, object TransferDataTypes, object SharedComponentTemplates)
        {
            SetupCanUseTransferDataInvoker invoker = new SetupCanUseTransferDataInvoker();
            invoker.SetSourceComponentTemplate(SourceComponentTemplate);
            invoker.SetTargetComponentTemplate(TargetComponentTemplate);
            invoker.SetTransferName(TransferName);
            invoker.SetSourceSystemProperties(SourceSystemProperties);
            invoker.SetTargetSystemProperties(TargetSystemProperties);
            invoker.SetTransferDataTypes(TransferDataTypes);
            Melmedex.Core.Commands.Output<List<string>> _output = new Melmedex.Core.Commands.Output<List<string>>();
            invoker.SetCanUseDataTypes(_output);
            invoker.SetSharedComponentTemplates(SharedComponentTemplates);
            context.InvokeAsync(Name, invoker._args);
            return _output;
        }

        public static List<string> InvokeAndWait(Melmedex.Core.Commands.IQueryContext context, Melmedex.Core.DataModel.DataReference SourceComponentTemplate, Melmedex.Core.DataModel.DataReference TargetComponentTemplate, string TransferName, object SourceSystemProperties, object TargetSystemProperties, object TransferDataTypes, object SharedComponentTemplates)
        {
            SetupCanUseTransferDataInvoker invoker = new SetupCanUseTransferDataInvoker();
            invoker.SetSourceComponentTemplate(SourceComponentTemplate);
            invoker.SetTargetComponentTemplate(TargetComponentTemplate);
            invoker.SetTransferName(TransferName);
            invoker.SetSourceSystemProperties(SourceSystemProperties);
            invoker.SetTargetSystemProperties(TargetSystemProperties);
            invoker.SetTransferDataTypes(TransferDataTypes);
            Melmedex.Core.Commands.Output<List<string>> _output = new Melmedex.Core.Commands.Output<List<string>>();
            invoker.SetCanUseDataTypes(_output);
            invoker.SetSharedComponentTemplates(SharedComponentTemplates);
            context.InvokeAsync(Name, invoker._args).Wait();
            return _output.Get();
        }

        public static SetupCanUseTransferDataInvoker Create()
        {
            return new SetupCanUseTransferDataInvoker();
        }

        public SetupCanUseTransferDataInvoker SetSourceComponentTemplate(Melmedex.Core.DataModel.DataReference SourceComponentTemplate)
        {
            _args["SourceComponentTemplate"] = SourceComponentTemplate;
            return this;
        }

        public SetupCanUseTransferDataInvoker SetTargetComponentTemplate(Melmedex.Core.DataModel.DataReference TargetComponentTemplate)
        {
            _args["TargetComponentTemplate"] = TargetComponentTemplate;
            return this;
        }

        public SetupCanUseTransferDataInvoker SetTransferName(string TransferName)
        {
            _args["TransferName"] = TransferName;
            return this;
        }

        public SetupCanUseTransferDataInvoker SetSourceSystemProperties(object SourceSystemProperties)
        {
            _args["SourceSystemProperties"] = SourceSystemProperties;
            return this;
        }

        public SetupCanUseTransferDataInvoker SetTargetSystemProperties(object TargetSystemProperties)
        {
            _args["TargetSystemProperties"] = TargetSystemProperties;
            return this;
        }

        public SetupCanUseTransferDataInvoker SetTransferDataTypes(object TransferDataTypes)
        {
            _args["TransferDataTypes"] = TransferDataTypes;
            return this;
        }

        public SetupCanUseTransferDataInvoker SetCanUseDataTypes(Melmedex.Core.Commands.Output<List<string>> CanUseDataTypes)
        {
            _args["CanUseDataTypes"] = CanUseDataTypes;
            return this;
        }

        public SetupCanUseTransferDataInvoker SetSharedComponentTemplates(object SharedComponentTemplates)
        {
            _args["SharedComponentTemplates"] = SharedComponentTemplates;
            return this;
        }

        public void InvokeAndWait(Melmedex.Core.Commands.IQueryContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IQueryContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();
        public static string Name = "SetupCanUseTransferData";
    }
}
