/*
 * Runs an update of a Fluent setup object that belongs to the given container, while reporting
 * progress and allowing the user to abort. It first decides a flag that is passed to the setup's
 * update: the flag is true only when the setup is not connected to SC and the solution's container
 * is one of the listed remaining downstream containers. An abort handler stops Fluent. When the
 * editor is open, the application is locked around the update. Communication failures that happen
 * during an abort are reported as cancellations.
 */
using System;
using System.ComponentModel;
using System.Collections.Generic;
using System.Linq;
using Melmedex.Fluent.Data;
using Melmedex.ProjectSchematic.Update;
using Melmedex.Fluent.Common;
using Melmedex.Core.Commands;
using Melmedex.Core.ProgressMonitoring;
using System.Collections.ObjectModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent
{
    namespace Commands
    {
        [Melmedex.Core.Commands.CommandAttribute("UpdateSetup", Namespace = "Fluent")]
        public partial class UpdateSetupCommand : ICommand
        {
            /// <summary>
            /// Data Container that has the setup object to update.
            /// </summary>
            [ParameterAttribute]
            public DataContainerReference Container { set; get; }
            /// <summary>
            /// Update options.
            /// </summary>
            [ParameterAttribute(IsOptional = true, Default = null)]
            public UpdateOptions UpdateOptions { set; get; }
            // This parameter is used for optimizing upstream change callback updating logic 
            /// <summary>
            /// List of downstream containers remaining to be updated.
            /// </summary>
            [ParameterAttribute(IsOptional = true, Default=null)]
            public ReadOnlyCollection<Melmedex.Core.DataModel.ProjectSystem.DataContainerReference> RemainingDownstreamContainers { get; set; }            

            /// <summary>
            /// Main implementation of the Command.
            /// </summary>
            /// <param name="context">Command context</param>
            public void Execute(Melmedex.Core.Commands.IFullContext context)
            {
                // The using block disposes the monitor when Execute ends, even on an exception.
                // The code below reaches the same monitor through context.ProgressMonitor.
                using (IProgressMonitor parentProgressMonitor = context.ProgressMonitor)
                {
                    SetupData setup = Utilities.GetFluentSetupObject(Container, context);
                    SolutionData solutionData = setup.GetSolutionObject(context);

                    // When SC is available, upstream system controls everything.
                    bool safeToExecute = false;
                    // The flag keeps its false value whenever SC is connected, so the listed
                    // downstream containers are then ignored.
                    if (!setup.IsConnectedToSC())
                    {
                        // A null list gives false. For example, a list holding only other
                        // containers gives false, and a list that includes the solution's
                        // container gives true.
                        safeToExecute = (RemainingDownstreamContainers != null
                            && RemainingDownstreamContainers.Contains(((Core.DataModel.DataObjects.DataObject)solutionData).Container.ContainerReference));
                    }

                    // Interrupting is disabled but aborting is allowed, so the only cancellation
                    // path this command reacts to is the abort handled just below.
                    context.ProgressMonitor.CanInterrupt = false;
                    context.ProgressMonitor.CanAbort = true;
                    // The handler reads `setup` from the enclosing scope, so an abort raised at
                    // any later point can stop the running Fluent session.
                    context.CommandCancellationStatusChanged += (sender, e) =>
                    {
                        if (e.Status == CommandCancellationStatus.Aborting)
                        {
                            context.ProgressMonitor.TaskStatus = Melmedex.Core.Locale.Message.Format("Aborting Setup Update");
                            context.ProgressMonitor.TaskDetails = Melmedex.Core.Locale.Message.Format("Aborting Setup Update");
                            setup.StopFluent(context);
                        }
                    };

                    try
                    {
                        context.ProgressMonitor.BeginTask(Melmedex.Core.Locale.Message.Format("Update Setup"), 100.0, null);
                        // The application is locked only if the editor is open at this point. The
                        // finally block checks again, so the unlock depends on the editor still
                        // being open then.
                        if (setup.IsEditorOpen(context))
                        {
                            setup.CheckIfFluentBusy(context);
                            setup.GetCommunicator(context).LockApplication();
                        }
                        try
                        {
                            context.ProgressMonitor.TaskDetails = Melmedex.Core.Locale.Message.Format("Updating Setup...");
                            setup.Update(context, UpdateOptions, safeToExecute);
                        }
                        catch (Exception)
                        {
                            // Fluent is stopped on failure only in batch mode with the editor
                            // open. The original exception is then rethrown unchanged.
                            if (setup.IsEditorOpen(context) && setup.IsInBatchMode(context))
                            {
                                setup.StopFluent(context);
                            }
                            throw;
                        }
                        finally
                        {
                            if (setup.IsEditorOpen(context))
                            {
                                setup.GetCommunicator(context).UnlockApplication();
                            }
                        }
                    }
                    catch (CommandCancelledException)
                    {
                        // Any cancellation raised inside the update leaves this method as a new
                        // cancellation exception with a fixed message.
                        throw new CommandCancelledException("Setup Update Cancelled.");
                    }
                    catch (Cortex.CortexCommException)
                    {
                        // The abort handler stops Fluent, so a communication failure that arrives
                        // while aborting is turned into a cancellation. At any other time, the
                        // failure propagates as it is.
                        if (context.CancellationStatus.Equals(CommandCancellationStatus.Aborting))
                        {
                            throw new CommandCancelledException("Solution Update Cancelled.");
                        }
                        else
                        {
                            throw;
                        }
                    }
                }
            }
        }
    }
}
