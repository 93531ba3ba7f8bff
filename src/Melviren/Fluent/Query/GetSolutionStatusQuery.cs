namespace Melviren.Fluent.Query
{
    using System;
    using System.Collections.Generic;
    using Melviren.Core.Commands;
    using Melviren.Core.Commands.Standard;
    using Melviren.Core.DataModel;
    using Melviren.Core.DataModel.DataObjects;
    using Melviren.Core.DataModel.ProjectSystem;
    using Melviren.Fluent;
    using Melviren.Fluent.Data;
    using Melviren.ParameterManager.Commands;
    using Melviren.ProjectSchematic;
    using Melviren.ProjectSchematic.Queries;
    using Melviren.Utilities;

    /// <summary>
    /// Returns status of Fluent Setup Cell
    /// </summary>
    [Query("GetSolutionStatus")]
    public class GetSolutionStatusQuery : IQuery
    {
        /// <summary>
        /// Command argument giving the Fluent Setup Container
        /// </summary>
        [Parameter]
        public DataContainerReference Container;

        /// <summary>
        /// Return state of the Fluent Solution when connected with  upstream setup cell
        /// </summary>
        [Parameter(IsOptional = true, IsReturnValue = true)]
        public Output<CellState> State;

        /// <summary>
        /// Executes the query logic.
        /// </summary>
        /// <param name="context">The query context.</param>
        public void Execute(QueryContext context)
        {
            // State stays Cleared unless the solution is an intermediate result or was
            // interrupted; an intermediate result takes precedence over an interrupted status.
            State state = Melviren.ProjectSchematic.State.Cleared;
            State setupCellState = Melviren.ProjectSchematic.State.Cleared;
            DataReference solutionProperties = null;
            // Default icon, kept whenever the upstream setup cell is not Cleared or no setup cell
            // is found.
            string iconName = "wb2qh_fluent_solution";

            // Calling the common GetFrameworkVersion
            GetFrameworkBuildVersionQuery.InvokeAndWait(context);
            using (context.ContainerReadLock(Container))
            {
                // Only the first FluentSolutionProperties reference is used; any further ones are
                // ignored.
                foreach (DataReference solnDataRef in context.Project.GetDataReferencesByType(Container, "FluentSolutionProperties"))
                {
                    solutionProperties = solnDataRef;
                    break;
                }
            } // Release Container Read Lock

            // With no solution properties in the container, State is never set, so callers see no
            // output at all.
            if (solutionProperties != null)
            {
                // Get the interface to FluentSolutionProperties data object
                SolutionData fsData = Utilities.GetFluentSolutionObject(solutionProperties.Container, context);

                if (fsData != null)
                {
                    SolutionStatus solutionState = fsData.GetSolutionStatus(context);

                    if (fsData.isIntermediateResult(context))
                    {
                        state = Melviren.ProjectSchematic.State.Obsolete;
                    }
                    else if (solutionState == SolutionStatus.Interrupted)
                    {
                        state = Melviren.ProjectSchematic.State.Interrupted;
                    }

                    // Apply overlay to the solution cell as per the state

                    // Get upstream setup cell
                    List<DataReference> setupCells = GetCellsForContainer.InvokeAndWait(context, fsData.Container.ContainerReference, false);

                    // A solution with no upstream setup cell leaves setupCellState at its Cleared
                    // default, which still selects the up-to-date icon.
                    if (setupCells.Count > 0)
                    {
                        DataReference setupCellRef = setupCells[0];
                        setupCellState = GetSystemCellStateQuery.InvokeAndWait(context, setupCellRef).State;
                    }

                    // The icon follows the upstream setup cell, not this cell's own state, so an
                    // obsolete solution can still show the up-to-date icon.
                    if (setupCellState == Melviren.ProjectSchematic.State.Cleared)
                    {
                        iconName = "wb2qh_uptodate";
                    }
                }

                // State is optional, so a caller may omit it.
                if (State != null)
                {
                    State.Set(new CellState(state, iconName));
                }
            }
        }


    }
}
