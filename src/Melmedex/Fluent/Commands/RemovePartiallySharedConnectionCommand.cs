/*
 * For the given container, takes its first component and, only if that component is shared,
 * deletes the shares connection between it and its system. It then pushes the container info to
 * the setup's editor when that editor is open.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.ProjectSchematic.Commands;
using Melmedex.ProjectSchematic.Queries;
using System.Collections.ObjectModel;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Commands
{
    [Command("RemovePartiallySharedConnection")]
    public class RemovePartiallySharedConnectionCommand : ICommand
    {
        [Parameter]
        public DataContainerReference Container { get; set; }

        public void Execute(IFullContext context)
        {
            ReadOnlyCollection<DataReference> componentCollection = GetComponentsForContainerQuery.InvokeAndWait(context, Container, false);
            // This needs at least one component, since indexing an empty collection throws.
            DataReference componentRef = componentCollection[0];

            // If the component is not shared, the command ends without changing anything.
            if (IsComponentSharedQuery.InvokeAndWait(context, componentRef))
            {
                DataReference systemRef = GetSystemForComponentQuery.InvokeAndWait(context, componentRef);
                DeleteSharesConnectionCommand.InvokeAndWait(context, componentRef, systemRef);
                var SetupData = Utilities.GetFluentSetupObject(Container, context);
                if (SetupData.IsEditorOpen(context))
                {
                    SetupData.SendContainerInfo(context);
                }
            }
        }
    }
}
