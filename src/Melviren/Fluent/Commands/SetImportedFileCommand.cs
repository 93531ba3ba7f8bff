/*
 * Points a setup container at an imported file and brings the dependent setup state in line with
 * it. Execute works in a fixed order. It finds or creates the ImportedFile object, then records
 * the file with its detected type. Next it marks the mesh as internally provided and, under a
 * write lock, sets the run dimension and the setup flags. Last, it refreshes providers, base name
 * and source changes on the setup object.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Melviren.Core.Commands;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Exceptions;
using Melviren.Core.ModelAccess;
using Melviren.Core.Native;
using Melviren.Core.ProgressMonitoring;
using Melviren.Fluent.Common;
using Melviren.Fluent.Data;
using Melviren.ProjectSchematic.Commands;
using Melviren.ProjectSchematic.Data;
using Melviren.Utilities;

namespace Melviren.Fluent.Commands
{
    [Obsolete]
    [Command("SetImportedFile")]
    public class SetImportedFileCommand
    {
        /// <summary>Fluent Setup Container</summary>
        [Parameter()]
        public DataContainerReference SetupContainer;

        /// <summary>File Name of imported File</summary>
        [Parameter( SpecType = typeof( Melviren.Core.DataSpecs.FilePathSpec ) )]
        public string FilePath;

        /// <summary>Use the new model info from imported file</summary>
        [Parameter()]
        public bool UseModelInfo;

        /// <summary>
        /// Specify whether a local copy should be made.
        /// By defaul, the imported file is copied over in project directory as SystemName.msh file
        /// </summary>
        [Parameter()]
        [Optional()]
        public bool CopyLocal;

        public void Execute(Melviren.Core.Commands.CommandContext context)
        {
            // This object is null when the container holds no imported file object yet; that case
            // is handled below.
            ImportedFile fileObj = Utilities.GetImportedFileObject(SetupContainer, context);

            using (context.ContainerWriteLock(SetupContainer))
            {
                // The object is created under the write lock and attached to the setup container's
                // data object container, so every later step has an object to work on.
                if (fileObj == null)
                {
                    fileObj = new ImportedFile("FluentImportable",
                                               (DataObjectContainer)context.Project.GetContainerObject(SetupContainer,
                                                                                  Addin.containerKey));
                }
            }

            // The file type is resolved from the path first because SetFile takes it as an
            // argument.
            FileType ft = FileTypeManager.Instance.GetFileType(context, FilePath);

            fileObj.SetFile(context, FilePath, ft, UseModelInfo);
            // InvokeAndWait blocks until the nested command finishes, so the setup and run
            // settings are read only after the mesh is marked as internally provided.
            SetInternallyProvidedDataCommand.InvokeAndWait( context, SetupContainer, new List<string>() { "SimulationGeneratedMesh" }, true );

            SetupData setupObj = Utilities.GetFluentSetupObject(SetupContainer, context);
            RunSettings runSettingsObj = Utilities.GetRunSettings(SetupContainer, context);

            using (context.ContainerWriteLock(SetupContainer))
            {
                // Only a dimension of exactly 2 selects TwoD; any other value, such as 3, selects
                // ThreeD.
                if (fileObj.Dimension == 2)
                {
                    runSettingsObj.SetProperty("Dimension", CaseDimension.TwoD);
                }
                else
                {
                    runSettingsObj.SetProperty("Dimension", CaseDimension.ThreeD);
                }
                setupObj.EditorOpen();
                // These four flags are set only when the imported file's model info is used;
                // otherwise their current values are left as they are.
                if (UseModelInfo)
                {
                    setupObj.SetProperties(new Dictionary<string, object>()
                                               {
                                                   { "IterationsSpecified", true },
                                                   { "UsingSolutionStrategy", false },
                                                   { "InitializationValid", true },
                                                   { "ModelInfoCompatible", true }
                                               });
                }
            }

            //sets model option
            setupObj.PopulateProviders(context);
            //sets base name
            setupObj.SetBaseName(context, FilePath);
            // Runs after SetBaseName, which is given the same FilePath.
            setupObj.HandleSourceChanges(context, hasCellZones: true, CopyLocal: true);
        }

    }
}
