/*
 * A hidden command in the Fluent namespace. It locks the given container for writing, looks up its
 * container object by the add-in key and, if that object is found, enumerates its FluentSolution
 * data references.
 */
using System;

using Melviren.Core.Commands;
using Melviren.Core.DataSpecs;

using Melviren.Core.DataModel;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Util;

using Melviren.Fluent.Data;
using Melviren.UI.SchematicView.Commands;

namespace Melviren.Fluent.Commands
{
    [Command("CreateSolutionTransferCell",
        Namespace = "Fluent",
        Exposure = ExposureLevel.Hidden)]
    public class CreateSolutionTransferCellCommand : ICommand
    {
        [Parameter]
        public DataContainerReference Container;

        [Parameter]
        public string TransferCellName;

        public void Execute(CommandContext context)
        {
            System.Console.WriteLine(" Yes, I got it! ");
            // The using block holds the write lock across the lookup and the enumeration, and
            // releases it even if either throws.
            using (context.ContainerWriteLock(Container))
            {
                DataObjectContainer container = (DataObjectContainer)context.Project.GetContainerObject(Container, Addin.containerKey);
                // Null means no container object matched this reference and key, so the
                // enumeration is skipped.
                if (container != null)
                {
                    foreach (DataReference dataRef in context.Project.GetDataReferencesByType(Container, "FluentSolution"))
                    {
                        break;
                    }
                }
            }
        }
    }
}
