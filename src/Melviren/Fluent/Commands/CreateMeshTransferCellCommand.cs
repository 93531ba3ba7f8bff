/*
 * Defines a private Fluent command that takes a data container reference and a transfer cell name.
 * Execute resolves the Fluent setup object for that container, then fetches the container object
 * stored under the addin's key and casts it to DataObjectContainer.
 */
using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;

using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.References;
using Melviren.Core.DataSpecs.StandardSpecs;


namespace Melviren.Fluent.Commands
{
    [Command("CreateMeshTransferCell", Namespace = "Fluent", Exposure = Melviren.Core.DataSpecs.ExposureLevel.Private)]
    public class CreateMeshTransferCellCommand : ICommand
    {
        [Parameter]
        public DataContainerReference Container;

        [Parameter]
        public string TransferCellName;

        public void Execute(CommandContext context)
        {
            var setupData = Utilities.GetFluentSetupObject(Container, context);
            var cont = (DataObjectContainer)context.Project.GetContainerObject(Container, Addin.containerKey);
        }
    }
}
