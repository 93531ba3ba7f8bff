/*
 * Imports a mesh or case file into a Fluent setup container, either directly or through a
 * mesh-only command that passes false for the model-settings flag. The main command reads the
 * setup data and any existing imported file, resets the upstream reference, and marks
 * "FluentImportable" as internally provided. Under a write lock it then creates or clears the
 * ImportedFile, and loads the file outside the lock. A second lock sets the run-settings
 * dimension, seeds setup properties for case imports and links the mesh. Providers and the base
 * name are updated after that lock is released.
 */
using System;
using System.Collections.Generic;
using Melviren.Core;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataSpecs;
using Melviren.Core.FileManagement.Commands;
using Melviren.ParameterManager.Commands;
using Melviren.ProjectSchematic;
using Melviren.ProjectSchematic.Commands;
using Melviren.UI;
using Melviren.Fluent;
using Melviren.Fluent.Data;
using Melviren.Fluent.External;
using Melviren.Utilities;
using Melviren.ProjectSchematic.Data;

namespace Melviren.Fluent.Commands
{
    /// <summary>
    /// Set ImportedFile reference for Fluent Setup. Input to Setup is marked to be provided internally in Setup.
    /// Upstream cells (if any) in project schematic will be deleted. Previous ModelInformation if available will be
    /// applied on this new Mesh. 
    /// </summary>
    [Command("ImportMeshOrCase")]
    public class ImportMeshOrCaseCommand
    {
        /// <summary>Fluent Setup Container</summary>
        [Parameter]
        public DataContainerReference SetupContainer;

        /// <summary>File Name of imported File</summary>
        [Parameter(SpecType=typeof(FilePathSpec))]
        public string FilePath;

        /// <summary>File Type of imported File</summary>
        [Parameter]
        public FileType FileType;

        /// <summary>Whether model settings also have to be imported</summary>
        [Parameter]
        public bool ImportModelSettings;

        public void Execute(CommandContext context)
        {
            SetupData setupData = Utilities.GetFluentSetupObject(SetupContainer, context);
            // Both objects are fetched before anything changes, so a null importedFile means this
            // container has never imported a file, and later steps branch on that.
            ImportedFile importedFile = Utilities.GetImportedFileObject(SetupContainer, context);

            // The flags tell the reset whether this is a first import and whether the file is a
            // case file.
            setupData.ResetUpstreamReference(context, importedFile == null, this.FileType == FileType.Case);

            //Set internally provided
            SetInternallyProvidedDataCommand.InvokeAndWait(context, SetupContainer,
                     new List<string>() { "FluentImportable" }, true);

            using (context.ContainerWriteLock(SetupContainer))
            {
                // A first import creates the object under the same "FluentImportable" name just
                // marked internally provided; a re-import clears MeshFile so the old mesh is not
                // left linked before SetFile replaces it.
                if (importedFile == null)
                    importedFile = new ImportedFile(
                        "FluentImportable",
                        (DataObjectContainer)context.Project.GetContainerObject(SetupContainer, Addin.containerKey));
                else
                    importedFile.MeshFile = null;
            }

            // SetFile runs outside any lock, and the Dimension and MeshFile read below depend on
            // it having run first.
            importedFile.SetFile(context, FilePath, FileType, ImportModelSettings);

            RunSettings runSettings = Utilities.GetRunSettings(SetupContainer, context);

            using (context.ContainerWriteLock(SetupContainer))
            {
                // Only a dimension of exactly 2 selects TwoD; every other value, including 0,
                // falls through to ThreeD.
                if (importedFile.Dimension == 2)
                    runSettings.SetProperty("Dimension", CaseDimension.TwoD);
                else
                    runSettings.SetProperty("Dimension", CaseDimension.ThreeD);
                if (FileType == FileType.Case && ImportModelSettings)
                {                                                       
                    Dictionary<string, object> properties = new Dictionary<string, object>();
                    FluentFileScanner reader = new FluentFileScanner(FilePath);
                    // The file is scanned for its iteration count, so for example a case reporting
                    // 0 iterations sets IterationsSpecified to false.
                    properties["IterationsSpecified"] = (reader.NumIterations > 0);
                    properties["UsingSolutionStrategy"] = false;
                    properties["InitializationValid"] = true;
                    properties["ModelInfoCompatible"] = true;

                    setupData.SetProperties(properties);

                    // Outputs are signalled as generated only when the scanned case holds
                    // iterations; otherwise the container is left as it was.
                    if ((bool)properties["IterationsSpecified"])
                        setupData.Container.SignalOutputsGenerated(); 
                }

                // The mesh is linked only after SetFile and the property updates, so the setup
                // never points at a mesh that has not loaded yet.
                setupData.MeshReference = importedFile.MeshFile;
            }

            // Providers and the base name are refreshed after the lock is released, once the mesh
            // reference is in place.
            setupData.PopulateProviders(context);

            setupData.SetBaseName(context, FilePath);

        }
    }

    /// <summary>
    /// Import mesh retaining case settings if any
    /// </summary>
    [DataContainerMethod("Melviren.Fluent.Addin:SetupContainer", "ImportMesh")]
    [Command("ImportMesh")]
    public class ImportMeshCommand
    {
        /// <summary>Fluent Setup Container</summary>
        [Parameter]
        public DataContainerReference SetupContainer;
        
        /// <summary>File Name of imported File</summary>
        [Parameter(SpecType = typeof(FilePathSpec))]
        public string FilePath;        

        /// <summary>File Type of imported File</summary>
        [Parameter]
        public FileType FileType;

        public void Execute(CommandContext context)
        {
            // The trailing false is the ImportModelSettings argument, so the dimension and mesh
            // are updated but no case properties are seeded from the file.
            ImportMeshOrCaseCommand.InvokeAndWait(context, SetupContainer, FilePath, FileType, false);
        }
    }
}
