using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Fluent.Data;
using Melmedex.ProjectSchematic.Update;
using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;

namespace Melmedex.Fluent.Commands
{
    /// <summary>
    /// Performs a coupling update to Fluent solver data.
    /// </summary>
    [Command("UpdateWithCoupling", Namespace = "Fluent")]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "UpdateWithCoupling")]
    public class UpdateWithCoupling : ICommand
    {
        /// <summary>
        /// Container
        /// </summary>
        [Parameter]
        public DataContainerReference Container { get; set; }

        /// <summary>
        /// Host name of the coupling service
        /// </summary>
        [Parameter]
        public string CouplingServiceHost { get; set; }

        /// <summary>
        /// Port number of the coupling service
        /// </summary>
        [Parameter]
        public int CouplingServicePort { get; set; }

        /// <summary>
        /// ID used for licensing.
        /// </summary>
        [Parameter(IsOptional = true, Default = null)]
        public string CouplingLicensingId { get; set; }

        /// <summary>
        /// Port number of the licensing server.
        /// </summary>
        [Parameter(IsOptional = true, Default = 0)]
        public int CouplingLicensingPort { get; set; }

        /// <summary>
        /// Host name of the licensing server.
        /// </summary>
        [Parameter(IsOptional = true, Default = null)]
        public string CouplingLicensingHost { get; set; }

        /// <summary>
        /// UpdateOptions
        /// </summary>
        [Parameter(IsOptional = true, Default = null)]
        public UpdateOptions UpdateOptions { get; set; }

        /// <summary>
        /// Restart
        /// </summary>
        [Parameter(IsOptional = true, Default = false)]
        public bool Restart { get; set; }

        public void Execute(IFullContext context)
        {
            SolutionData solutionData = Utilities.GetFluentSolutionObject(Container, context);

            SetupData setupData = solutionData.GetSetupObject(context);
            using (CouplingServiceRemotingInformationHelper helper = new CouplingServiceRemotingInformationHelper(
                setupData, CouplingServiceHost, CouplingServicePort, Restart, CouplingLicensingId, CouplingLicensingHost, CouplingLicensingPort))
            {
                InvalidateCoupledUpdateInvoker.InvokeAndWait(context, solutionData.Container.ContainerReference);
                UpdateSolutionCommand.InvokeAndWait(context, solutionData.Container.ContainerReference, UpdateOptions, Restart);
            }
        }

        #region Generated code section

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _argumentsList_;

        #region InvokeAsync

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, string CouplingServiceHost, int CouplingServicePort, string CouplingLicensingId, int CouplingLicensingPort, string CouplingLicensingHost, global::Melmedex.ProjectSchematic.Update.UpdateOptions UpdateOptions, bool Restart)
        {
            UpdateWithCoupling command = new UpdateWithCoupling();

            command.SetContainer(Container);

            command.SetCouplingServiceHost(CouplingServiceHost);

            command.SetCouplingServicePort(CouplingServicePort);

            command.SetCouplingLicensingId(CouplingLicensingId);

            command.SetCouplingLicensingPort(CouplingLicensingPort);

            command.SetCouplingLicensingHost(CouplingLicensingHost);

            command.SetUpdateOptions(UpdateOptions);

            command.SetRestart(Restart);

            return context.InvokeAsync(command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context,global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, string CouplingServiceHost, int CouplingServicePort, string CouplingLicensingId, int CouplingLicensingPort, string CouplingLicensingHost, global::Melmedex.ProjectSchematic.Update.UpdateOptions UpdateOptions, bool Restart)
        {
            UpdateWithCoupling command = new UpdateWithCoupling();

            command.SetContainer(Container);

            command.SetCouplingServiceHost(CouplingServiceHost);

            command.SetCouplingServicePort(CouplingServicePort);

            command.SetCouplingLicensingId(CouplingLicensingId);

            command.SetCouplingLicensingPort(CouplingLicensingPort);

            command.SetCouplingLicensingHost(CouplingLicensingHost);

            command.SetUpdateOptions(UpdateOptions);

            command.SetRestart(Restart);

            InvokeConfiguration configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, command).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, string CouplingServiceHost, int CouplingServicePort, string CouplingLicensingId, int CouplingLicensingPort, string CouplingLicensingHost, Melmedex.ProjectSchematic.Update.UpdateOptions UpdateOptions, bool Restart)
        {
            UpdateWithCoupling command = new UpdateWithCoupling();

            command.SetContainer(Container);

            command.SetCouplingServiceHost(CouplingServiceHost);

            command.SetCouplingServicePort(CouplingServicePort);

            command.SetCouplingLicensingId(CouplingLicensingId);

            command.SetCouplingLicensingPort(CouplingLicensingPort);

            command.SetCouplingLicensingHost(CouplingLicensingHost);

            command.SetUpdateOptions(UpdateOptions);

            command.SetRestart(Restart);

            return context.InvokeAsync(progressMonitor, command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, string CouplingServiceHost, int CouplingServicePort, string CouplingLicensingId, int CouplingLicensingPort, string CouplingLicensingHost, Melmedex.ProjectSchematic.Update.UpdateOptions UpdateOptions, bool Restart)
        {
            UpdateWithCoupling command = new UpdateWithCoupling();

            command.SetContainer(Container);

            command.SetCouplingServiceHost(CouplingServiceHost);

            command.SetCouplingServicePort(CouplingServicePort);

            command.SetCouplingLicensingId(CouplingLicensingId);

            command.SetCouplingLicensingPort(CouplingLicensingPort);

            command.SetCouplingLicensingHost(CouplingLicensingHost);

            command.SetUpdateOptions(UpdateOptions);

            command.SetRestart(Restart);

            InvokeConfiguration configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            configuration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(configuration, command).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, string CouplingServiceHost, int CouplingServicePort, string CouplingLicensingId, int CouplingLicensingPort, string CouplingLicensingHost, global::Melmedex.ProjectSchematic.Update.UpdateOptions UpdateOptions, bool Restart)
        {
            UpdateWithCoupling command = new UpdateWithCoupling();

            command.SetContainer(Container);

            command.SetCouplingServiceHost(CouplingServiceHost);

            command.SetCouplingServicePort(CouplingServicePort);

            command.SetCouplingLicensingId(CouplingLicensingId);

            command.SetCouplingLicensingPort(CouplingLicensingPort);

            command.SetCouplingLicensingHost(CouplingLicensingHost);

            command.SetUpdateOptions(UpdateOptions);

            command.SetRestart(Restart);

            return context.InvokeAsync(invokeConfiguration, command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, InvokeConfiguration invokeConfiguration, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, string CouplingServiceHost, int CouplingServicePort, string CouplingLicensingId, int CouplingLicensingPort, string CouplingLicensingHost, global::Melmedex.ProjectSchematic.Update.UpdateOptions UpdateOptions, bool Restart)
        {
            UpdateWithCoupling command = new UpdateWithCoupling();

            command.SetContainer(Container);

            command.SetCouplingServiceHost(CouplingServiceHost);

            command.SetCouplingServicePort(CouplingServicePort);

            command.SetCouplingLicensingId(CouplingLicensingId);

            command.SetCouplingLicensingPort(CouplingLicensingPort);

            command.SetCouplingLicensingHost(CouplingLicensingHost);

            command.SetUpdateOptions(UpdateOptions);

            command.SetRestart(Restart);

            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;

            context.InvokeAsync(invokeConfiguration, command).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, string CouplingServiceHost, int CouplingServicePort, string CouplingLicensingId, int CouplingLicensingPort, string CouplingLicensingHost, global::Melmedex.ProjectSchematic.Update.UpdateOptions UpdateOptions, bool Restart)
        {
            UpdateWithCoupling command = new UpdateWithCoupling();

            command.SetContainer(Container);

            command.SetCouplingServiceHost(CouplingServiceHost);

            command.SetCouplingServicePort(CouplingServicePort);

            command.SetCouplingLicensingId(CouplingLicensingId);

            command.SetCouplingLicensingPort(CouplingLicensingPort);

            command.SetCouplingLicensingHost(CouplingLicensingHost);

            command.SetUpdateOptions(UpdateOptions);

            command.SetRestart(Restart);

            return CurrentContext.AsCommandContext.InvokeAsync(command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, string CouplingServiceHost, int CouplingServicePort, string CouplingLicensingId, int CouplingLicensingPort, string CouplingLicensingHost, global::Melmedex.ProjectSchematic.Update.UpdateOptions UpdateOptions, bool Restart)
        {
            UpdateWithCoupling command = new UpdateWithCoupling();

            command.SetContainer(Container);

            command.SetCouplingServiceHost(CouplingServiceHost);

            command.SetCouplingServicePort(CouplingServicePort);

            command.SetCouplingLicensingId(CouplingLicensingId);

            command.SetCouplingLicensingPort(CouplingLicensingPort);

            command.SetCouplingLicensingHost(CouplingLicensingHost);

            command.SetUpdateOptions(UpdateOptions);

            command.SetRestart(Restart);

            InvokeConfiguration configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;

            CurrentContext.AsCommandContext.InvokeAsync(configuration, command).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(InvokeConfiguration invokeConfiguration, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, string CouplingServiceHost, int CouplingServicePort, string CouplingLicensingId, int CouplingLicensingPort, string CouplingLicensingHost, global::Melmedex.ProjectSchematic.Update.UpdateOptions UpdateOptions, bool Restart)
        {
            UpdateWithCoupling command = new UpdateWithCoupling();

            command.SetContainer(Container);

            command.SetCouplingServiceHost(CouplingServiceHost);

            command.SetCouplingServicePort(CouplingServicePort);

            command.SetCouplingLicensingId(CouplingLicensingId);

            command.SetCouplingLicensingPort(CouplingLicensingPort);

            command.SetCouplingLicensingHost(CouplingLicensingHost);

            command.SetUpdateOptions(UpdateOptions);

            command.SetRestart(Restart);

            return CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(InvokeConfiguration invokeConfiguration, global::Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, string CouplingServiceHost, int CouplingServicePort, string CouplingLicensingId, int CouplingLicensingPort, string CouplingLicensingHost, global::Melmedex.ProjectSchematic.Update.UpdateOptions UpdateOptions, bool Restart)
        {
            UpdateWithCoupling command = new UpdateWithCoupling();

            command.SetContainer(Container);

            command.SetCouplingServiceHost(CouplingServiceHost);

            command.SetCouplingServicePort(CouplingServicePort);

            command.SetCouplingLicensingId(CouplingLicensingId);

            command.SetCouplingLicensingPort(CouplingLicensingPort);

            command.SetCouplingLicensingHost(CouplingLicensingHost);

            command.SetUpdateOptions(UpdateOptions);

            command.SetRestart(Restart);

            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;

            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
        }
        #endregion

        #region Create

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static UpdateWithCoupling Create()
        {
            return new UpdateWithCoupling();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static UpdateWithCoupling Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, string CouplingServiceHost, int CouplingServicePort)
        {
            UpdateWithCoupling command = new UpdateWithCoupling();

            command.SetContainer(Container);

            command.SetCouplingServiceHost(CouplingServiceHost);

            command.SetCouplingServicePort(CouplingServicePort);

            return command;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static UpdateWithCoupling Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, string CouplingServiceHost, int CouplingServicePort, string CouplingLicensingId, int CouplingLicensingPort, string CouplingLicensingHost, global::Melmedex.ProjectSchematic.Update.UpdateOptions UpdateOptions, bool Restart)
        {
            UpdateWithCoupling command = new UpdateWithCoupling();

            command.SetContainer(Container);

            command.SetCouplingServiceHost(CouplingServiceHost);

            command.SetCouplingServicePort(CouplingServicePort);

            command.SetCouplingLicensingId(CouplingLicensingId);

            command.SetCouplingLicensingPort(CouplingLicensingPort);

            command.SetCouplingLicensingHost(CouplingLicensingHost);

            command.SetUpdateOptions(UpdateOptions);

            command.SetRestart(Restart);

            return command;
        }
        #endregion

        #region "Set" methods

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateWithCoupling SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateWithCoupling SetCouplingServiceHost(string new_CouplingServiceHost)
        {
            CouplingServiceHost = new_CouplingServiceHost;
            _arguments_.Add("CouplingServiceHost");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateWithCoupling SetCouplingServicePort(int new_CouplingServicePort)
        {
            CouplingServicePort = new_CouplingServicePort;
            _arguments_.Add("CouplingServicePort");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateWithCoupling SetCouplingLicensingId(string new_CouplingLicensingId)
        {
            CouplingLicensingId = new_CouplingLicensingId;
            _arguments_.Add("CouplingLicensingId");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateWithCoupling SetCouplingLicensingPort(int new_CouplingLicensingPort)
        {
            CouplingLicensingPort = new_CouplingLicensingPort;
            _arguments_.Add("CouplingLicensingPort");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateWithCoupling SetCouplingLicensingHost(string new_CouplingLicensingHost)
        {
            CouplingLicensingHost = new_CouplingLicensingHost;
            _arguments_.Add("CouplingLicensingHost");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateWithCoupling SetUpdateOptions(global::Melmedex.ProjectSchematic.Update.UpdateOptions new_UpdateOptions)
        {
            UpdateOptions = new_UpdateOptions;
            _arguments_.Add("UpdateOptions");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateWithCoupling SetRestart(bool new_Restart)
        {
            Restart = new_Restart;
            _arguments_.Add("Restart");
            return this;
        }
        #endregion


        #region Context.InvokeAsync extensions
        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(this).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(this);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(Core.ProgressMonitoring.IProgressMonitor progressMonitor, IProtectedContext context)
        {
            context.InvokeAsync(progressMonitor, this).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public CommandAsyncResult InvokeAsync(global::Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, IProtectedContext context)
        {
            return context.InvokeAsync(progressMonitor, this);
        }
        #endregion

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public IEnumerable<string> _SpecifiedArguments_
        { 
            get { return _argumentsList_; }
            set { _argumentsList_ = new List<string>(value);}
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            return null;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _arguments_ { get { if (_argumentsList_ == null) { _argumentsList_ = new List<string>(); } return _argumentsList_; } }

        #endregion

        private class CouplingServiceRemotingInformationHelper : IDisposable
        {
            private bool disposed; // To detect redundant calls
            private SetupData setup;

            public CouplingServiceRemotingInformationHelper(SetupData setup, string couplingServiceHost, int couplingServicePort, bool restart, string couplingLicensingId, string couplingLicensingHost, int couplingLicensingPort)
            {
                disposed = false;
                this.setup = setup;
                this.setup.WithCoupling = true;
                this.setup.CouplingServiceHost = couplingServiceHost;
                this.setup.CouplingServicePort = couplingServicePort;
                this.setup.CouplingRestart = restart;
                this.setup.CouplingLicensingId = couplingLicensingId;
                this.setup.CouplingLicensingHost = couplingLicensingHost;
                this.setup.CouplingLicensingPort = couplingLicensingPort;
            }

            // This finalizer is called when Garbage collection accidentally misses a call to Dispose
            ~CouplingServiceRemotingInformationHelper()
            {
                Dispose(false);
            }

            // This code added to correctly implement the disposable pattern.
            public void Dispose()
            {
                // Call the private Dispose(bool) helper and indicate 
                // that we are explicitly disposing
                Dispose(true);

                // Tell the garbage collector that the object doesn't require any
                // cleanup when collected since Dispose was called explicitly.
                GC.SuppressFinalize(this);
            }

            private void Dispose(bool disposing)
            {
                if (disposing)
                {
                    if (!disposed)
                    {
                        setup.CouplingServiceHost = string.Empty;
                        setup.CouplingServicePort = 0;
                    }
                }
                disposed = true; // Mark as disposed
            }
        }
    }
}
