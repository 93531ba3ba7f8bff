using System;
using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Locale;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Fluent.Commands;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.Cortex;
using Melmedex.Fluent.Data;
using Melmedex.JobManager.Data;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Commands;
using Melmedex.ProjectSchematic.Queries;
using Melmedex.UI;

namespace Melmedex.Fluent.Commands {
    /// <summary>
    ///   Continue solving from current solution.  
    ///   This command should only be used when the Solution component 
    ///   is either Interrupted or Up-to-Date.
    /// </summary>
    [Command("ContinueSolutionJournal", Exposure = Melmedex.Core.DataSpecs.ExposureLevel.JournalOnly)]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "Continue")]
    public class ContinueSolutionJournalCommand : ICommand, ICommandBase {

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _argumentsList_;

        /// <summary>
        /// Command argument giving a reference to Fluent Solution Container
        /// </summary>
        [Parameter]
        public DataContainerReference SolutionContainer { get; set; }

        public void Execute(IFullContext context) {
            SolutionData sol = Utilities.GetFluentSolutionObject(SolutionContainer, context);
            
            if (sol == null)
                return;
            ComponentSolveSettingsEntity componentSolveSettingsEntity = sol.GetComponentSolveSettingsEntity(context);
            if (componentSolveSettingsEntity == null)
                return;
            switch(componentSolveSettingsEntity.UpdateOption) {
                case JobRunMode.RemoteSolve:
                case JobRunMode.Background:
                case JobRunMode.Cluster:
                    ReadOnlyCollection<DataReference> componentsQueryResult =
                        GetComponentsForContainerQuery.InvokeAndWait(context, this.SolutionContainer, false);
                    if (componentsQueryResult.Count == 0)
                        throw new InvalidOperationException("Cannot find component for container.");
                    DataReference component = componentsQueryResult[0];
                    IProgressMonitor pm = new UI.ProgressMonitor();
                    pm.CanInterrupt = false;
                    pm.CanAbort = true;
                    //This means that it was a continue or a solve from an update state so we will need to check
                    //for upstream changes.
                    //For a solve from an up-to-date state with remote mode setting we will arrive here
                    //but, no harm, the ContinueFluentComponent command will do nothing since there was no
                    //change in the upstream.
                    UpdateComponentCommand.InvokeAsync(context, pm, component, false, true).WaitForSuspendOrComplete(new UI.ResumeWithinGuiOperation());
                    break;
                case JobRunMode.ComputeNode:
                    Resume(context, this.SolutionContainer, false);
                    break;
                case JobRunMode.MobileApp:
                    break;
            }
        }

        static void Resume(IFullContext context, DataContainerReference solutionContainer, bool pendingMode) {
            using (IProgressMonitor pm = context.ProgressMonitor) {
                SolutionData sol = Utilities.GetFluentSolutionObject(solutionContainer, context); 
                context.ProgressMonitor.CanInterrupt = false;
                context.ProgressMonitor.CanAbort = true;
                if (!pendingMode) {
                    context.CommandCancellationStatusChanged +=
                        delegate(object sender, CommandCancellationStatusChangedEventArgs e) {
                            switch(e.Status) {
                                case CommandCancellationStatus.StopRequested:
                                    context.ProgressMonitor.TaskStatus = Message.Format("Interrupting Solution Update");
                                    context.ProgressMonitor.TaskDetails = Message.Format("Interrupting Solution Update");
                                    sol.InterruptFluent(context);
                                    break;
                                case CommandCancellationStatus.AbortRequested:
                                    context.ProgressMonitor.TaskStatus = Message.Format("Aborting Solution Update");
                                    context.ProgressMonitor.TaskDetails = Message.Format("Aborting Solution Update");
                                    sol.StopFluent(context);
                                    break;
                            }
                        };
                }
                try {
                    context.ProgressMonitor.BeginTask(Message.Format("Continue Solution"), 100);
                    context.ProgressMonitor.TaskStatus = Message.Format("Continue Solution");
                    SetupData setup = sol.GetSetupObject(context);
                    if (setup.IsEditorOpen(context)) {
                        setup.CheckIfFluentBusy(context);
                        if (!pendingMode)
                            setup.GetCommunicator(context).LockApplication();
                        else
                            setup.ExitFluent(context);
                    }
                    try {
                        sol.Update(context, SolutionUpdateType.Continue, pendingMode, false);
                    } finally {
                        if (setup.IsEditorOpen(context))
                            setup.GetCommunicator(context).UnlockApplication();
                    }
                } catch (CommandCancelledException) {
                    throw new CommandCancelledException("Continue Solution Cancelled.");
                } catch (CortexCommException) {
                    if (context.CancellationStatus.Equals(CommandCancellationStatus.AbortRequested))
                        throw new CommandCancelledException("Solution Update Cancelled.");
                    else
                        throw;
                }
            }
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference SolutionContainer) {
            ContinueSolutionJournalCommand command = new ContinueSolutionJournalCommand();
            command.SetSolutionContainer(SolutionContainer);
            return context.InvokeAsync(command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference SolutionContainer) {
            ContinueSolutionJournalCommand command = new ContinueSolutionJournalCommand();
            command.SetSolutionContainer(SolutionContainer);
            InvokeConfiguration config = new InvokeConfiguration();
            config.WillBeWaitedFor = true;
            context.InvokeAsync(config, command).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, IProgressMonitor progressMonitor, DataContainerReference SolutionContainer) {
            ContinueSolutionJournalCommand command = new ContinueSolutionJournalCommand();
            command.SetSolutionContainer(SolutionContainer);
            return context.InvokeAsync(progressMonitor, command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, IProgressMonitor progressMonitor, DataContainerReference SolutionContainer) {
            ContinueSolutionJournalCommand command = new ContinueSolutionJournalCommand();
            command.SetSolutionContainer(SolutionContainer);
            InvokeConfiguration config = new InvokeConfiguration();
            config.WillBeWaitedFor = true;
            config.ProgressMonitor = progressMonitor;
            context.InvokeAsync(config, command).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference SolutionContainer) {
            ContinueSolutionJournalCommand command = new ContinueSolutionJournalCommand();
            command.SetSolutionContainer(SolutionContainer);
            return context.InvokeAsync(invokeConfiguration, command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference SolutionContainer) {
            ContinueSolutionJournalCommand command = new ContinueSolutionJournalCommand();
            command.SetSolutionContainer(SolutionContainer);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(DataContainerReference SolutionContainer) {
            ContinueSolutionJournalCommand command = new ContinueSolutionJournalCommand();
            command.SetSolutionContainer(SolutionContainer);
            return CurrentContext.AsCommandContext.InvokeAsync(command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(DataContainerReference SolutionContainer) {
            ContinueSolutionJournalCommand command = new ContinueSolutionJournalCommand();
            command.SetSolutionContainer(SolutionContainer);
            InvokeConfiguration config = new InvokeConfiguration();
            config.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(config, command).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference SolutionContainer) {
            ContinueSolutionJournalCommand command = new ContinueSolutionJournalCommand();
            command.SetSolutionContainer(SolutionContainer);
            return CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference SolutionContainer) {
            ContinueSolutionJournalCommand command = new ContinueSolutionJournalCommand();
            command.SetSolutionContainer(SolutionContainer);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static ContinueSolutionJournalCommand Create() {
            return new ContinueSolutionJournalCommand();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static ContinueSolutionJournalCommand Create(DataContainerReference SolutionContainer) {
            ContinueSolutionJournalCommand command = new ContinueSolutionJournalCommand();
            command.SetSolutionContainer(SolutionContainer);
            return command;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public ContinueSolutionJournalCommand SetSolutionContainer(DataContainerReference new_SolutionContainer) {
            SolutionContainer = new_SolutionContainer;
            _arguments_.Add("SolutionContainer");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(IProtectedContext context) {
            context.InvokeAsync(this).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public CommandAsyncResult InvokeAsync(IProtectedContext context) {
            return context.InvokeAsync(this);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(IProgressMonitor progressMonitor, IProtectedContext context) {
            context.InvokeAsync(progressMonitor, this).Wait();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public CommandAsyncResult InvokeAsync(IProgressMonitor progressMonitor, IProtectedContext context) {
            return context.InvokeAsync(progressMonitor, this);
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public IEnumerable<string> _SpecifiedArguments_ {
            get { return _argumentsList_; }
            set { _argumentsList_ = new List<string>(value); }
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName) {
            if (paramName.Length == 0)
                return "<summary>\r\n Continue solving from current solution.  \r\n This command should only be used when the Solution component \r\n is either Interrupted or Up-to-Date.\r\n </summary>";
            if (paramName == "SolutionContainer")
                return "Command argument giving a reference to Fluent Solution Container";
            return null;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _arguments_ {
            get {
                if (_argumentsList_ == null)
                    _argumentsList_ = new List<string>();
                return _argumentsList_;
            }
        }
    }
}
