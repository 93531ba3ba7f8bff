using System;
using System.Collections.Concurrent;
using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;

namespace Melviren.Fluent.Commands {
    /// <summary>
    /// Provides a convenient way to build the arguments of the command and invoke it against a command context.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
    public class CreateParameterInvoker {
        /// <summary>
        /// The name of the command that is invoked.
        /// </summary>
        public static String Name = "CreateParameter";
        ArgDictionary _args = new ArgDictionary();
        
        /// <summary>
        /// Asynchronously sends the current arguments as a command request to another command context.
        /// </summary>
        /// <returns>The command output.</returns>
        public static CommandAsyncResult InvokeAsync(ICommandContext context, String Name, String ParameterID, String Access, Object Type, Object Value, DataContainerReference Container) {
            CreateParameterInvoker inv = new CreateParameterInvoker();
            inv.SetName(Name);
            inv.SetParameterID(ParameterID);
            inv.SetAccess(Access);
            inv.SetType(Type);
            inv.SetValue(Value);
            inv.SetContainer(Container);
            return context.InvokeAsync(CreateParameterInvoker.Name, inv._args);
        }

        /// <summary>
        /// Asynchronously sends the current arguments as a command request to another command context and waits for its completion.
        /// </summary>
        public static void InvokeAndWait(ICommandContext context, String Name, String ParameterID, String Access, Object Type, Object Value, DataContainerReference Container) {
            CreateParameterInvoker inv = new CreateParameterInvoker();
            inv.SetName(Name);
            inv.SetParameterID(ParameterID);
            inv.SetAccess(Access);
            inv.SetType(Type);
            inv.SetValue(Value);
            inv.SetContainer(Container);
            context.InvokeAsync(CreateParameterInvoker.Name, inv._args).Wait();
        }

        /// <summary>
        /// Creates a new Invoker using the default command name.
        /// </summary>
        public static CreateParameterInvoker Create() {
            return new CreateParameterInvoker();
        }

        public CreateParameterInvoker SetName(String Name) {
            _args["Name"] = Name;
            return this;
        }

        public CreateParameterInvoker SetParameterID(String ParameterID) {
            _args["ParameterID"] = ParameterID;
            return this;
        }

        public CreateParameterInvoker SetAccess(String Access) {
            _args["Access"] = Access;
            return this;
        }

        public CreateParameterInvoker SetType(Object Type) {
            _args["Type"] = Type;
            return this;
        }

        public CreateParameterInvoker SetValue(Object Value) {
            _args["Value"] = Value;
            return this;
        }

        public CreateParameterInvoker SetContainer(DataContainerReference Container) {
            _args["Container"] = Container;
            return this;
        }

        /// <summary>
        /// Asynchronously sends the current arguments as a command request to another command context and waits for its completion.
        /// </summary>
        public void InvokeAndWait(ICommandContext context) {
            context.InvokeAsync(Name, _args).Wait();
        }

        /// <summary>
        /// Asynchronously sends the current arguments as a command request to another command context.
        /// </summary>
        /// <returns>The command output.</returns>
        public CommandAsyncResult InvokeAsync(ICommandContext context) {
            return context.InvokeAsync(Name, _args);
        }

    }
}
