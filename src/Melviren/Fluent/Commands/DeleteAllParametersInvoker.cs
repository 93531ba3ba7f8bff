using System;
using System.Collections.Concurrent;
using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;

namespace Melviren.Fluent.Commands {
    /// <summary>
    /// Provides a convenient way to build the arguments of the command and invoke it against a command context.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
    public class DeleteAllParametersInvoker {
        /// <summary>
        /// The name of the command that is invoked.
        /// </summary>
        public static String Name = "DeleteAllParameters";
        ArgDictionary _args = new ArgDictionary();
        
        /// <summary>
        /// Asynchronously sends the current arguments as a command request to another command context.
        /// </summary>
        /// <returns>The command output.</returns>
        public static CommandAsyncResult InvokeAsync(ICommandContext context, DataContainerReference Container) {
            DeleteAllParametersInvoker inv = new DeleteAllParametersInvoker();
            inv.SetContainer(Container);
            return context.InvokeAsync(Name, inv._args);
        }

        /// <summary>
        /// Asynchronously sends the current arguments as a command request to another command context and waits for its completion.
        /// </summary>
        public static void InvokeAndWait(ICommandContext context, DataContainerReference Container) {
            DeleteAllParametersInvoker inv = new DeleteAllParametersInvoker();
            inv.SetContainer(Container);
            context.InvokeAsync(Name, inv._args).Wait();
        }

        /// <summary>
        /// Creates a new Invoker using the default command name.
        /// </summary>
        public static DeleteAllParametersInvoker Create() {
            return new DeleteAllParametersInvoker();
        }

        public DeleteAllParametersInvoker SetContainer(DataContainerReference Container) {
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
