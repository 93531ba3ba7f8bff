/*
 * Replicates the "SetupUserData" data from a source data container into a target container, then
 * duplicates the source container's parameters for the target. Both containers are resolved first.
 * Replication runs while the source is read-locked and the target is write-locked. Parameter
 * duplication is invoked and waited on only after both locks are released.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.ParameterManager.Commands;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Commands
{
    [Command("DuplicateSetupUserData")]
    public partial class DuplicateSetupUserDataCommand : ICommand
    {
        private DataContainerReference container;
        [Parameter]
        public DataContainerReference Container
        {
            get { return container; }
            set { container = value; }
        }
        private DataContainerReference sourcecontainer;
        [Parameter]
        public DataContainerReference SourceContainer
        {
            get { return sourcecontainer; }
            set { sourcecontainer = value; }
        }

        public void Execute(IFullContext context)
        {
            // The lookup result is cast directly, so an object of another type throws
            // InvalidCastException before any lock is taken.
            DataObjectContainer targetContainer = (DataObjectContainer)context.Project.GetContainerObject(Container, Addin.containerKey);
            DataObjectContainer sourceContainer = (DataObjectContainer)context.Project.GetContainerObject(SourceContainer, Addin.containerKey);

            // The using blocks dispose in reverse order, so the target's write lock is released
            // before the source's read lock.
            using (context.ContainerReadLock(SourceContainer))
            using (context.ContainerWriteLock(Container))
            {
                FluentDataObjectReplicator replicator = new FluentDataObjectReplicator(sourceContainer, targetContainer, context.Project);
                replicator.Replicate(new string[] { "SetupUserData" });
            }

            // Duplicate parameters as well as reference to container should be updated
            ParameterManager.Commands.DuplicateParametersForContainerCommand.InvokeAndWait(context, SourceContainer, Container);
        }
    }
}
