using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;

using Melmedex.Fluent.Data;
using Melmedex.Fluent.Query;

using Melmedex.ProjectSchematic.Commands;

using Melmedex.Core.ProgressMonitoring;

namespace Melmedex.Fluent.Commands
{
	/// <summary>
	/// <para>Imports an existing FLUENT .dat file as initial conditions for the FLUENT editor.  </para>
	///Discards the currently available Solution Data (and all stored previous solution points).
	/// </summary>
	[Command("ImportInitialData")]
	[DataContainerMethodForJournalingAttribute("Melmedex.Fluent.Addin:SolutionContainer", "ImportInitialData")]
	public class ImportInitialDataCommand : ICommand
	{
		/// <summary>
		/// Reference to Fluent Solution Data Container
		/// </summary>
		[Parameter]
		public DataContainerReference SolutionContainer
		{
			get;
			set;
		}

		/// <summary>
		/// Path of FLUENT File to be imported
		/// </summary>
		[Parameter(SpecType = typeof(FilePathSpec))]
		public string FilePath
		{
			get;
			set;
		}

		/// <summary>
		/// Execute specified command in given context w/o generating any Journal file
		/// </summary>
		/// 
		/// <param name="context">The context of the command.</param>
		public void Execute(IFullContext context)
		{
			// The state is read before anything changes, so the check further down sees the state
			// as it was before this import.
			var stateR = GetContainerState.InvokeAndWait(context, SolutionContainer);
			SetInternallyProvidedDataCommand.InvokeAndWait(context, SolutionContainer, new System.Collections.Generic.List<string> { "FluentSolution" }, false);
			var fluentSolution = Utilities.GetFluentSolutionObject(SolutionContainer, context);
			fluentSolution.ReleaseInitialConditionUpstreamDataConnection(context);
			fluentSolution.RefreshInitialCondition(context);

			// The old reference is read under a read lock and cleared under a write lock, so other
			// readers never see it half-changed.
			DataReference prevInitialConditionFileRef = null;
			using (((IReadLockContainer)context).ContainerReadLock(SolutionContainer))
				prevInitialConditionFileRef = fluentSolution.InitialConditionFileReference;
			if (prevInitialConditionFileRef != null)
			{
				// A dead reference is not unregistered, but the property is still set to null.
				if (prevInitialConditionFileRef.IsAlive)
					fluentSolution.UnregisterAndDisassociateFile(context, prevInitialConditionFileRef, false, true);
				using (((IWriteLockContainer)context).ContainerWriteLock(SolutionContainer))
					fluentSolution.InitialConditionFileReference = null;
			}
			var datafileReference = fluentSolution.RegisterAndAssociateFile(context as IProtectedContext, FilePath, FileTypeManager.Instance.GetFileTypeReference(FileType.Data, context));
			// Stored solution points are cleared because they no longer match the new initial
			// data.
			fluentSolution.ClearAllPoints(context);
			using (((IWriteLockContainer)context).ContainerWriteLock(SolutionContainer))
			{
				// Mark for Solution Pending by calling Refresh if we are Updated
				if ((stateR != ProjectSchematic.State.Edited)
					&& (stateR != ProjectSchematic.State.SolutionPending))
				{
					context.Project.SignalRefreshed(SolutionContainer);
				}
				fluentSolution.InitialConditionFileReference = datafileReference;
				// The flag is reset because the file now comes from a local path instead of an
				// upstream connection.
				fluentSolution.UpstreamSourcesRemoved = false;
				context.Project.SignalModified(SolutionContainer);
			}
		}
	}
}
