namespace Melviren.Fluent.Query
{
    using Melviren.Core.Commands;
    using Melviren.Core.DataModel;
    using Melviren.Core.DataModel.DataObjects;
    using Melviren.Core.DataModel.ProjectSystem;
    using Melviren.Fluent.Data;
    using Melviren.ParameterManager.Commands;
    using Melviren.ProjectSchematic;
    using Melviren.ProjectSchematic.Queries;
    using Melviren.Utilities;

    /// <summary>
    /// Helper query to find if Parameter refresh is needed.
    /// </summary>
    [Query("IsParameterOutOfDate")]
    public class IsParameterOutOfDateQuery : IQuery
    {
        /// <summary>
        /// Setup Container Reference
        /// </summary>
        [Parameter]
        public DataContainerReference Container;

        /// <summary>
        /// True if parameters are out of date.
        /// </summary>
        [Parameter(IsOptional = true, IsReturnValue = true)]
        public Output<bool> IsOutOfDate;
        /// <summary>
        /// Executes the query logic.
        /// </summary>
        /// <param name="context">The query context.</param>
        public void Execute(QueryContext context)
        {
            DataReference setupDataReference = null;
            // Defaults to false, so a container without SetupData reports parameters as up to
            // date.
            bool outOfDate = false;
            using (context.ContainerReadLock(Container))
            {
                // Only the first SetupData reference is used.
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

                // The check runs outside the container read lock taken above.
                outOfDate = setupData.IsParamRefreshRequired(context);
            }
            IsOutOfDate.SetIfNotNull(outOfDate);
        }
    }
}
