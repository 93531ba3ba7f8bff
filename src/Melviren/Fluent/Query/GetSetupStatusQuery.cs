/*
 * Works out the schematic status of a Fluent setup cell and maps a setup container to its solution
 * container. GetSetupStatus finds the first SetupData reference in the container and loads the
 * setup object and its stored flags. It turns them into a refresh-required or update-required
 * state, or leaves the state Unknown. It pairs that state with a display string chosen from the
 * system cell state. GetSolutionContainer follows the setup object to its solution object's
 * container.
 */
using System;
using System.Collections.Generic;
using Melviren.Core;
using Melviren.Core.Commands;
using Melviren.Core.Extensibility;
using Melviren.Core.UI;
using Melviren.Core.DataModel.ProjectSystem;
using ParamDescRef = Melviren.Core.DataModel.DataObjects.ParameterizationDescriptorReference;
using Melviren.Core.GeometryInterfaces;
using Melviren.Core.ProgressMonitoring;
using Melviren.Core.Locale;
using Melviren.Core.UI.TaskSupport;
using Melviren.Fluent.Common;
using Melviren.Fluent.Data;
using Melviren.Fluent.External;
using Melviren.ProjectSchematic.Queries;
using Melviren.ProjectSchematic;
using Melviren.Core.DataModel;
using Melviren.ProjectSchematic.Data;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Utilities;
namespace Melviren.Fluent.Query
{
#region GetSetupStatus
/// <summary>
/// Returns status of Fluent Setup Cell
/// </summary>
[Query("GetSetupStatus")]
public class GetSetupStatusQuery
{
    

    #region Arguments

    /// <summary>
    /// Command argument giving the Fluent Setup Container
    /// </summary>
    [Parameter]
    public DataContainerReference Container;

    [Parameter(IsOptional = true, IsReturnValue=true)]
    public Output<CellState> State;

    	#endregion
    	#region Execution
    /// <summary>Executes the command.</summary>
    public void Execute(QueryContext context)
    {
        // Stays Unknown when none of the rules below apply.
        Melviren.ProjectSchematic.State advancedState = Melviren.ProjectSchematic.State.Unknown;
        DataReference setupRef = null;
        string stateString = "wb2qh_uptodate";
        // The lock covers only the lookup; the reference found is used after the lock is released.
        using (context.ContainerReadLock(Container))
        {
            // Only the first SetupData reference counts; the break ends the search there.
            foreach (var dataRef in context.Project.GetDataReferencesByType(Container, "SetupData"))
            {
                setupRef = dataRef;
                break;
            }
        }
        // With no setup reference, the State output is never set.
        if (setupRef != null) // Check for fluent setup object
        {
            SetupData data = Utilities.GetFluentSetupObject(setupRef.Container, context);

            // just to be safe check if the fluent input is available
            bool foundWbpj = data.GetCurrentInputFile(context) != null;
            DataReference modelInfoRef = null;
            bool initValid = false;
            bool iterType = false;
            bool solutionStrategy = false;
            bool modelInfoCompatible = true;

            // Read before, and outside, the container lock below.
            bool isParamRefreshRequired = data.IsParamRefreshRequired(context);
            using (context.ContainerReadLock(setupRef.Container))
            {
                // Each property is cast directly, so it must be present with the expected type; a
                // null or non-bool value makes the unboxing cast throw.
                var inputData = context.Project.GetProperties(setupRef);
                modelInfoRef = (DataReference)inputData["ModelInfoFile"];
                initValid = (bool)inputData["InitializationValid"];
                iterType = (bool)inputData["IterationsSpecified"];
                solutionStrategy = (bool)inputData["UsingSolutionStrategy"];
                modelInfoCompatible = (bool)inputData["ModelInfoCompatible"];
                
            }

            // The branches run in priority order: missing input file, then parameter refresh, then
            // incompatible model info, then initialization and iteration flags. Only the first
            // match applies.
            if (!foundWbpj)
            {
                Output<Dictionary<string, List<DataContainerReference>>> outputs = new Output<Dictionary<string, List<DataContainerReference>>>();
                // With no input file, the state depends on upstream changes: any modified upstream
                // container gives RefreshRequired, otherwise UpdateRequired. The returned
                // collection's Count decides this, not the outputs argument.
                var modifiedContainers = GetModifiedUpstreamContainersQuery.InvokeAndWait(context, data.Container.ContainerReference, outputs);
                if (modifiedContainers.Count > 0)
                {
                    advancedState = Melviren.ProjectSchematic.State.RefreshRequired;
                }
                else
                {
                    advancedState = Melviren.ProjectSchematic.State.UpdateRequired;
                }
            }
            else if (isParamRefreshRequired)
            {
                advancedState = Melviren.ProjectSchematic.State.RefreshRequired;
            }
            else if (!modelInfoCompatible)
            {
                advancedState = Melviren.ProjectSchematic.State.UpdateRequired;
            }
            else if ((!initValid || !iterType) && !solutionStrategy)
            {
                advancedState = Melviren.ProjectSchematic.State.UpdateRequired;
            }

            // The next line indexes element 0, so the container must yield at least one cell; an
            // empty list throws ArgumentOutOfRangeException.
            List<DataReference> systemCells = Melviren.ProjectSchematic.Queries.GetCellsForContainer.InvokeAndWait(context, data.Container.ContainerReference, false);
            var systemCellState = Melviren.ProjectSchematic.Queries.GetSystemCellStateQuery.InvokeAndWait(context, systemCells[0]).State;
            // Any known system cell state switches the display string, whatever advancedState is.
            if (systemCellState != Melviren.ProjectSchematic.State.Unknown)
            {
                stateString = "wb2qh_fluent_setup";
            }

            // State is optional, so the result is set only when the caller supplied it.
            if(State != null)
            {
                State.Set(new CellState(advancedState, stateString));
            }

        }
    }
    
    #endregion
}
#endregion

    #region GetSolutionContainer
    [Query]
    public class GetSolutionContainer
    {


        #region Arguments

        [Parameter]
        public DataContainerReference SetupContainer;

        [Parameter(IsReturnValue = true)]
        public Output<DataContainerReference> SolutionContainer;


        #endregion

        #region Execution
        /// <summary>Executes the command.</summary>
        public void Execute(QueryContext context)
        {
            SetupData data = Utilities.GetFluentSetupObject(SetupContainer, context);

            // A null result means the container holds no Fluent setup object, and the query fails
            // instead of returning a container.
            if (data == null)
            {
                throw new ArgumentException(Message.Format("The provided SetupContainer is not a FLUENT Setup Container reference"));
            }
            // The solution container is reached through the setup object's solution object, not
            // looked up directly.
            SolutionContainer.Set(data.GetSolutionObject(context).Container.ContainerReference);
        }

        #endregion
    }
    #endregion

}
