/*
 * Adds a new TGrid-type container to the project under the given name, then fills it with a
 * TGridData object and a mesh provider while holding its write lock, and hands the container's
 * reference back through the optional output.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Fluent.Data;
using Melmedex.Core.ProgressMonitoring;

namespace Melmedex.Fluent.Commands
{
    [Command("CreateTGridContainer")]
    public class CreateTGridContainerCommand : ICommand
    {
        [Parameter]
        public string Name { get; set; }

        [Parameter(IsReturnValue = true)]
        [Optional]
        public Output<DataContainerReference> CreatedContainer { get; set; }

        /// <summary>
        /// Creates a new container of Fluent mesh data type.
        /// </summary>
        public void Execute(IFullContext context)
        {
            const string type = "Melmedex.Fluent.Addin:TGridContainer";
            DataObjectContainer container = new DataObjectContainer(type);
            // The container is added to the project first, because locking it for writing needs
            // its reference.
            DataContainerReference reference = context.Project.AddContainer(container, Name, Addin.containerKey);
            // The using block releases the write lock even if either constructor below throws.
            using (context.ContainerWriteLock(reference))
            {
                new TGridData("TGridData", container);
                new FluenttgMeshProvider("TGridData", container);
            }
            // CreatedContainer is optional, so it may be null when the caller wants no result.
            Output.SetIfNotNull(CreatedContainer, reference);
        }
    }
}
