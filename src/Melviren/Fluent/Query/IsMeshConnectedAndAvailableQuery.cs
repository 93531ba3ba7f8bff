using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using System;
using System.Collections.Generic;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Fluent.Data;
using Melviren.ProjectSchematic.Queries;
using Melviren.ProjectSchematic;


namespace Melviren.Fluent.Query
{
    /// <summary>
    /// Helper query to show warning dialog upon Setup->Edit. Returns true, 
    /// if upstream mesh is connected to setup cell with state as Modified 
    /// and Setup's MeshReference is null
    /// </summary>
    [Query("IsMeshConnectedAndAvailable")]
    public class IsMeshConnectedAndAvailableQuery : IQuery
    {
        /// <summary>
        /// Setup Container Reference
        /// </summary>
        [Parameter]
        public DataContainerReference Container;

        /// <summary>
        /// True if upstream mesh is connected to setup which is modified but not refreshed
        /// </summary>
        [Parameter(IsOptional = true, IsReturnValue = true)]
        public Output<bool> IsMeshAvailable;
        /// <summary>
        /// Executes the query logic.
        /// </summary>
        /// <param name="context">The query context.</param>
        public void Execute(QueryContext context)
        {
            // meshDataMissing starts true and is cleared only when all three conditions below
            // hold.
            DataReference setupDataReference = null;
            bool meshDataMissing = true;
            State setupState = State.Cleared;
            Guid upstreamMeshID = Guid.Empty;
            DataReference setupMeshReference = null;
            using (context.ContainerReadLock(Container))
            {
                // Only the first SetupData reference in the container is examined.
                foreach (DataReference solnDataRef in context.Project.GetDataReferencesByType(Container, "SetupData"))
                {
                    setupDataReference = solnDataRef;
                    break;
                }
            } // Release Container Read Lock

            if (setupDataReference != null)
            {
                // Get the interface to FluentSetupData data object
                SetupData setupData = Utilities.GetFluentSetupObject(setupDataReference.Container, context);

                // Use setupData's container which has been obtained from setupDataReference
                // Because if FluentSetupData is the proxy, container might be null
                DataContainerReference upstreamMesh = null;
                // The lock is taken on the setup object's own container rather than Container,
                // because the data reference's container may be a proxy.
                using (context.ContainerReadLock(setupData.Container.ContainerReference))
                {
                    upstreamMeshID = setupData.ConnectionKey;
                    setupMeshReference = setupData.MeshReference;                 
                } // Release Container Read Lock

                // An empty ConnectionKey means no upstream mesh is connected, so the source lookup
                // is skipped and the result stays true.
                if (upstreamMeshID != Guid.Empty)
                {
                    // Get the full dict that has key as upstream guids specified and value 
                    // as list of data container references associated with the upstream and type specified. 
                    var sources =  GetSourcesForContainer.InvokeAndWait(context, Container);
                    foreach (var upstreamMeshContainers in sources)
                    {
                        foreach (var container in upstreamMeshContainers.Value)
                        {
                            // The inner break leaves only the inner loop, so a SimulationModel
                            // container found in a later source overwrites an earlier match.
                            if(container.Type == "Melviren.Meshing.Core.Addin:SimulationModel")
                            {
                                upstreamMesh = container;
                                break;
                            }
                        }
                    }

                    if (upstreamMesh != (DataContainerReference) null)
                    {
                        // Get all cells of Simulation Type and check for their type
                        List<DataReference> cells = GetCellsForContainer.InvokeAndWait(context, upstreamMesh, false);
                        // Only the first cell of the mesh container is consulted for the state.
                        setupState = GetSystemCellStateQuery.InvokeAndWait(context, cells[0]).State;
                    }
                }
                   
                // Condition for mesh refresh not needed
                if (upstreamMeshID != Guid.Empty && setupMeshReference == null && setupState == State.Obsolete)
                {
                    // A connected mesh whose cell is Obsolete while setup holds no mesh reference
                    // is the modified-but-not-refreshed case, reported as false.
                    meshDataMissing = false;
                }
            }
            // Output is optional; SetIfNotNull skips assignment when the caller did not request
            // it.
            IsMeshAvailable.SetIfNotNull(meshDataMissing);
    }
    }
}
