/*
 * Deletes the data object registered under ParameterID in Container. Before deleting it, the
 * command removes the Parameter Manager parameters bound to that object's "Value" property. It
 * looks the ID up through the parameters query, reads the object under a read lock, detaches and
 * deletes each bound parameter, and then deletes the object under a write lock.
 */
using System.Collections.Generic;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.ParameterManager;
using Melviren.Fluent;
using Melviren.ParameterManager.Commands;
using Melviren.ParameterManager.Queries;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Fluent.Query;

namespace Melviren.Fluent.Commands
{
    /// <summary>
    /// Delete Fluent parameters from the given Container.
    /// </summary>
    [CommandAttribute("DeleteParameter", Namespace = "Fluent")]
    public class DeleteParameterCommand : ICommand
    {

        /// <summary>
        /// Parameter reference to be deleted
        /// </summary>
        [ParameterAttribute()]
        public string ParameterID;
        /// <summary>
        /// Container of parameters.
        /// </summary>
        [ParameterAttribute()]
        public DataContainerReference Container;

        /// <summary>
        /// Returns without changes when ParameterID is not a key of the container's parameters, or
        /// when the stored object is not a DynamicDataObject.
        /// </summary>
        public void Execute(CommandContext context)
        {
            // The dictionary maps parameter IDs to references, and the reference's DataIdentifier
            // type-name pair is what locates the object in the container.
            Dictionary<string, DataReference> parameters = GetParametersQuery.InvokeAndWait(context, Container);
            if (!parameters.ContainsKey(ParameterID))
                return;

            DynamicDataObject par = null;
            using (context.ContainerReadLock(Container))
            {
                par = ((DataObjectContainer)context.Project.GetContainerObject(Container, Addin.containerKey)).GetDataObject(parameters[ParameterID].DataIdentifier.GetTypeNamePair()) as DynamicDataObject;
            }

            if (par != null)
            {
                //Remove the Association
                DataReferenceSet targetset = GetParametersForEntityPropertyQuery.InvokeAndWait(context, par.GetDataReference(), "Value");

                // Each bound parameter is disassociated first and then deleted. An exception from
                // the delete is discarded so the remaining parameters are still processed, but an
                // exception from the disassociation stops the command before the object is
                // deleted.
                foreach (var parRef in targetset)
                {
                    DisassociateParameterCommand.InvokeAndWait(context, parRef, par.GetDataReference(), "Value");
                    try
                    {
                        Melviren.ParameterManager.Commands.DeleteParameterCommand.InvokeAndWait(context, parRef);
                    }
                    catch { }
                }

                // The object is removed only after every association found for its "Value"
                // property has been handled.
                using (context.ContainerWriteLock(Container))
                {
                    ((DataObjectContainer)context.Project.GetContainerObject(Container, Addin.containerKey)).DeleteDataObject(par);
                }
            }


        }
    }
}
