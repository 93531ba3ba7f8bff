/*
 * Duplicates a Fluent solution container: it creates a new solution container under the given
 * Name, then copies the source container's data objects whose type string starts with
 * "ParameterAdapter", plus "FluentLauncherSettings", into it. It then copies the source's
 * parameters and prepares a Fluent work directory under the first "UniqueSystemDir" system
 * property. The copy's initial-condition link is cleared. The copy is marked refreshed when the
 * source's first cell is up to date, and the new container reference is returned through
 * CreatedContainer.
 */
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataModel.DataObjects;
using System.Collections.Generic;
using System.Linq;
using Melviren.ProjectSchematic.Queries;
using Melviren.ProjectSchematic;
using Melviren.ParameterManager.Commands;
using System.IO;
using Melviren.Utilities;
using Melviren.Core;
using Melviren.Fluent.Data;

namespace Melviren.Fluent.Commands
{
	[Command("DuplicateSolutionContainer")]
	public class DuplicateSolutionContainerCommand
	{
		[Parameter]
		public string Name;

		[Parameter]
		public DataContainerReference Container;

		[Parameter]
		public Dictionary<DataContainerReference, DataContainerReference> UpstreamContainerMap;

		[Parameter(IsReturnValue = true)]
		public Output<DataContainerReference> CreatedContainer;

		/// <summary>
		/// Must hold the key "UniqueSystemDir", because the dictionary indexer throws otherwise;
		/// the first entry of that list names the instance directory for the work folder.
		/// </summary>
		[Parameter]
		public Dictionary<string, List<string>> AllSystemProperties;

		public void Execute(CommandContext context)
		{
			DataContainerReference solRef = CreateFluentSolutionContainer.InvokeAndWait(context, Name);
			context.Project.GetContainerObject(solRef, Addin.containerKey);
			SolutionData ourSolObj = Utilities.GetFluentSolutionObject(Container, context);
			SolutionData newSolObj = Utilities.GetFluentSolutionObject(solRef, context);
			newSolObj.GetDataReference();
			StandardDataObjectReplicator replicator = new StandardDataObjectReplicator(ourSolObj.Container, newSolObj.Container, context.Project);
			List<string> types = new List<string>();
			// The type list is built under a read lock on the source, so only adapter types
			// actually present there are replicated.
			using (context.ContainerReadLock(Container))
			{
				foreach (DataObject obj in ourSolObj.Container.GetAllDataObjects())
				{
					if (obj.TypeString.StartsWith("ParameterAdapter"))
					{
						types.Add(obj.TypeString);
					}
				}
			}
			types.Add("FluentLauncherSettings");
			// Both locks are held together so that neither the source nor the new container
			// changes while objects are copied.
			using (context.ContainerReadLock(Container))
			using (context.ContainerWriteLock(solRef))
			{
				replicator.Replicate(types);
			}
			//Copy all of our parameters
			DuplicateParametersForContainerCommand.InvokeAndWait(context, Container, solRef);
			string instDir = ListOps.First(AllSystemProperties["UniqueSystemDir"]);
			{
				string workingDir = context.Project.FileManager.AddInWorkDirectory(instDir, "Fluent"); //Need unique dir for the new container
				if (!Directory.Exists(workingDir))
				{
					Directory.CreateDirectory(workingDir);
				}
				using (context.ContainerWriteLock(newSolObj.Container.ContainerReference))
				{
					// The copy starts with no initial-condition link: the key is reset to
					// Guid.Empty and the entity to null.
					newSolObj.InitialConditionConnectionKey = System.Guid.Empty;
                    newSolObj.InitialConditionEntity = null;
				}
				//Refresh the solution component to an UpToDate state
				List<DataReference> newCells = GetCellsForContainer.InvokeAndWait(context, Container, false);
				// Only the state of the first cell returned for the source container is checked;
				// if it is UpToDate the new container signals a refresh, and otherwise it is left
				// as it is.
				CellState state = GetCellStateQuery.InvokeAndWait(context, newCells[0]);
				if (state.State == State.UpToDate)
				{
					using (context.ContainerWriteLock(newSolObj.Container.ContainerReference))
					{
						newSolObj.Container.SignalRefreshed();
					}
				}
				//Return the container reference that we just created
				Output.SetIfNotNull(CreatedContainer, solRef);
			}
		}
	}
}
