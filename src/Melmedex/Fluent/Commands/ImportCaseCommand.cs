using System;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;

namespace Melmedex.Fluent.Commands
{
    /// <autocomplete_doc>
    /// <summary>
    /// Imports the FLUENT mesh and FLUENT case settings into the FLUENT editor 
    /// from an existing FLUENT .msh or .cas file; replacing the current FLUENT mesh 
    /// and FLUENT case settings.  If the imported file contains only a mesh, then 
    /// the FLUENT case settings will be set to FLUENT's default values.
    /// </summary>
    /// &lt;param name="SetupContainer"&gt;Reference to Fluent Setup Container&lt;/param&gt;
    /// &lt;param name="FilePath"&gt;Path of FLUENT File to be imported&lt;/param&gt;
    /// &lt;param name="FileType"&gt;Type of File to be imported&lt;/param&gt;
    /// </autocomplete_doc>
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SetupContainer", "Import")]
    [Command("Import", Exposure = ExposureLevel.HiddenFromJournalAutoComplete, DeprecatedAlias = "ImportCase")]
    public partial class ImportCaseCommand : ICommand
    {
        /// <exclude />
        [Parameter]
        public DataContainerReference SetupContainer { get; set; }

        /// <exclude />
        [Parameter(SpecType = typeof(FilePathSpec))]
        public string FilePath { get; set; }

        /// <exclude />
        [Parameter]
        public FileType FileType { get; set; }

        /// <exclude />
        public ImportCaseCommand() { }

        /// <exclude />
        public void Execute(IFullContext context)
        {
            // The trailing true is passed to ImportMeshOrCaseCommand along with the container,
            // path and file type; InvokeAndWait runs the import before Execute returns. The
            // command is journaled as "Import" on the setup container, and the older name
            // "ImportCase" is still accepted as a deprecated alias.
            ImportMeshOrCaseInvoker.InvokeAndWait(context, this.SetupContainer, this.FilePath, this.FileType, true);
        }
    }

}
