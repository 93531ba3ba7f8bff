/*
 * Runs one server-side request by choosing an action from CommandName and reading its string
 * arguments from CommandArgs. Each branch reads only the keys it needs. A missing key throws
 * KeyNotFoundException and unparseable text throws before the action starts. A name matching no
 * branch ends in an exception.
 */
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using System.Globalization;
using Melmedex.Fluent.Cortex;
using Melmedex.Fluent.Data;
using Melmedex.Core.DataSpecs;
using System;
using Melmedex.Core.ProgressMonitoring;

namespace Melmedex.Fluent.Commands
{
    /// <summary>
    /// Handles the command request.
    /// </summary>
    [Command("HandleCommandRequest")]
    public class HandleCommandRequestCommand : ICommand
    {
        /// <summary>
        /// The Setup data reference
        /// </summary>
        [Parameter]
        public DataReference Setup { get; set; }

        /// <summary>
        /// The command name
        /// </summary>
        [Parameter]
        public SetupFluentCommand CommandName { get; set; }

        /// <summary>
        /// Argument dictionary
        /// </summary>
        [Parameter]
        public Dictionary<string, string> CommandArgs { get; set; }

        /// <summary>
        /// Executes the receiving command. This method is called in the server to execute the command.
        /// </summary>
        /// <param name="context">The context represents the information the command has access to when it is executed in the server.</param>
        public void Execute(IFullContext context)
        {
            // This is resolved from the setup's container for every command, but only the
            // SendContainerInfo branch reads it.
            SetupData setupData = Utilities.GetFluentSetupObject(Setup.Container, context);

            if (CommandName == SetupFluentCommand.RefreshMesh)
            {
                // bool.Parse accepts "true" or "false" in any letter case and throws on anything
                // else, such as "1".
                RefreshMeshInvoker.InvokeAndWait(context, Setup, bool.Parse(CommandArgs["ForceMeshUpdate"]));
            }
            else if (CommandName == SetupFluentCommand.ImportMesh)
            {
                // Enum.Parse here is case-sensitive and accepts a member name or numeric text.
                ImportMeshCommand.InvokeAndWait(context, Setup.Container, CommandArgs["FilePath"], (FileType)Enum.Parse(typeof(FileType), CommandArgs["FileType"]));
            }
            else if (CommandName == SetupFluentCommand.ImportCase)
            {
                ImportCaseCommand.InvokeAndWait(context, Setup.Container, CommandArgs["FilePath"], (FileType)Enum.Parse(typeof(FileType), CommandArgs["FileType"]));
            }
            else if (CommandName == SetupFluentCommand.SendContainerInfo)
            {
                setupData.SendContainerInfo(context);
            }
            else if (CommandName == SetupFluentCommand.RemovePartiallySharedConnection)
            {
                RemovePartiallySharedConnectionInvoker.InvokeAndWait(context, Setup.Container);
            }
            else if (CommandName == SetupFluentCommand.SetSetupEntityProperties)
            {
                Dictionary<string, object> dictionary = new Dictionary<string, object>();
                TypeSpec setupTypeSpec = Setup.GetTypeSpec(context);
                // Keys that are not members of the setup's type spec are dropped without error.
                foreach (KeyValuePair<string, string> arg in CommandArgs)
                {
                    // "Root" and "message" are excluded even when the type spec declares members
                    // with those names.
                    if (arg.Key != "Root" && arg.Key != "message" && setupTypeSpec.HasMember(arg.Key))
                    {
                        Type dataType = setupTypeSpec.GetMember(arg.Key).DataType;
                        // The invariant culture makes "0.5" convert to 0.5 for a double member on
                        // any server locale. Text that does not fit the member's type throws here,
                        // and no properties are set.
                        dictionary.Add(arg.Key, Convert.ChangeType(arg.Value, dataType, CultureInfo.InvariantCulture));
                    }
                }
                // If no argument qualified, the dictionary passed here is empty.
                Melmedex.Core.Commands.Standard.SetEntityPropertiesCommand.InvokeAndWait(context, Setup, dictionary);
            }
            else if (CommandName == SetupFluentCommand.ReloadSetup)
            {
                ReloadSetupInvoker.InvokeAndWait(context, Setup.Container);
            }
            else if (CommandName == SetupFluentCommand.RefreshTGridCommand)
            {
                ReadOnlyCollection<DataContainerReference> localTGridContainerReferences = context.Project.GetContainersByType("Melmedex.Fluent.Addin:TGridContainer");
                // Only the first TGrid container found is refreshed. If the project has none, the
                // command does nothing.
                if (localTGridContainerReferences.Count > 0)
                {
                    RefreshTGridCommand.InvokeAndWait(context, localTGridContainerReferences[0]);
                }
            }
            else
            {
                // The exception carries the unhandled command name.
                throw new CortexInvalidWBCommandException(CommandName.ToString());
            }
        }
    }
}
