/*
 * Imports a Fluent data file as the initial condition of a solution container. It records the
 * container state, marks "FluentSolution" as internally provided, and releases and refreshes the
 * upstream initial-condition link. Next it registers the file as a data-type file, associates it
 * with the container and clears the stored solution points. Under a write lock it then stores the
 * file reference and signals the project.
 */
using System.Collections.Generic;
using Melviren.Core.Commands;
using Melviren.Core.DataSpecs;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.ProjectSchematic;
using Melviren.ProjectSchematic.Commands;
using Melviren.Core.DataModel;
using Melviren.Fluent;
using Melviren.Fluent.Data;
using Melviren.Fluent.External;
using Melviren.UI;
using Melviren.Core.FileManagement.Commands;


namespace Melviren.Fluent.Commands
{
    /// <summary>
    /// <para>Imports an existing FLUENT .dat file as initial conditions for the FLUENT editor.  </para>
    /// Discards the currently available Solution Data (and all stored previous solution points).
    /// </summary>
    [DataContainerMethod("Melviren.Fluent.Addin:SolutionContainer", "ImportInitialData")]
    [Command("ImportInitialData", Exposure = default(ExposureLevel))]
    public class ImportInitialDataCommand
    {
        /// <summary>Reference to Fluent Solution Data Container</summary>
        [Parameter]
        public DataContainerReference SolutionContainer;
               
        /// <summary>Path of FLUENT File to be imported</summary>
        [Parameter(SpecType=typeof(FilePathSpec))]
        public string FilePath;

        public void Execute(CommandContext context)
        {
            // The state is captured before any change, so the check under the lock reflects the
            // container as it was before this import.
            State satate = Query.GetContainerState.InvokeAndWait(context, SolutionContainer);

            SetInternallyProvidedDataCommand.InvokeAndWait(context, SolutionContainer, new List<string>() { "FluentSolution" }, false);


            SolutionData solutionData = Utilities.GetFluentSolutionObject(SolutionContainer, context);
            solutionData.ReleaseInitialConditionUpstreamDataConnection(context);
            solutionData.RefreshInitialCondition(context);

            // The returned reference is used twice: it is associated with the container and then
            // stored as the initial-condition file.
            DataReference fileRef = RegisterFileCommand.InvokeAndWait(context, FilePath, FileTypeManager.Instance.GetFileTypeReference(FileType.Data, context));
            
            AssociateFileWithContainerCommand.InvokeAndWait(context, fileRef, SolutionContainer);
            solutionData.ClearAllPoints(context);

            using (context.ContainerWriteLock(SolutionContainer))
            {
                // A refresh is signalled only for other states; for example, a Pending container
                // gets only the modified signal.
                if (satate != State.NeedsInitialConditions &&
                    satate != State.Pending)
                {
                    context.Project.SignalRefreshed(SolutionContainer);
                }
            
                solutionData.InitialConditionFileReference = fileRef;

                // The modified signal is raised in every case, after the new reference is stored.
                context.Project.SignalModified(SolutionContainer);
            }
        }
    }
}
