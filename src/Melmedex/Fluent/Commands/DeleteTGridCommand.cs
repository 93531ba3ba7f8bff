using System;
using System.Xml.Serialization;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Utilities;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Commands
{
	/// <summary>
	///  Command to do cleanup on TGrid Cell Deletion
	/// </summary>
	[Command("DeleteTGrid", Namespace = "Fluent")]
	public class DeleteTGridCommand : ICommand
	{
		/// <summary>
		/// TGrid Container Reference
		/// </summary>
		[Parameter]
		public DataContainerReference Container { get => container; set => container = value; }

		private DataContainerReference container;

		/// <summary>
		/// Called when controlling UI Invokes a predefined command.
		/// </summary>
		/// <param name="context">
		/// Context in which to run this command.
		/// A context represents the application context of a command. 
		/// A command executes within a write scope in the data model 
		/// and is controlled by the command manager for Melmedex.Core for example. 
		/// A message from an add-in user interface is also wrapped as a 
		/// command run, so the same execution model is followed for all 
		/// commands.</param>
		public void Execute(IFullContext context)
		{
			// A null result means the container holds no TGrid object, and the whole cleanup is
			// skipped.
			TGridData tGridData = Utilities.GetFluentTGridObject(Container, context);
			if (tGridData != null)
			{
				// Without setup data there is no solver to stop, but the TGrid reset and journal
				// cleanup still run.
				SetupData setupData = tGridData.GetSetupDataObject(context);

				if (setupData != null)
				{
					// Ensuring that Fluent is not stopped while a mesh or case is being imported
					if (setupData.isImportingMeshOrCase == false)
					{
						// Stopping the solver here keeps a session from outliving the deleted
						// cell; it is skipped while an import runs so the import is not cut off.
						setupData.StopFluent(context);
					}
				}

				//Reset the TGrid Object to original state
				tGridData.ResetTGrid(context);

				//Cleanup refUpdateJournal file reference
				using (context.ContainerWriteLock(Container))
				{

					// The journal reference is cleared only when one is set, so deleting a cell
					// without a stored journal file makes no registration call.
					if (tGridData.UpdateJournalFileRef != null)
					{
						tGridData.RegisterUpdateJournalFile(context, null);
					}
				}
			}
		}
	}
}
