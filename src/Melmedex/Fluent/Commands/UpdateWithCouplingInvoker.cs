using System.Linq;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using System.CodeDom.Compiler;

namespace Melmedex.Fluent.Commands
{
    /// <summary>
    ///  Class UpdateWithCouplingInvoker
    /// </summary>
    // NOTE: This file was generated from templates.
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class UpdateWithCouplingInvoker
    {
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container, string CouplingServiceHost, int CouplingServicePort, string CouplingLicensingId, int CouplingLicensingPort, string CouplingLicensingHost, object UpdateOptions, bool Restart)
        {
            UpdateWithCouplingInvoker invoker = new UpdateWithCouplingInvoker()
                                                    .SetContainer(Container)
                                                    .SetCouplingServiceHost(CouplingServiceHost)
                                                    .SetCouplingServicePort(CouplingServicePort)
                                                    .SetCouplingLicensingId(CouplingLicensingId)
                                                    .SetCouplingLicensingPort(CouplingLicensingPort)
                                                    .SetCouplingLicensingHost(CouplingLicensingHost)
                                                    .SetUpdateOptions(UpdateOptions)
                                                    .SetRestart(Restart);
            return context.InvokeAsync(Name, invoker._args);
        }

        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container, string CouplingServiceHost, int CouplingServicePort, string CouplingLicensingId, int CouplingLicensingPort, string CouplingLicensingHost, object UpdateOptions, bool Restart)
        {
            UpdateWithCouplingInvoker invoker = new UpdateWithCouplingInvoker()
                                                    .SetContainer(Container)
                                                    .SetCouplingServiceHost(CouplingServiceHost)
                                                    .SetCouplingServicePort(CouplingServicePort)
                                                    .SetCouplingLicensingId(CouplingLicensingId)
                                                    .SetCouplingLicensingPort(CouplingLicensingPort)
                                                    .SetCouplingLicensingHost(CouplingLicensingHost)
                                                    .SetUpdateOptions(UpdateOptions)
                                                    .SetRestart(Restart);
            context.InvokeAsync(Name, invoker._args).Wait();
        }

        public static UpdateWithCouplingInvoker Create()
        {
            return new UpdateWithCouplingInvoker();
        }

        public UpdateWithCouplingInvoker SetContainer(DataContainerReference Container)
        {
            _args["Container"] = Container;
            return this;
        }
        public UpdateWithCouplingInvoker SetCouplingServiceHost(string CouplingServiceHost)
        {
            _args["CouplingServiceHost"] = CouplingServiceHost;
            return this;
        }
        public UpdateWithCouplingInvoker SetCouplingServicePort(int CouplingServicePort)
        {
            _args["CouplingServicePort"] = CouplingServicePort;
            return this;
        }
        public UpdateWithCouplingInvoker SetCouplingLicensingId(string CouplingLicensingId)
        {
            _args["CouplingLicensingId"] = CouplingLicensingId;
            return this;
        }
        public UpdateWithCouplingInvoker SetCouplingLicensingPort(int CouplingLicensingPort)
        {
            _args["CouplingLicensingPort"] = CouplingLicensingPort;
            return this;
        }
        public UpdateWithCouplingInvoker SetCouplingLicensingHost(string CouplingLicensingHost)
        {
            _args["CouplingLicensingHost"] = CouplingLicensingHost;
            return this;
        }
        public UpdateWithCouplingInvoker SetUpdateOptions(object UpdateOptions)
        {
            _args["UpdateOptions"] = UpdateOptions;
            return this;
        }
        public UpdateWithCouplingInvoker SetRestart(bool Restart)
        {
            _args["Restart"] = Restart;
            return this;
        }

        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }

        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }

        public static string Name = "UpdateWithCoupling";

        private ArgumentDictionary _args = new ArgumentDictionary();
    }
}
