/*
 * Runs a solution update for a container's solution object. It resolves the solution and its
 * setup, and for an uncoupled, non-pending run it hooks cancellation so that a user cancel
 * interrupts or aborts the running solver. It then prepares any open editor by locking it or by
 * saving and exiting it, picks an update type from the container and solution state, and calls the
 * solution's Update. The editor lock is released in a finally block, and failures caused by
 * cancelling are rethrown as one cancelled exception.
 */
using System;
using Melmedex.Core.Locale;
using Melmedex.Core.Commands;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.ProgressMonitoring;
using System.ComponentModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.Cortex;
using Melmedex.Fluent.Data;

using Melmedex.ProjectSchematic;

namespace Melmedex.Fluent.Commands
{
    [Command("UpdateOrPretendToUpdateSolution", Namespace = "Fluent", Exposure = ExposureLevel.Beta)]
    public partial class UpdateOrPretendToUpdateSolutionCommand : ICommand
    {
        [Parameter]
        public DataContainerReference Container { get; set; }

        [Parameter]
        public bool PendingMode { get; set; }

        [Parameter(IsOptional = true, Default = false)]
        public bool IsUadpViaRsm { get; set; }

        [Parameter(IsOptional = true, Default = false)]
        public bool Restart { get; set; }

        public void Execute(IFullContext context)
        {
            using (IProgressMonitor progressMonitor = context.ProgressMonitor)
            {
                var sol = Utilities.GetFluentSolutionObject(Container, context);
                var setup = sol.GetSetupObject(context);
                // Cancel is offered on the progress monitor only when the setup is not coupled.
                context.ProgressMonitor.CanAbort = !setup.WithCoupling;
                // The handler is attached only for a non-pending, uncoupled update, so in pending
                // mode cancel events are not passed on to the solver.
                if (!PendingMode && !setup.WithCoupling)
                    context.CommandCancellationStatusChanged += (sender, e) =>
                    {
                        switch (e.Status)
                        {
                            case CommandCancellationStatus.Cancelling:
                                {
                                    context.ProgressMonitor.TaskStatus = Message.Format("Interrupting Solution Update");
                                    context.ProgressMonitor.TaskDetails = Message.Format("Interrupting Solution Update");
                                    // Cancelling only interrupts the solver. Aborting stops it,
                                    // clears the chart variable data and redraws the chart with no
                                    // data.
                                    sol.InterruptFluent(context);
                                } break;
                            case CommandCancellationStatus.Aborting:
                                {
                                    context.ProgressMonitor.TaskStatus = Message.Format("Aborting Solution Update");
                                    context.ProgressMonitor.TaskDetails = Message.Format("Aborting Solution Update");
                                    sol.StopFluent(context);
                                    sol.ClearDataFromChartVariableDataEntities(context);
                                    sol.UpdateChart(context, null);
                                } break;
                        }
                    };
                try
                {
                    // With the editor open, a direct update locks the application for its whole
                    // run and unlocks it in the finally below. A pending update instead saves the
                    // setup and exits the editor first.
                    if (setup.IsEditorOpen(context))
                    {
                        setup.CheckIfFluentBusy(context);
                        if (!PendingMode)
                        {
                            setup.GetCommunicator(context).LockApplication();
                        }
                        else
                        {
                            setup.Save(context);
                            setup.ExitFluent(context);
                        }
                    }
                    context.ProgressMonitor.BeginTask(Message.Format("Updating Solution"), 100, null);
                    bool restart;
                    var updateType = SolutionUpdateType.New;
                    try
                    {
                        var containerState = Query.GetContainerState.InvokeAndWait(context, Container);

                        // Restart is true when the container is Solved or Paused, or when the
                        // solution status is Interrupted or Computed.
                        restart = containerState == State.Solved || containerState == State.Paused || sol.solutionStatus == SolutionStatus.Interrupted || sol.solutionStatus == SolutionStatus.Computed;
                        // When connected, the setup's CouplingRestart replaces the value computed
                        // above. Otherwise a Graphics container state selects Continue. A true
                        // restart then overrides either choice with Resume, and New remains only
                        // when neither case applies.
                        if (setup.IsConnectedToSC())
                            restart = setup.CouplingRestart;
                        else if (containerState == State.Graphics)
                            updateType = SolutionUpdateType.Continue;
                        if (restart == true)
                            updateType = SolutionUpdateType.Resume;

                        sol.Update(context, updateType, PendingMode, IsUadpViaRsm);
                    }
                    finally
                    {
                        // The editor is checked again here, and the unlock runs whether Update
                        // succeeds or throws.
                        if (setup.IsEditorOpen(context))
                            setup.GetCommunicator(context).UnlockApplication();
                    }
                }
                catch (CommandCancelledException)
                {
                    throw new CommandCancelledException("Solution Update Cancelled.");
                }
                catch (CortexCommException)
                {
                    // A communication error raised while an abort is in progress is reported as a
                    // cancellation. Any other communication error propagates unchanged.
                    if (context.CancellationStatus.Equals(CommandCancellationStatus.Aborting))
                    {
                        throw new CommandCancelledException("Solution Update Cancelled.");
                    }
                    throw;
                }
                // This line is reached only when the update finishes without an exception.
                context.ProgressMonitor.TaskDetails = Message.Format("Solution Updated");
            }
        }
    }
}
