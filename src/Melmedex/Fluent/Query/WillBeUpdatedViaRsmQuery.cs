using Melmedex.JobManager.Data;
using Melmedex.ProjectSchematic;
using Melmedex.Utilities;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.Commands;
using Melmedex.Addins.Infrastructure.Solving.Queries;

namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Query for determining if this component will be solved via the remote solve
    /// manager
    /// </summary>
    [Query("WillBeUpdatedViaRsmQuery", Namespace = "Fluent")]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "WillBeUpdatedViaRsmQuery")]
    public partial class WillBeUpdatedViaRsmQuery : IQuery
    {
        /// <summary>
        /// Command argument giving the Fluent Solution container
        /// </summary>
        [Parameter]
        public DataContainerReference Container;

        /// <summary>
        /// Special hack for the SC Addin, don't use this normally
        /// </summary>
        [Parameter(IsOptional = true)]
        public bool CheckingForSystemCoupling;

        /// <summary>
        /// Returns the selected configured queue if this component is configured to solve via RSM
        /// </summary>
        [Parameter(IsOptional = true)]
        public Output<string> RsmQueue;

        /// <summary>
        /// output bool
        /// </summary>
        [Parameter(IsReturnValue = true)]
        public Output<bool> WillBeUpdatedViaRsm;

        /// <summary>
        /// Command entry point.
        /// </summary>
        public void Execute(IQueryContext context)
        {
            // Re-init out params
            WillBeUpdatedViaRsm.Set(false);
            // RsmQueue is optional, so it is cleared only when the caller bound it; this leaves it
            // null unless a remote solve manager queue is found below.
            RsmQueue.SetIfNotNull(null);

            // The cast yields null if the container object is not a DataObjectContainer; the
            // settings lookup then receives null.
            DataObjectContainer solutionData = context.Project.GetContainerObject(Container, Addin.containerKey) as DataObjectContainer;

            ComponentSolveSettingsEntity entity = BaseGetComponentSolveSettingsQuery.GetComponentSolveSettingsDataObject(context, solutionData);
            if (entity == null)
            {
                // With no solve settings both outputs keep their reset values: false and no queue.
                return;
            }

            // Only the remote solve manager mode reports a queue; remote job manager mode counts
            // as remote but leaves RsmQueue null.
            if (entity.UpdateOption == JobRunMode.RemoteSolveManager)
            {
                RsmQueue.SetIfNotNull(entity.ConfiguredQueue);
            }
            // Either remote mode makes the result true; every other update option leaves it false.
            if (entity.UpdateOption == JobRunMode.RemoteSolveManager || entity.UpdateOption == JobRunMode.RemoteJobManager)
            {
                WillBeUpdatedViaRsm.Set(true);
            }
        }
    }
}
