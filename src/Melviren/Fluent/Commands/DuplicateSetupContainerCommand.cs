using System.Collections.Generic;
using Melviren.Core.Commands;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.ProgressMonitoring;
using Melviren.Fluent.Data;
using Melviren.Fluent.Query;
using Melviren.ParameterManager.Commands;
using Melviren.ProjectSchematic;
using Melviren.ProjectSchematic.Queries;
using Melviren.Utilities;
using System;


namespace Melviren.Fluent.Commands
{
    /// <summary>
    /// Copies a setup system with its data, external files and output parameters, detaches the copy
    /// from its mesh and carries over an up-to-date state from the source.
    /// </summary>
    [Command("DuplicateSetupContainer")]
    public class DuplicateSetupContainerCommand : ICommand
    {
        #region Parameters
        [Parameter] public string                                                            Name;
        [Parameter] public DataContainerReference                                            Container;
        [Parameter] public Dictionary<DataContainerReference, DataContainerReference>        UpstreamContainerMap;
        /// <summary>
        /// Set only when the duplicated container reference is not null.
        /// </summary>
        [Parameter(IsReturnValue = true)] public Output<DataContainerReference>              CreatedContainer;
        [Parameter] public Dictionary<string, List<string>> AllSystemProperties;
        #endregion


        #region Command Execution
        public void Execute(CommandContext context)
        {
            // Invoke generic system duplication command to make a copy of the container in the project.  This copies all the data objects too.
            DataContainerReference duplicatedContainer = CreateSetupContainerCommand.InvokeAndWait(context, Name);

            // Get the actual containers vs references.
            DataObjectContainer duplicatedObjectContainer = (DataObjectContainer)context.Project.GetContainerObject(duplicatedContainer, Addin.containerKey);
            DataObjectContainer originalObjectContainer   = (DataObjectContainer)context.Project.GetContainerObject(Container,            Addin.containerKey);

            // Get the fluent setup objects for both containers.
            SetupData duplicatedSetupData = Utilities.GetFluentSetupObject(duplicatedContainer, context);
            // The original setup is looked up through its container object's reference, which
            // comes from the same project lookup as the duplicate.
            SetupData originalSetupData   = Utilities.GetFluentSetupObject(originalObjectContainer.ContainerReference, context);

            // Make sure that any fluent GUI is saved.
            if (originalSetupData.IsEditorOpen(context)) originalSetupData.Save(context);

            // Get a new replicator object to copy the setup data.
            FluentDataObjectReplicator replicator = new FluentDataObjectReplicator(originalObjectContainer, duplicatedObjectContainer, context.Project);


            // Copy over all the data.
            replicator.LockAndReplicateAll(context, UpstreamContainerMap);

            // Clean up some of the duplicated data.
            if (duplicatedSetupData != null)
            {
                // Lock the object for modification.
                using (context.ContainerWriteLock(duplicatedSetupData.Container.ContainerReference))
                {
                    // Disconnect the points from the mesh entity and set the connection tracking data to its default values.
                    duplicatedSetupData.ConnectionKey = Guid.Empty;
                    // Clearing the mesh link keeps the copy from sharing the original's mesh
                    // connection; the empty key marks it as not yet connected.
                    duplicatedSetupData.MeshEntity = null;
                }

                // Duplicate the external files.
                DataReference originalSystem   = Utilities.GetSystemReferenceFromContainerReference(Container,          context);
                DataReference duplicatedSystem = Utilities.GetSystemReferenceFromContainerReference(duplicatedContainer, context);
                string        newSystemName    = "Copy of " + originalSystem.Name;
                // The fallback name is replaced whenever the duplicated system can be resolved, so
                // the copy's files follow its actual system name.
                if (duplicatedSystem != null) newSystemName = duplicatedSystem.Name;

                // Only the first entry under "UniqueSystemDir" is used; a missing key throws
                // before any files are copied.
                string newSystemID = ListOps.First(AllSystemProperties["UniqueSystemDir"]);

                // The system ID is set before DuplicateFiles so the copied files are placed under
                // the new system's directory.
                duplicatedSetupData.systemID = newSystemID;

                duplicatedSetupData.DuplicateFiles(context, originalSystem.Name, newSystemName);


                // Duplicate the output parameters.
                DuplicateParametersForContainerCommand.InvokeAndWait(context, Container, duplicatedContainer);

                // The duplicate takes over the state of the original setup cell.
                CellState originalState = GetSetupStatusQuery.InvokeAndWait(context, originalObjectContainer.ContainerReference);

                // Any other source state is left as the copy's default, so only an up-to-date
                // original makes an up-to-date copy.
                if (originalState.State == State.UpToDate)
                {
                    // Lock the container for modification.
                    using (context.ContainerWriteLock(duplicatedSetupData.Container.ContainerReference))
                    {
                        // Set the state to up-to-date-  use signal refresh, so that all the dependent cells get updated in the project schematic too.
                        duplicatedSetupData.Container.SignalRefreshed();

                        // If the cell's state is up-to-date, then its output parameters are generated as well.
                        duplicatedSetupData.Container.SignalOutputsGenerated();
                    }
                }
            }

            // Set up the output.
            CreatedContainer.SetIfNotNull(duplicatedContainer);
        }
        #endregion
    }
}
