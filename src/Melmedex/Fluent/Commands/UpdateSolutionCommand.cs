using System.CodeDom.Compiler;
using System.Collections.Generic;
using System.IO;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Locale;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Fluent.Data;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Update;

namespace Melmedex.Fluent.Commands
{
    /// <summary>
    ///     Update FLUENT Solution cell
    /// </summary>
    [Command("UpdateSolution", Namespace = "Fluent")]
    public class UpdateSolutionCommand : ICommand
    {
        #region Command Arguments

        /// <summary>
        ///     Container that the solution should be updated to
        /// </summary>
        [Parameter]
        public DataContainerReference Container { set; get; }

        /// <summary>
        ///     Provides possible UpdateOptions
        /// </summary>
        [Parameter(IsOptional = true, Default = null)]
        public UpdateOptions UpdateOptions { set; get; }

        [Parameter(IsOptional = true, Default = false)]
        public bool Restart { set; get; }

        /// <summary>
        ///     Information on any submitted jobs that come from this update
        /// </summary>
        [Parameter(IsOptional = true, IsReturnValue = true)]
        public Output<UpdateState> UpdateState { set; get; }

        #endregion // Command Arguments

        public void Execute(IFullContext context)
        {
            SolutionData solution = Utilities.GetFluentSolutionObject(Container, context);

            IProgressMonitor progressMonitor = context.ProgressMonitor;
            if (solution != null)
            {
                var entity = solution.GetComponentSolveSettingsEntity(context);
                if (entity != null)
                {
                    string resultFile = "SolutionResult.xml";
                    string workingDir = solution.GetSetupObject(context).GetWorkingDirectory(context);
                    resultFile = Path.Combine(workingDir, resultFile);

                    // delete old result file
                    if (File.Exists(resultFile))
                        File.Delete(resultFile);

                    var forceForeground = entity.UpdateOption == JobManager.Data.JobRunMode.ForceForeground;

                    // for System Coupling Update Option should be set Foreground
                    // otherwise solution uses native Fluent scripts that may run into conflict with System Coupling
                    if (!forceForeground && solution.GetSetupObject(context).WithCoupling)
                    {
                        Melmedex.Addins.Infrastructure.StaticHelpers.ErrorHelper.PublishInfoMessage(Message.Format("Solution updates for FLUENT systems participating in System Couplings must run in the foreground. This change has been automatically applied."));
                        forceForeground = true;
                    }

                    // Updating as a batch job is not supported for the solution of Queued components
                    if (!forceForeground)
                    {
                        if (UpdateOptions.ShouldForceForeground(entity.ConfiguredQueue))
                        {
                            forceForeground = true;
                        }
                    }

                    // SCDM always runs its updates in batch via RSM. So ignore the RSM setting
                    if (UpdateOptions != null && UpdateOptions.IsProjectOrDpUpdateViaRsm)
                    {
                        forceForeground = false;
                    }

                    if (forceForeground)
                    {
                        // there isn't a start and wait for command right now, so we punt
                        // to another command
                        UpdateOrPretendToUpdateSolutionCommand.InvokeAndWait(context, progressMonitor,
                            Container, false, false, Restart);
                        Output.SetIfNotNull(UpdateState, new UpdateState());
                    }
                    else
                    {
                        var starter = new Addins.Infrastructure.Solving.SolverTaskObjects.SolverTaskUpdateStarter(new FluentSolverTaskCreator(solution));
                        var updatestate = starter.StartUpdate(solution, entity, UpdateOptions);

                        Output.SetIfNotNull(UpdateState, updatestate);
                    }
                }
            }
        }

        #region Generated Members

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _argumentsList_;

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<UpdateState> InvokeAsync(IProtectedContext context, DataContainerReference Container, UpdateOptions UpdateOptions, bool Restart)
        {
            var command = Create(Container, UpdateOptions, Restart);
            context.InvokeAsync(command);
            return command.UpdateState;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static UpdateState InvokeAndWait(IProtectedContext context, DataContainerReference Container, UpdateOptions UpdateOptions, bool Restart)
        {
            var command = Create(Container, UpdateOptions, Restart);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, command).Wait();
            return command.UpdateState.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<UpdateState> InvokeAsync(IProtectedContext context, IProgressMonitor progressMonitor, DataContainerReference Container, UpdateOptions UpdateOptions, bool Restart)
        {
            var command = Create(Container, UpdateOptions, Restart);
            context.InvokeAsync(progressMonitor, command);
            return command.UpdateState;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static UpdateState InvokeAndWait(IProtectedContext context, IProgressMonitor progressMonitor, DataContainerReference Container, UpdateOptions UpdateOptions, bool Restart)
        {
            var command = Create(Container, UpdateOptions, Restart);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            configuration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(configuration, command).Wait();
            return command.UpdateState.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<UpdateState> InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container, UpdateOptions UpdateOptions, bool Restart)
        {
            var command = Create(Container, UpdateOptions, Restart);
            context.InvokeAsync(invokeConfiguration, command);
            return command.UpdateState;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static UpdateState InvokeAndWait(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container, UpdateOptions UpdateOptions, bool Restart)
        {
            var command = Create(Container, UpdateOptions, Restart);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
            return command.UpdateState.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<UpdateState> InvokeAsync(DataContainerReference Container, UpdateOptions UpdateOptions, bool Restart)
        {
            var command = Create(Container, UpdateOptions, Restart);
            CurrentContext.AsCommandContext.InvokeAsync(command);
            return command.UpdateState;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static UpdateState InvokeAndWait(DataContainerReference Container, UpdateOptions UpdateOptions, bool Restart)
        {
            var command = Create(Container, UpdateOptions, Restart);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(configuration, command).Wait();
            return command.UpdateState.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<UpdateState> InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference Container, UpdateOptions UpdateOptions, bool Restart)
        {
            var command = Create(Container, UpdateOptions, Restart);
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);
            return command.UpdateState;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static UpdateState InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference Container, UpdateOptions UpdateOptions, bool Restart)
        {
            var command = Create(Container, UpdateOptions, Restart);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
            return command.UpdateState.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static UpdateSolutionCommand Create()
        {
            return new UpdateSolutionCommand();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static UpdateSolutionCommand Create(DataContainerReference Container)
        {
            var command = new UpdateSolutionCommand();
            command.SetContainer(Container);
            return command;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static UpdateSolutionCommand Create(DataContainerReference Container, UpdateOptions UpdateOptions, bool Restart)
        {
            var command = new UpdateSolutionCommand();
            command.SetContainer(Container);
            command.SetUpdateOptions(UpdateOptions);
            command.SetRestart(Restart);
            command.SetUpdateState(new Output<UpdateState>());
            return command;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateSolutionCommand SetContainer(DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateSolutionCommand SetUpdateOptions(UpdateOptions new_UpdateOptions)
        {
            UpdateOptions = new_UpdateOptions;
            _arguments_.Add("UpdateOptions");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateSolutionCommand SetRestart(bool new_Restart)
        {
            Restart = new_Restart;
            _arguments_.Add("Restart");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateSolutionCommand SetUpdateState(Output<UpdateState> new_UpdateState)
        {
            UpdateState = new_UpdateState;
            _arguments_.Add("UpdateState");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateState InvokeAndWait(IProtectedContext context)
        {
            if (UpdateState == null)
                SetUpdateState(new Output<UpdateState>());
            context.InvokeAsync(this).Wait();
            return UpdateState.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<UpdateState> InvokeAsync(IProtectedContext context)
        {
            if (UpdateState == null)
                SetUpdateState(new Output<UpdateState>());
            context.InvokeAsync(this);
            return UpdateState;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateState InvokeAndWait(IProgressMonitor progressMonitor, IProtectedContext context)
        {
            if (UpdateState == null)
                SetUpdateState(new Output<UpdateState>());
            context.InvokeAsync(progressMonitor, this).Wait();
            return UpdateState.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<UpdateState> InvokeAsync(IProgressMonitor progressMonitor, IProtectedContext context)
        {
            if (UpdateState == null)
                SetUpdateState(new Output<UpdateState>());
            context.InvokeAsync(progressMonitor, this);
            return UpdateState;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public IEnumerable<string> _SpecifiedArguments_
        {
            get { return _argumentsList_; }
            set { _argumentsList_ = new List<string>(value); }
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
            if (paramName.Length == 0)
                return "<summary>\r\n Update FLUENT Solution cell\r\n </summary>";
            return null;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _arguments_
        {
            get
            {
                if (_argumentsList_ == null)
                    _argumentsList_ = new List<string>();
                return _argumentsList_;
            }
        }

        #endregion // Generated Members
    }
}
