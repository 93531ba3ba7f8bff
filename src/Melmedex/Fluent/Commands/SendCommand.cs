using System;
using System.CodeDom.Compiler;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Commands
{    
    /// <summary>
    /// <para>
    ///     Execute a scheme, FLUENT GUI, or FLUENT TUI command(s) in the currently 
    ///     open FLUENT session.  FLUENT GUI commands cannot be run if the currently open 
    ///     FLUENT session is running in no GUI mode. 
    /// </para>
    /// <para>
    ///     If the FLUENT editor is not open, it will be opened in no GUI mode before 
    ///     executing the command(s) and then closed after the command(s) is executed.
    /// </para>
    /// </summary>
    /// <example>
    /// <para>
    ///     The following code shows how to execute the commands in a FLUENT journal file:
    /// </para>
    /// <code>
    ///     >> setup1.SendCommand(Command="/file/read-journal \"E:\\WB Projects\\Fluent Case-Data Files\elbow.jou\" " )
    /// </code>
    /// </example>
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SetupContainer", "SendCommand")]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "SendCommand")]
    [Command("SendCommand", Exposure = Melmedex.Core.DataSpecs.ExposureLevel.None, Namespace = "Fluent")]
    public partial class SendCommand
    {
        public void Execute(IFullContext context)
        {
            // A Solution container holds no setup object of its own, so its linked setup is used
            // instead. If neither is found, nothing is sent.
            SetupData setup = Utilities.GetFluentSetupObject(this.Container, context);
            if (setup == null)
            {
                SolutionData solution = Utilities.GetFluentSolutionObject(this.Container, context);
                if (solution != null)
                {
                    setup = solution.GetSetupObject(context);
                }
            }
            if (setup != null)
            {
                if (!setup.IsEditorOpen(context))
                {
                    // Stops here with a readable message instead of sending a command that no open
                    // session would receive.
                    throw new UserReadableFailureException("Could not execute " + Command + " as Fluent editor is not running. Please start editor first.", new Exception());
                }

                string command = Command.Trim();
                // Backslashes must be doubled before quotes are escaped, or the backslashes added
                // for quotes would be doubled too. For example, C:\a "b" becomes C:\\a \"b\".
                command = command.Replace(@"\", @"\\");
                command = command.Replace(@"""", @"\""");
                // Invariant culture keeps the format independent of the user's locale. The escaped
                // text becomes one string literal for the replay call, so the session receives the
                // command unchanged.
                command = string.Format(System.Globalization.CultureInfo.InvariantCulture, @"(wb-call-journal-replay ""{0}"")", command);
                setup.SendMessage(context, command, true);
            }
        }
    }

    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SetupContainer", "SendFluentQuery")]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "SendFluentQuery")]
    [Command("SendFluentQuery", Exposure = Melmedex.Core.DataSpecs.ExposureLevel.Scheme)]
    public partial class SendFluentQuery
    {
        public void Execute(IFullContext context)
        {
            SetupData setup = Utilities.GetFluentSetupObject(this.Container, context);
            SolutionData solution;
            if (setup == null)
            {
                solution = Utilities.GetFluentSolutionObject(this.Container, context);
                if (solution != null)
                {
                    setup = solution.GetSetupObject(context);
                }
            }
            using (context.ContainerWriteLock(setup.Container.ContainerReference))
            {
                // The result is cleared under a write lock before sending, so an answer left over
                // from an earlier query is not returned for this one.
                setup.QueryResult = string.Empty;
            }
            // With Query "f" and ArgString "1 2", this builds (wb-run-query f 1 2). A null
            // ArgString gives (wb-run-query f).
            string strCommand = "(wb-run-query " + this.Query;
            if (ArgString != null)
            {
                strCommand = strCommand + " " + ArgString;
            }
            strCommand = strCommand + ")";
            bool showBetaOptions = (bool)Melmedex.Core.Preference.Queries.GetPreferenceValueQuery.InvokeAndWait(context, "ShowBetaOptions");

            // Asynchronous sending happens only when it is requested and the ShowBetaOptions
            // preference is on. Otherwise the query waits for completion.
            if ((AsyncExecution == true) && (showBetaOptions != false))
            {
                SendAsyncCommandInvoker.InvokeAsync(context, this.Container, strCommand);
            }
            else
            {
                // Goes through SendCommand, so the same escaping and editor-running check apply.
                SendCommand.InvokeAndWait(context, this.Container, strCommand);
            }
            using (context.ContainerReadLock(setup.Container.ContainerReference))
            {
                Output.SetIfNotNull(Result, setup.QueryResult);
            }
        }
    }
}
