/*
 * Updates a Fluent setup object under a progress monitor. The setup is found from the command's
 * container, and then a handler is registered that stops Fluent once interruption becomes active.
 * If an editor is open, the command checks whether Fluent is busy and locks the application before
 * calling Update. A finally block unlocks it whenever an editor is still open. Failures stop a
 * batch-mode session before rethrowing, and cancellations come out as CommandCancelledException.
 */
using System;
using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataSpecs;
using Melviren.Core.Locale;
using Melviren.Fluent.Data;
using Melviren.Fluent.Common;
using Melviren.Fluent.Cortex;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Fluent.Query;
using Melviren.Core.Utilities;

// ReSharper disable once CheckNamespace
namespace Melviren.Fluent.Commands
{
    [Command("UpdateSetup", Namespace = "Fluent")]
    public partial class UpdateSetupCommand
    {
        [Parameter]
        public DataContainerReference Container;

        /// <summary>
        /// UpdateSetup Command to Update FluentSetup object.
        /// </summary>
        /// <param name="context"></param>
        public void Execute(CommandContext context)
        {
            using (var monitor = context.ProgressMonitor)
            {
                // Get Setup Object 
                SetupData setup = Utilities.GetFluentSetupObject(Container, context);

                // Interruption is turned off for the monitor, while cancellation stays available.
                context.ProgressMonitor.CanInterrupt = false;
                context.ProgressMonitor.CanCancel = true;

                // Stopping Fluent here is why a CortexCommException raised during an active
                // interrupt is treated as a cancellation below.
                context.OnInterruptStatusChanged += delegate(CommandContext iContext, CommandInterruptStatus stat)
                {
                    if (stat == CommandInterruptStatus.Active)
                    {
                        context.ProgressMonitor.TaskStatus = Message.Format(@"Aborting Setup Update");
                        context.ProgressMonitor.TaskDetails = Message.Format(@"Aborting Setup Update");
                        setup.StopFluent(context);
                    }
                };

                try
                {
                    context.ProgressMonitor.BeginTask(Message.Format("Update Setup"), 100.0, null);
                    
                    // Lock fluent setup
                    if (setup.IsEditorOpen(context))
                    {
                        setup.CheckIfFluentBusy(context);
                        setup.GetCommunicator(context).LockApplication();
                    }

                    try
                    {
                        // Update Setup
                        context.ProgressMonitor.TaskDetails = Message.Format("Updating Setup...");
                        setup.Update(context);
                    }
                    catch (Exception)
                    {
                        // On failure, a session is stopped only in batch mode; an interactive
                        // editor is left open. Either way the original exception is rethrown.
                        if (setup.IsEditorOpen(context) && setup.IsInBatchMode(context)) setup.StopFluent(context);
                        throw;
                    }
                    finally
                    {
                        //Release Lock
                        if (setup.IsEditorOpen(context)) setup.GetCommunicator(context).UnlockApplication();
                    }
                }

                catch (CommandCancelledException)
                {
                    throw new CommandCancelledException("Setup Update Cancelled.");
                }
                catch (CortexCommException)
                {
                    // A communication error while the interrupt is active is taken as the outcome
                    // of the abort and is reported as a cancellation. Otherwise the error
                    // propagates unchanged.
                    if(context.InterruptStatus.Equals(CommandInterruptStatus.Active))
                        throw new CommandCancelledException("Solution Update Cancelled.");
                    else
                        throw;
                }
            
            }
        }
    }
}
