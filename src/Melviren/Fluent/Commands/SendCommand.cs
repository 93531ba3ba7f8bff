using System;

using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataSpecs;
using Melviren.Core.ProgressMonitoring;
using Melviren.Fluent.Data;

namespace Melviren.Fluent.Commands
{
    [Command("SendCommand", Namespace = "Fluent", Exposure = default(ExposureLevel))]
    [DataContainerMethod("Melviren.Fluent.Addin:SetupContainer", "SendCommand")]
    [DataContainerMethod("Melviren.Fluent.Addin:SolutionContainer", "SendCommand")]
    public class SendCommand : ICommand
    {
        public SendCommand() { }

        [Parameter]
        public DataContainerReference Container;
        [Parameter(DeprecatedAlias = "Message")]
        public string Command;
        /// <summary>
        /// Execute a scheme, FLUENT GUI, or FLUENT TUI command(s) in the currently 
        /// open FLUENT session.  FLUENT GUI commands cannot be run if the currently open 
        /// FLUENT session is running in no GUI mode. 
        /// </summary>
        /// <param name="Container"> Reference to Setup or Solution container </param>
        /// <param name="Command"> String containing Scheme, FLUENT GUI or FLUENT TUI command(s)  </param>
        /// <remarks> 
        /// If the FLUENT editor is not open, it will be opened in no GUI mode before 
        /// executing the command(s) and then closed after the command(s) is executed.
        /// </remarks>
        /// <example>The following code shows how to execute the commands in a FLUENT journal file:
        /// <code>
        /// >> setup1.SendCommand(Command="/file/read-journal \"E:\\WB Projects\\Fluent Case-Data Files\\elbow.jou\" " )
        /// </code>
        /// </example>
        public void Execute(CommandContext context)
        {
            // Resolves a Setup container first; if that yields nothing, the container is treated
            // as a Solution and its Setup is used instead.
            SetupData fluentInfo = Utilities.GetFluentSetupObject(Container, context);
            if (fluentInfo == null)
            {
                var fluentSolution = Utilities.GetFluentSolutionObject(Container, context);
                if (fluentSolution != null)
                {
                    fluentInfo = fluentSolution.GetSetupObject(context);
                }
            }
            // When neither lookup yields a setup, the command does nothing and raises no error.
            if (fluentInfo != null)
            {
                // Records whether this command opened the editor, so only an editor it opened gets
                // closed again.
                bool isEditorOpen = true;

                try
                {
                    if (!fluentInfo.IsEditorOpen(context))
                    {
                        isEditorOpen = false;
                        // Opens the editor with false passed through, the mode the remarks call no
                        // GUI, so GUI commands fail here.
                        EditCommand.InvokeAndWait(context, Container, false);
                    }

                    // if String is not an expression, execute it using "(ti-menu-load-string \"<string>\")"
                    String cmdString = Command.Trim();
                    // An empty or all-whitespace Command makes this index throw; the finally block
                    // still closes any editor opened above.
                    if (cmdString[0] != '(')
                    {
                        // Backslashes are doubled before quotes are escaped; reversing the order
                        // would double the backslash added to each quote.
                        cmdString = cmdString.Replace(@"\", @"\\");
                        cmdString = cmdString.Replace(@"""", @"\""");
                        // Plain text is run as a TUI command string, e.g. /file/read-journal
                        // "a.jou" becomes (ti-menu-load-string "/file/read-journal \"a.jou\"").
                        cmdString = String.Format(@"(ti-menu-load-string ""{0}"")", cmdString);
                    }
                    else
                    {
                        cmdString = cmdString.Replace(@"\", @"\\");
                        cmdString = cmdString.Replace(@"""", @"\""");
                        // Text starting with '(' is an expression, passed as one escaped string to
                        // wb-call-journal-replay instead of the TUI loader.
                        cmdString = String.Format(@"(wb-call-journal-replay ""{0}"")", cmdString);
                    }
                    fluentInfo.SendMessage(context, cmdString, true);
                }
                finally
                {
                    if (!isEditorOpen)
                    {
                        // Runs even when sending fails, so a temporary editor is never left open.
                        ExitCommand.InvokeAndWait(context, Container);
                    }
                }

            }
        }
    }
}
