/*
 * Passes a named setup request on to another command and turns its string arguments into typed
 * values. Execute switches on CommandName, and each case calls InvokeAndWait, so the request
 * finishes before Execute returns. Most cases read fixed keys from CommandArgs, and a missing key
 * throws KeyNotFoundException. Names with no case throw CortexInvalidWBCommandException.
 */
using System;
using System.Collections.Generic;
using Melviren.Core.Commands;
using Melviren.Core.ProgressMonitoring;
using Melviren.Core.Messaging;
using Melviren.Core.DataModel;
using Melviren.Fluent.Data;
using Melviren.Fluent.Cortex;
using System.Reflection;
using System.Globalization;
using Melviren.Core.DataSpecs;
using Melviren.Core.Commands.Standard;

namespace Melviren.Fluent.Commands
{
    [CommandAttribute("HandleCommandRequest")]
    public class HandleCommandRequestCommand : ICommand
    {
        [ParameterAttribute]
        public DataReference Setup;

        [ParameterAttribute]
        public SetupFluentCommand CommandName;

        [ParameterAttribute]
        public Dictionary<string, string> CommandArgs;

        public void Execute(CommandContext context)
        {
            switch (CommandName)
            {
                case SetupFluentCommand.UpdateMesh:
                    // bool.Parse accepts only "true" or "false" in any letter case, so any other
                    // text throws FormatException.
                    RefreshMeshCommand.InvokeAndWait(context, Setup, bool.Parse(CommandArgs["ForceMeshUpdate"]));
                    break;
                case SetupFluentCommand.ImportMesh:
                    // This Enum.Parse overload is case-sensitive and also accepts numeric strings;
                    // an unknown name throws ArgumentException.
                    ImportMeshCommand.InvokeAndWait(context, Setup.Container, CommandArgs["FilePath"], (FileType)Enum.Parse(typeof(FileType), CommandArgs["FileType"]));
                    break;
                case SetupFluentCommand.ImportCase:
                    ImportCaseCommand.InvokeAndWait(context, Setup.Container, CommandArgs["FilePath"], (FileType)Enum.Parse(typeof(FileType), CommandArgs["FileType"]));
                    break;
                case SetupFluentCommand.SendContainerInfo:
                    SendContainerInfo.InvokeAndWait(context, Setup.Container);
                    break;
                case SetupFluentCommand.RemovePartiallySharedConnection:
                    RemovePartiallySharedConnectionCommand.InvokeAndWait(context, Setup.Container);
                    break;
                case SetupFluentCommand.SetSetupEntityProperties:
                    Dictionary<string, object> argValues = new Dictionary<string, object>();
                    var typeSpec = Setup.GetTypeSpec(context);
                    // Only keys that name a member of the setup's struct type are passed on, and
                    // other keys are dropped without error.
                    foreach (var cmdArg in CommandArgs)
                    {
                        // Root and message are never forwarded, even if the struct has members
                        // with those names.
                        if (cmdArg.Key == "Root" || cmdArg.Key == "message")
                            continue;
                        if (((StructSpec)typeSpec).HasMember(cmdArg.Key))
                        {
                            var argType = ((StructSpec)typeSpec).GetMember(cmdArg.Key).DataType;
                            // The invariant culture makes "1.5" parse as one and a half on every
                            // machine locale.
                            argValues.Add(cmdArg.Key, Convert.ChangeType(cmdArg.Value, argType, CultureInfo.InvariantCulture));
                        }
                    }
                    SetEntityPropertiesCommand.InvokeAndWait(context, Setup, argValues);
                    break;
                default:
                    throw new CortexInvalidWBCommandException(CommandName.ToString());
            }
        }
    }
}
