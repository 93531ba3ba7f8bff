/*
 * Replaces the FLUENT setup's mesh and case settings from a file. The command passes its setup
 * container, path and file type to ImportMeshOrCaseCommand.InvokeAndWait, along with a fixed true
 * flag, and does no work of its own. The attributes register it as the setup container's Import
 * method and accept ImportCase as an alias.
 */
using System;
using System.Linq;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Fluent;
using Melviren.Fluent.Data;
using Melviren.Fluent.Internal;
using Melviren.Core.Commands;
using Melviren.UI.Toolkit;

namespace Melviren.Fluent.Commands
{
    [LocalizedUserNaming(Name = "Import",DeprecatedAlias="ImportCase")]
    [ExposedCommand]
    [DataContainerMethod("Melviren.Fluent.Addin:SetupContainer", "Import")]
    [CustomDocumentation("Imports the FLUENT mesh and FLUENT case settings into the FLUENT editor \n" +
                         "from an existing FLUENT .msh or .cas file; replacing the current FLUENT mesh \n" +
                         "and FLUENT case settings.  If the imported file contains only a mesh, then \n" +
                         "the FLUENT case settings will be set to FLUENT's default values.")]
    public class ImportCaseCommand
    {
        [CustomDocumentation("Reference to Fluent Setup Container")]
        [Parameter]
        public DataContainerReference SetupContainer;

        [CustomDocumentation("Path of FLUENT File to be imported")]
        [Parameter(SpecType = typeof(Melviren.Core.DataSpecs.FilePathSpec))]
        public string FilePath;

        /// <summary>
        /// The value is forwarded unchanged, and the delegated import reads it alongside FilePath.
        /// </summary>
        [CustomDocumentation("Type of File to be imported")]
        [Parameter]
        public FileType FileType;

        public void Execute(CommandContext context)
        {
            // All of the import logic lives in ImportMeshOrCaseCommand. The literal true fills its
            // fifth argument, and that command decides what the flag means.
            ImportMeshOrCaseCommand.InvokeAndWait(context, this.SetupContainer, this.FilePath, this.FileType,true);
        }
    }
}
