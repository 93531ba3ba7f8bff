/*
 * Resolves the TGrid object behind Container and registers FilePath on it as the update journal
 * file. Both parameters should be assigned before invocation through Create or the chained
 * setters.
 */
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Commands;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.Data;
using System.CodeDom.Compiler;

namespace Melmedex.Fluent.Commands
{
    /// <summary>
    /// Registers update journal(jou) file for Fluent/meshing cell
    /// </summary>
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:TGridContainer", "RegisterUpdateJournalFile")]
    [Command("RegisterUpdateJournalFile")]
    public partial class RegisterUpdateJournalFileCommand : ICommand
    {
        /// <summary>
        /// Execute command
        /// </summary>
        public void Execute(IFullContext context)
        {
             TGridData selectedObject = Utilities.GetFluentTGridObject(Container, context);
             // When no TGrid object is found the command does nothing, so a container reference
             // that matches nothing goes unreported.
             if (selectedObject != null)
                 selectedObject.RegisterUpdateJournalFile(context, FilePath);
        }

        /// <summary>
        /// Input parameter : Container
        /// </summary>
        [Parameter]
        public DataContainerReference Container
        {
            // Assigning Container directly, unlike SetContainer, does not add it to the
            // specified-argument list.
            get;
            set;
        }
        
        /// <summary>
        /// Input parameter : FilePath
        /// </summary>
        [Parameter(SpecType = typeof(FilePathSpec))]
        public string FilePath
        {
            get;
            set;
        }

     
    }
}
