using Melmedex.Fluent.Cortex;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.ProjectSchematic;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.Data;
using Melmedex.Core.Locale;

namespace Melmedex.Fluent.Commands
{
    /// <summary>
    ///  This command updates the TGrid mesh
    /// </summary>
    [Command("UpdateTGrid", Namespace = "Fluent")]
    public class UpdateTGridCommand : ICommand
    {
        /// <summary>
        /// The design point container for the command.
        /// </summary>
        [Parameter]
        public DataContainerReference Container { get; set; }

        /// <summary>
        /// The downstream containers for the command.
        /// </summary>
        [Parameter(IsOptional = true, Default = null)]
        public ReadOnlyCollection<DataContainerReference> RemainingDownstreamContainers { get; set; }

        public void Execute(IFullContext context)
        {
            var progressMonitor = context.ProgressMonitor;
            try
            {
                TGridData tGridData = Utilities.GetFluentTGridObject(Container, context);
                SetupData setupData = tGridData.GetSetupDataObject(context);
                bool fromUpdateAll = RemainingDownstreamContainers != null && RemainingDownstreamContainers.Contains(setupData.Container.ContainerReference);

                context.ProgressMonitor.CanInterrupt = false;
                context.ProgressMonitor.CanAbort = true;
                context.CommandCancellationStatusChanged += (sender, e) =>
                    {
                        CommandCancellationStatus commandCancellationStatus = e.Status;

                        if (commandCancellationStatus == CommandCancellationStatus.Aborted)
                        {
                            context.ProgressMonitor.TaskStatus = Message.Format("Aborting Mesh Update");
                            context.ProgressMonitor.TaskDetails = Message.Format("Aborting Mesh Update");
                            setupData.StopFluent(context);
                        }
                    };

                try
                {
                    context.ProgressMonitor.BeginTask(Message.Format("Update Mesh"), 100, null);

                    if (setupData.IsEditorOpen(context))
                    {
                        setupData.CheckIfFluentBusy(context);

                        setupData.GetCommunicator(context).LockApplication();
                    }

                    try
                    {
                        context.ProgressMonitor.TaskDetails = Message.Format("Updating Mesh...");

                        tGridData.Update(context, fromUpdateAll);
                    }
                    catch (System.Exception)
                    {
                        if (setupData.IsEditorOpen(context) && setupData.IsInBatchMode(context))
                        {
                            setupData.StopFluent(context);
                        }

                        throw;
                    }
                    finally
                    {
                        if (setupData.IsEditorOpen(context))
                        {
                            setupData.GetCommunicator(context).UnlockApplication();
                        }
                    }
                }
                catch (CommandCancelledException)
                {
                    throw new CommandCancelledException("TGrid Update Cancelled.");
                }
                catch (CortexCommException)
                {
                    if (context.CancellationStatus.Equals(CommandCancellationStatus.Aborted))
                    {
                        throw new CommandCancelledException("TGrid Update Cancelled.");
                    }
                    else
                    {
                        throw;
                    }
                }
            }
            finally
            {
                if (progressMonitor is System.IDisposable)
                {
                    ((System.IDisposable)progressMonitor).Dispose();
                }
            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, System.Collections.ObjectModel.ReadOnlyCollection<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> RemainingDownstreamContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridCommand();
            __command__.SetContainer(Container);
            __command__.SetRemainingDownstreamContainers(RemainingDownstreamContainers);
            return context.InvokeAsync(__command__);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, System.Collections.ObjectModel.ReadOnlyCollection<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> RemainingDownstreamContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridCommand();
            __command__.SetContainer(Container);
            __command__.SetRemainingDownstreamContainers(RemainingDownstreamContainers);
            InvokeConfiguration __invokeConfiguration__ = new InvokeConfiguration();
            __invokeConfiguration__.WillBeWaitedFor = true;
            context.InvokeAsync(__invokeConfiguration__, __command__).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, System.Collections.ObjectModel.ReadOnlyCollection<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> RemainingDownstreamContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridCommand();
            __command__.SetContainer(Container);
            __command__.SetRemainingDownstreamContainers(RemainingDownstreamContainers);
            return context.InvokeAsync(progressMonitor, __command__);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, System.Collections.ObjectModel.ReadOnlyCollection<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> RemainingDownstreamContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridCommand();
            __command__.SetContainer(Container);
            __command__.SetRemainingDownstreamContainers(RemainingDownstreamContainers);
            InvokeConfiguration __invokeConfiguration__ = new InvokeConfiguration();
            __invokeConfiguration__.WillBeWaitedFor = true;
            __invokeConfiguration__.ProgressMonitor = progressMonitor;
            context.InvokeAsync(__invokeConfiguration__, __command__).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(IProtectedContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, System.Collections.ObjectModel.ReadOnlyCollection<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> RemainingDownstreamContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridCommand();
            __command__.SetContainer(Container);
            __command__.SetRemainingDownstreamContainers(RemainingDownstreamContainers);
            return context.InvokeAsync(invokeConfiguration, __command__);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, System.Collections.ObjectModel.ReadOnlyCollection<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> RemainingDownstreamContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridCommand();
            __command__.SetContainer(Container);
            __command__.SetRemainingDownstreamContainers(RemainingDownstreamContainers);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, __command__).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, System.Collections.ObjectModel.ReadOnlyCollection<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> RemainingDownstreamContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridCommand();
            __command__.SetContainer(Container);
            __command__.SetRemainingDownstreamContainers(RemainingDownstreamContainers);
            return Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(__command__);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, System.Collections.ObjectModel.ReadOnlyCollection<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> RemainingDownstreamContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridCommand();
            __command__.SetContainer(Container);
            __command__.SetRemainingDownstreamContainers(RemainingDownstreamContainers);
            InvokeConfiguration __invokeConfiguration__ = new InvokeConfiguration();
            __invokeConfiguration__.WillBeWaitedFor = true;
            Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(__invokeConfiguration__, __command__).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, System.Collections.ObjectModel.ReadOnlyCollection<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> RemainingDownstreamContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridCommand();
            __command__.SetContainer(Container);
            __command__.SetRemainingDownstreamContainers(RemainingDownstreamContainers);
            return Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, __command__);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, System.Collections.ObjectModel.ReadOnlyCollection<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> RemainingDownstreamContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridCommand();
            __command__.SetContainer(Container);
            __command__.SetRemainingDownstreamContainers(RemainingDownstreamContainers);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, __command__).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Fluent.Commands.UpdateTGridCommand Create()
        {
            return new global::Melmedex.Fluent.Commands.UpdateTGridCommand();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Fluent.Commands.UpdateTGridCommand Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridCommand();
            __command__.SetContainer(Container);
            return __command__;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static global::Melmedex.Fluent.Commands.UpdateTGridCommand Create(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container, System.Collections.ObjectModel.ReadOnlyCollection<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> RemainingDownstreamContainers)
        {
            var __command__ = new global::Melmedex.Fluent.Commands.UpdateTGridCommand();
            __command__.SetContainer(Container);
            __command__.SetRemainingDownstreamContainers(RemainingDownstreamContainers);
            return __command__;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateTGridCommand SetContainer(Melmedex.Core.DataModel.ProjectSystem.DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateTGridCommand SetRemainingDownstreamContainers(System.Collections.ObjectModel.ReadOnlyCollection<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> new_RemainingDownstreamContainers)
        {
            RemainingDownstreamContainers = new_RemainingDownstreamContainers;
            _arguments_.Add("RemainingDownstreamContainers");
            return this;
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(this).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(this);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, IProtectedContext context)
        {
            context.InvokeAsync(progressMonitor, this).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, IProtectedContext context)
        {
            return context.InvokeAsync(progressMonitor, this);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_ = false;

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _argumentsList_;

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_
        {
            get
            {
                return _argumentsList_;
            }
            set
            {
                _argumentsList_ = new System.Collections.Generic.List<string>(value);
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        new public static string _GetDocumentation_(string paramName)
        {
            switch (paramName)
            {
                default:
                    return null;
            }
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private System.Collections.Generic.List<string> _arguments_
        {
get
            {
                if (_argumentsList_ == null) _argumentsList_ = new System.Collections.Generic.List<string>();
                return _argumentsList_;
            }
        }
    }
}
