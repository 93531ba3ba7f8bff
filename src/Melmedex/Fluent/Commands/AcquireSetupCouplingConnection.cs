/*
 * Two hidden commands manage the link between a Fluent system and a System Coupling server.
 * AcquireSetupCouplingConnection starts from a setup container and finds the solution and setup
 * containers of the same system. It refuses to link a solution that is already coupled, creates
 * the coupling to the given server container, and marks the setup container as modified. It then
 * tells an open editor the new coupling state and switches solve mode to parallel while connected.
 * InvalidateCoupledUpdate starts from a solution container and marks the solution container of its
 * system as modified. Each class carries its own copy of the same container lookup helper.
 */
using System;

using Melmedex.ProjectSchematic.Commands;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Locale;
using Melmedex.Core.ProgressMonitoring;

using ProjectSchematic = Melmedex.ProjectSchematic;

using Fluent = Melmedex.Fluent;
using FluentData = Melmedex.Fluent.Data;
using JobQuery = Melmedex.JobManager.Data;

namespace Melmedex.Fluent.Commands
{
    #region AcquireSetupCouplingConnection

/// <summary>
/// Connects two solutions (Fluent and System Coupling), without specifing whether
/// the solution is to be coupled or not
/// </summary>

    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SetupContainer", "AcquireCouplingConnection")]
    [Command("AcquireSetupCouplingConnection", Exposure = ExposureLevel.Hidden, Namespace = "Fluent"), ]
    public class AcquireSetupCouplingConnection : ICommand
    {
        /// <summary>
        /// Backing field for Container; ValidateArguments requires it to be a setup container
        /// before any lookup uses it.
        /// </summary>
        private DataContainerReference container;
        [Parameter]
        public DataContainerReference Container
        {
            get { return container; }
            set { container = value; }
        }
        /// <summary>
        /// Server side of the link, passed unchanged to CreateContainerCouplingCommand; its type is
        /// not checked here.
        /// </summary>
        private DataContainerReference couplingservercontainer;
        [Parameter]
        public DataContainerReference CouplingServerContainer
        {
            get { return couplingservercontainer; }
            set { couplingservercontainer = value; }
        }

        /// <summary>
        /// The order of steps matters. Validation runs first, so the system lookup starts from a
        /// setup container. The coupling check runs before the coupling is created, so one solution
        /// is linked to at most one server.
        /// </summary>
        public void Execute(IFullContext context)
        {
            ValidateArguments(context);
            DataReference system = Utilities.GetSystemReferenceFromContainerReference(Container, context);
            // Each lookup returns the first container in the system with the given type, or null
            // when none matches.
            DataContainerReference solutionContainer = GetDataContainerReferenceByContainerType("Melmedex.Fluent.Addin:SolutionContainer", context, system);
            DataContainerReference setupContainer = GetDataContainerReferenceByContainerType("Melmedex.Fluent.Addin:SetupContainer", context, system);
            Fluent.Data.SetupData setupData = Utilities.GetFluentSetupObject(setupContainer, context);
            // A non-null result means the solution is already coupled. Throwing at this point
            // leaves the project untouched, because no coupling has been created yet.
            DataContainerReference existingServer = Melmedex.ProjectSchematic.Queries.GetCoupledServerContainerQuery.InvokeAndWait(context, solutionContainer);
            if (existingServer != null)
            {
                throw new InvalidOperationException(Message.Format("The {0} may only be linked to one System Coupling system.", Melmedex.Addins.Infrastructure.Utilities.FormatUtilities.FormatComponentDisplayName(Container)));
            }
            ProjectSchematic.Commands.CreateContainerCouplingCommand.InvokeAndWait(context, solutionContainer, CouplingServerContainer);
            // The write lock covers only SignalModified, which flags the setup container as
            // changed once the coupling exists.
            using (context.ContainerWriteLock(this.Container))
            {
                context.Project.SignalModified(this.Container);
            }
            // The editor is sent the state read back through IsConnectedToSC after the coupling
            // step, not a fixed value.
            if (setupData.IsEditorOpen(context))
            {
                setupData.GetCommunicator(context).WbSetSystemCouplingEnabled(setupData.IsConnectedToSC());
            }
            // Solve settings change only while connected. If the solution data or its settings are
            // missing, the command returns quietly and the coupling stays in place.
            if (setupData.IsConnectedToSC())
            {
                var solutionData = Utilities.GetFluentSolutionObject(solutionContainer, context);
                if (solutionData == null)
                    return;
                var newSettings = solutionData.GetComponentSolveSettingsEntity(context);
                if (newSettings == null)
                    return;
                // The lock is taken on the solution container because the settings entity comes
                // from the solution data. UpdateOption is written only when it differs: any other
                // mode becomes Parallel, and Parallel is left as it is.
                using (context.ContainerWriteLock(solutionContainer))
                {
                    //if SC connected check mode of solve
                    if (newSettings.UpdateOption != JobQuery.JobRunMode.Parallel)
                        newSettings.UpdateOption = JobQuery.JobRunMode.Parallel;
                }
            }
        }

        /// <summary>
        /// Compares the container's type string with the setup container type. The message reports
        /// the actual type it found.
        /// </summary>
        private void ValidateArguments(IFullContext context)
		{
            if(context.Project.GetContainerType(Container) != "Melmedex.Fluent.Addin:SetupContainer")
            {
                throw new ArgumentException(Message.Format("The Container parameter must be of type {0}.  It is of type {1}", "Melmedex.Fluent.Addin:SetupContainer", context.Project.GetContainerType(Container)));
            }
        }

        /// <summary>
        /// Holds a read lock on the system's own container while it binds the system entity and
        /// scans ContainsContainers in order. If the entity does not bind it returns null, and if
        /// several containers share the type only the first is returned.
        /// </summary>
        internal static DataContainerReference GetDataContainerReferenceByContainerType(string type, IQueryContext context, DataReference system)
        {
            using (context.ContainerReadLock(system.Container))
            {
                ProjectSchematic.Data.SystemEntity systemEntity = ((IExecutionContext)context).Project.TryBind<ProjectSchematic.Data.SystemEntity>(system);
                if (systemEntity != null)
                {
                    foreach (DataContainerReference data in systemEntity.ContainsContainers)
                    {
                        if (((IExecutionContext)context).Project.GetContainerType(data) == type)
                        {
                            return data;
                        }
                    }
                }
            }
            // Reached when the system entity could not be bound or no contained container has the
            // requested type.
            return (DataContainerReference)null;
        }
    }
    #endregion
    #region InvalidateCoupledUpdate

    /// <summary>
/// Invalidates the Solution container to reflect if change in connection to SC.
/// </summary>
[DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "InvalidateCoupledUpdate")]
[Command("InvalidateCoupledUpdate", Exposure = ExposureLevel.Hidden, Namespace = "Fluent"), ]
    public class InvalidateCoupledUpdate : ICommand
    {

        /// <summary>
        /// Must be a solution container; Execute checks this before it resolves the system.
        /// </summary>
        [Parameter]
        public DataContainerReference Container
        {
            get;
            set;
        }

        /// <summary>
        /// If no system is found for Container, nothing is marked. Otherwise the solution container
        /// of that system is flagged as modified under its own write lock.
        /// </summary>
        public void Execute(IFullContext context)
        {
            ValidateArguments(context);
            DataReference system = Utilities.GetSystemReferenceFromContainerReference(Container, context);
            if (system != null)
            {
                DataContainerReference solutionContainer = GetDataContainerReferenceByContainerType("Melmedex.Fluent.Addin:SolutionContainer", context, system);
                using (context.ContainerWriteLock(solutionContainer))
                {
                    context.Project.SignalModified(solutionContainer);
                }
            }
        }

        /// <summary>
        /// Same type check as in AcquireSetupCouplingConnection, but against the solution container
        /// type.
        /// </summary>
        private void ValidateArguments(IFullContext context)
        {
            if (context.Project.GetContainerType(Container) != "Melmedex.Fluent.Addin:SolutionContainer")
            {
                throw new ArgumentException(Message.Format("The Container parameter must be of type {0}.  It is of type {1}", "Melmedex.Fluent.Addin:SolutionContainer", context.Project.GetContainerType(Container)));
            }
        }

        /// <summary>
        /// Same lookup logic as
        /// AcquireSetupCouplingConnection.GetDataContainerReferenceByContainerType, kept separately
        /// in this class: returns the first contained container of the given type, or null.
        /// </summary>
        internal static DataContainerReference GetDataContainerReferenceByContainerType(string type, IQueryContext context, DataReference system)
        {
            using (context.ContainerReadLock(system.Container))
            {
                ProjectSchematic.Data.SystemEntity systemEntity = ((IExecutionContext)context).Project.TryBind<ProjectSchematic.Data.SystemEntity>(system);
                if (systemEntity != null)
                {
                    foreach (DataContainerReference data in systemEntity.ContainsContainers)
                    {
                        if (((IExecutionContext)context).Project.GetContainerType(data) == type)
                        {
                            return data;
                        }
                    }
                }
            }
            return (DataContainerReference)null;
        }
    }
    #endregion
}
