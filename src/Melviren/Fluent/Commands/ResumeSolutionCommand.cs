/*
 * Continues solving the Fluent solution in the referenced container, showing progress and
 * responding to interrupt or abort requests while the update runs. Execute looks up the solution
 * data and attaches an interrupt-status handler that forwards requests to that solution. It then
 * calls Update, and if the setup editor is open it first checks Fluent is not busy and locks the
 * application around the update. Cancellations, and communication failures during an abort,
 * surface as CommandCancelledException with a fixed message.
 */
using System;
using System.Linq;

using Melviren.Core.Commands;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.Locale;
using Melviren.Core.ProgressMonitoring;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataSpecs;
using Melviren.Fluent.Common;
using Melviren.Fluent.Data;

namespace Melviren.Fluent.Commands
{
    /// <summary>
    ///  Continue solving from current solution.  
    ///  This command should only be used when the Solution component 
    ///  is either Interrupted or Up-to-Date.
    /// </summary>
    /// <param name="SolutionContainer">Command argument giving a reference to Fluent Solution Container</param>
    [Command("ResumeSolution", Exposure = ExposureLevel.ProductApi)]
    [DataContainerMethod ("Melviren.Fluent.Addin:SolutionContainer", "Continue")]
    public class ResumeSolutionCommand
    {
        [Parameter]
        public DataContainerReference SolutionContainer;

        public void Execute(CommandContext context)
        {
            using (IProgressMonitor monitor = context.ProgressMonitor)
            {
                // The handler registered below captures this object, so interrupt and abort
                // requests act on this same solution.
                SolutionData sol = Utilities.GetFluentSolutionObject(SolutionContainer, context);

                // Cancel is offered but interrupt is not; the handler still acts on either status
                // if the context reports it.
                context.ProgressMonitor.CanInterrupt = false;
                context.ProgressMonitor.CanCancel = true;
                
                // The handler is attached before Update starts, so a request raised during the
                // long update reaches Fluent while it runs.
                context.OnInterruptStatusChanged += delegate(CommandContext iContext, CommandInterruptStatus stat)
                {
                    if (stat == CommandInterruptStatus.Interrupt)
                    {
                        context.ProgressMonitor.TaskStatus = Message.Format("Interrupting Solution Update");
                        context.ProgressMonitor.TaskDetails = Message.Format("Interrupting Solution Update");
                        sol.InterruptFluent(context);
                    }
                    else if (stat == CommandInterruptStatus.Abort)
                    {
                        context.ProgressMonitor.TaskStatus = Message.Format("Aborting Solution Update");
                        context.ProgressMonitor.TaskDetails = Message.Format("Aborting Solution Update");
                        sol.StopFluent(context);
                    }
                };
                try
                {
                    // Progress is measured against a total of 100 work units.
                    context.ProgressMonitor.BeginTask(Message.Format("Continue Solution"), 100);
                    context.ProgressMonitor.TaskStatus = Message.Format("Continue Solution");
                    SetupData setup = sol.GetSetupObject(context);
                    if (setup.IsEditorOpen(context))
                    {
                        setup.CheckIfFluentBusy(context);
                        setup.GetCommunicator(context).LockApplication(); // Placed outside try-catch to make sure unlockApp is called
                    }
                    try
                    {
                        sol.Update(context, true);
                    }
                    finally
                    {
                        // The open state is checked again here, so unlocking happens only if the
                        // editor is still open after the update.
                        if (setup.IsEditorOpen(context))
                        {
                            setup.GetCommunicator(context).UnlockApplication();
                        }
                    }
                }
                catch (Melviren.Fluent.Common.CommandCancelledException)
                {
                    // The new exception carries a fixed message and does not keep the caught one
                    // as its inner exception.
                    throw new Melviren.Fluent.Common.CommandCancelledException("Continue Solution Cancelled.");
                }
                catch (Cortex.CortexCommException)
                {
                    // A communication failure while the status is Abort, as when StopFluent ends
                    // the session, is reported as a cancellation.
                    if (context.InterruptStatus.Equals(CommandInterruptStatus.Abort))
                    {
                        throw new Melviren.Fluent.Common.CommandCancelledException("Solution Update Cancelled.");
                    }
                    else
                    {
                        // Under any other status the original communication exception propagates
                        // unchanged.
                        throw;
                    }
                }
            } 
        }
    }
}
