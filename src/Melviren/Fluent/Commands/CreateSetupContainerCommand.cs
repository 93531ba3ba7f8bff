/*
 * Creates a new Fluent setup container and fills it with setup data, run settings and a setup
 * provider. It then adds the container to the project under the given name and the addin's
 * container key, and returns the resulting reference.
 */
using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataSpecs.StandardSpecs;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.References;
using Melviren.Core.ProgressMonitoring;
using Melviren.Fluent.Data;

namespace Melviren.Fluent.Commands
{
    [Command("CreateSetupContainer")]
    public class CreateSetupContainerCommand : ICommand
    {
        [Parameter]
        public string Name;

        [Optional]
        [Parameter(IsReturnValue = true)]
        public Output<DataContainerReference> CreatedContainer;

        public void Execute(CommandContext context)
        {
            DataObjectContainer cont = new FluentSetupContainer("Melviren.Fluent.Addin:SetupContainer");
            SetupData sd = new SetupData("SetupData", cont);
            RunSettings rs = new RunSettings("RunSettings", cont);

            //Putting the gui/mesh/ settings in the SetupProvider as this mimics FluentInaction.
            FluentSetupProvider fg = new FluentSetupProvider("SetupData",cont);

            // The child objects are constructed against cont before it is added, so the project
            // receives an already populated container.
            DataContainerReference dataContainerRef = context.Project.AddContainer(cont, this.Name, Addin.containerKey);

            // CreatedContainer is optional, so the reference is only written out when the caller
            // supplied it.
            Output.SetIfNotNull(CreatedContainer, dataContainerRef);
        }
    }
}
