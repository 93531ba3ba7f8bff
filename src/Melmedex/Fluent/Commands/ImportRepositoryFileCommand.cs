using System.Linq;

using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.ProgressMonitoring;

using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Commands
{
	/// <summary>
	/// <para> Imports the FLUENT mesh/case file from EKM Repository</para>
	/// </summary>	
	[Command("ImportRepositoryFile")]
	[DataContainerMethodForJournalingAttribute("Melmedex.Fluent.Addin:SetupContainer", "ImportRepositoryFile")]
	public class ImportRepositoryFileCommand : ICommand
	{
		/// <summary>
		/// Reference to Fluent Setup Container
		/// </summary>
		[Parameter]
		public DataContainerReference SetupContainer;
		/// <summary>
		/// Reference to Case/Mesh file for Fluent
		/// </summary>
		[Parameter]
		public DataReference File;
		/// <summary>
		/// Reference to Fluent's File type
		/// </summary>
		[Parameter]
		public FileType FileType;

        /// <summary>
        /// Execute specified command in given context w/o generating any Journal file
        /// </summary>		
        /// <param name="context">The context of the command.</param>
        public void Execute(IFullContext context)
        {
            // The shared import routine does the mesh or case import; the container signal below
            // only runs after it returns.
            ImportMeshOrCaseCommand.Execute(context, SetupContainer, null, File, FileType, true);
            // The setup container is fetched after the import so the signal goes to the container
            // the import just changed.
            var setupContainer = (DataObjectContainer)context.Project.GetContainerObject(SetupContainer, Addin.containerKey);
            var writer = (IWriteLockContainer)context;
            // The refresh signal is raised under the container's write lock and the lock is
            // released at the end of the using block.
            using (writer.ContainerWriteLock(setupContainer.ContainerReference))
            {
                setupContainer.SignalFilesRefreshed();
            }
        }
    }
}
