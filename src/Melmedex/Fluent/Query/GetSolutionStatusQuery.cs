/*
 * Computes the schematic state and quick-help id for a Fluent solution container and returns them
 * through the State output parameter. Execute takes the first "FluentSolutionProperties" reference
 * under a read lock and loads its solution object. It then derives the state from an intermediate
 * result, an interrupted run, the first parent component's state, and whether Fluent is idle with
 * no iterations done. When a coupled server container exists, the help id comes from DefaultState
 * instead. Nothing is returned when no such reference exists or State is null.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.Commands; 
using Melmedex.Core.DataModel;
using Melmedex.ProjectSchematic.Queries;
using Melmedex.ProjectSchematic;

namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Returns status of Fluent Setup Cell
    /// </summary>
    [Query("GetSolutionStatus")]
    public class GetSolutionStatusQuery : Melmedex.Core.Commands.IQuery
    {

        /// <summary>
        /// Command argument giving the Fluent Setup Container 
        /// </summary>
        [Parameter]
        public Melmedex.Core.DataModel.ProjectSystem.DataContainerReference Container
        {
            get;
            set;
        }

        /// <summary>
        /// Return channel for the computed state; Execute fills it only when a caller supplies it.
        /// </summary>
        [Parameter(IsOptional = true, IsReturnValue = true)]
        public Output<ComponentState> State
        {
            get;
            set;
        }

        /// <summary>
        /// Read only when a coupled server container exists, and then it must be non-null and hold
        /// a string under "ComponentQuickHelpId", or the lookup or cast throws.
        /// </summary>
        [Parameter(IsOptional = true)]
        public Dictionary<string, object> DefaultState
        {
            get;
            set;
        }

        //Command Implementation
        public void Execute(IQueryContext context)
        {
            // Undefined is the default that the later checks overwrite; if none of them fires,
            // Undefined is what gets reported.
            ProjectSchematic.State probState = ProjectSchematic.State.Undefined;
            ProjectSchematic.State parentProbState = ProjectSchematic.State.Undefined;
            Core.DataModel.DataReference fluentSolutionData = null;
            string stateHelp = "wb2qh_fluent_solution";

            Core.DataModel.ProjectSystem.IProjectService projectService = context.Project;
            using (context.ContainerReadLock(this.Container))
            {
                IEnumerable<Core.DataModel.DataReference> dataRefs =
                    projectService.GetDataReferencesByType(this.Container, "FluentSolutionProperties");

                // Only the first reference matters: the loop keeps it and stops.
                foreach (Core.DataModel.DataReference item in dataRefs)
                {
                    fluentSolutionData = item;
                    break;
                }
            }

            if (fluentSolutionData != null)
            {
                Data.SolutionData solutionData = Utilities.GetFluentSolutionObject(
                    fluentSolutionData.Container, context);
                bool INTERRUPTED = false;

                //Is the case valid
                if (solutionData != null)
                {
                    Data.SolutionStatus status = solutionData.GetSolutionStatus(context);
                    // An intermediate result wins over an interrupted status, so in that case
                    // INTERRUPTED stays false and the state is NeedsUpdate.
                    if (solutionData.IsIntermediateResult(context))
                    {
                        probState = ProjectSchematic.State.NeedsUpdate;
                    }
                    else if (status == Data.SolutionStatus.Interrupted)
                    {
                        //Need this maintain the Yellow ! icon as well as let
                        //Downstream cells know an update is needed

                        // make it "interrupted"
                        INTERRUPTED = true;
                        probState = ProjectSchematic.State.Interrupted;
                    }

                    IEnumerable<Core.DataModel.DataReference> dataReferences =
                        GetComponentsForContainerQuery.InvokeAndWait(context, solutionData.Container.ContainerReference, false);

                    // Only the first component's state is used; with no components,
                    // parentProbState stays Undefined.
                    if (dataReferences.Count() > 0)
                    {
                        Core.DataModel.DataReference parentComponent = dataReferences.First();
                        parentProbState = GetSystemComponentStateQuery.InvokeAndWait(context, parentComponent).State;
                    }
                    
                    // The up-to-date help id is chosen only when the parent reports Undefined,
                    // whatever probState turns out to be.
                    if (parentProbState == ProjectSchematic.State.Undefined)
                    {
                        stateHelp = "wb2qh_uptodate";
                    }

                    // Check if the parent models are "uptodate" AND 
                    // the Fluent process is NOT running AND 
                    // that the iterations are zero = NEEDS UPDATE 
                    if (probState == ProjectSchematic.State.Undefined &&
                        parentProbState == ProjectSchematic.State.Undefined &&
                        !Utilities.IsFluentRunning(context, solutionData.Container.ContainerReference))
                    {
                        Data.SolutionListManager sltManager = solutionData.GetSolutionList(context);

                        // A missing solution list or a CurrentPoint of zero or less means nothing
                        // has been computed yet. For example, CurrentPoint 0 gives NeedsUpdate,
                        // while CurrentPoint 50 leaves the state Undefined.
                        if (sltManager == null ||
                            sltManager.CurrentPoint <= 0)
                        {
                            probState = ProjectSchematic.State.NeedsUpdate;
                        }
                    }
                }

                // Check for server coupling. In this case, if this project file is
                // just a shell, the state help document has to be delivered by the
                // server

                if (GetCoupledServerContainerQuery.InvokeAndWait(context, this.Container) != null)
                {
                    // This overrides any help id chosen above, and it runs even when solutionData
                    // was null.
                    stateHelp = (string)DefaultState["ComponentQuickHelpId"];
                }
                
                if (State != null)
                {
                    ComponentState compState = new ComponentState(probState, stateHelp);
                
                    // The flag is set in addition to the Interrupted state so the result is also
                    // shown as interrupted.
                    if (INTERRUPTED)
                    {
                        compState.ShowAsInterrupted = true;
                    }
                    State.Set(compState);
                }
            }
        }
    }
}
