/*
 * Resolves the Fluent setup object behind Container and registers FilePath on it as the startup
 * scheme file. Both parameters should be assigned before invocation, usually through Create or the
 * chained setters.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.Data;
using System.CodeDom.Compiler;

namespace Melmedex.Fluent.Commands
{
    /// <summary>
    /// Registers startup scheme file for Fluent editor
    /// </summary>
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "RegisterSchemeFile")]
    [Command("RegisterSchemeFile")]
    public partial class RegisterSchemeFileCommand : ICommand
    {
        /// <summary>
        /// Execute command
        /// </summary>
        public void Execute(IFullContext context)
        {
             // The lookup uses both the container reference and the context.
             SetupData selectedObject = Utilities.GetFluentSetupObject(Container,context);
             // A null result makes the command a silent no-op instead of an error.
             if (selectedObject != null)
                 selectedObject.RegisterSchemeFile(context, FilePath);
        }

        /// <summary>
        /// Input parameter : Container
        /// </summary>
        [Parameter]
        public DataContainerReference Container
        {
            get;
            set;
        }

        /// <summary>
        /// Input parameter : FilePath
        /// </summary>
        [Parameter(SpecType = typeof(FilePathSpec))]
        public string FilePath
        {
            // Setting this directly, unlike SetFilePath, leaves the specified-argument list
            // unchanged.
            get;
            set;
        }
    }
}
