using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Fluent.Common;

namespace Melmedex.Fluent.Commands
{
    /// <summary>
    /// Handles the editor command.
    /// </summary>
    [Command("HandleEditorCommand")]
    public class HandleEditorCommand : ICommand
    {
        /// <summary>
        /// Source data reference.
        /// </summary>
        [Parameter]    
        public DataReference Container { get; set; }

        /// <summary>
        /// Editor command name.
        /// </summary>
        [Parameter]
        public EditorCommandName CommandName { get; set; }

        /// <summary>
        /// Executes the receiving command. This method is called in the server to execute the command.
        /// </summary>
        /// <param name="context">The context represents the information the command has access to when it is executed in the server.</param>
        public void Execute(IFullContext context)
        {
            // The source data object is resolved before the name is checked, so an unknown name
            // still requires a valid container.
            SourceDataObject dataObject = Utilities.GetSourceDataObject(Container.Container, context);

            if (CommandName == EditorCommandName.Reload)
            {
                dataObject.Reload(context);
            }
            else if (CommandName == EditorCommandName.Clear)
            {
                dataObject.Clear(context);
            }
            else if (CommandName == EditorCommandName.Reset)
            {
                dataObject.Reset(context);
            }
            else if (CommandName == EditorCommandName.Refresh)
            {
                // Refresh passes false to RefreshCell; any other name not matched above falls
                // through without action or error.
                dataObject.RefreshCell(context, false);
            }       
        }
    }
}
