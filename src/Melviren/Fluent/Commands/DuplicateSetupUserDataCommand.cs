/*
 * Copies the SetupUserData objects from one setup container into another, then duplicates the
 * output parameters from the source to the target. The source is read-locked and the target
 * write-locked during the copy, and the parameter duplication runs only after both locks are
 * released.
 */
using Melviren.Core.Commands;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Fluent.Data;
using Melviren.ParameterManager.Commands;
using System;


namespace Melviren.Fluent.Commands
{
    [Command("DuplicateSetupUserData")]
    public class DuplicateSetupUserDataCommand : ICommand
    {
        #region Parameters
        [Parameter] public DataContainerReference  Container;
        /// <summary>
        /// Container being copied from; Container above is the target that receives the copy.
        /// </summary>
        [Parameter] public DataContainerReference  SourceContainer;
        #endregion


        #region Command Execution
        public void Execute(CommandContext context)
        {
            // Get target and source containers
            DataObjectContainer container = (DataObjectContainer)context.Project.GetContainerObject(Container, Addin.containerKey);
            DataObjectContainer sourceContainer = (DataObjectContainer)context.Project.GetContainerObject(SourceContainer, Addin.containerKey);

            SetupData setupData = Utilities.GetFluentSetupObject(container.ContainerReference, context);

            Console.WriteLine(" IN DuplicateSetupUserDataCommand \n\n\n\n\n");
     
            // Locks are taken source first and released in reverse order when the using blocks
            // end.
            using (context.ContainerReadLock(SourceContainer))
            using (context.ContainerWriteLock(Container))
            {
                FluentDataObjectReplicator replicator = new FluentDataObjectReplicator(sourceContainer, container, context.Project);
                
                // Only the named data type is copied, unlike the full LockAndReplicateAll copy.
                replicator.Replicate(new string[] { "SetupUserData" });
            }


            // Duplicate the output parameters.
            DuplicateParametersForContainerCommand.InvokeAndWait(context, SourceContainer, Container);
        }
        #endregion
    }
}
