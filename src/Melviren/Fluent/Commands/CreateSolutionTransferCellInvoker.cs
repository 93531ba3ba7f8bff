using System;
using System.Collections.Concurrent;
using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;

namespace Melviren.Fluent.Commands {
    /// <summary>
    /// Provides a convenient way to build the arguments of the command and invoke it against a command context.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
    public class CreateSolutionTransferCellInvoker {
        /// <summary>
        /// The name of the command that is invoked.
        /// </summary>
        public static String Name = "CreateSolutionTransferCell";
        ArgDictionary _args = new ArgDictionary();
        
        /// <summary>
        /// Asynchronously sends the current arguments as a command request to another command context.
        /// </summary>
        /// <returns>The command output.</returns>
        public static CommandAsyncResult InvokeAsync(ICommandContext context, DataContainerReference Container, String TransferCellName) {
            CreateSolutionTransferCellInvoker inv = new CreateSolutionTransferCellInvoker();
            inv.SetContainer(Container);
            inv.SetTransferCellName(TransferCellName);
            return context.InvokeAsync(Name, inv._args);
        }

        /// <summary>
        /// Asynchronously sends the current arguments as a command request to another command context and waits for its completion.
        /// </summary>
        public static void InvokeAndWait(ICommandContext context, DataContainerReference Container, String TransferCellName) {
            CreateSolutionTransferCellInvoker inv = new CreateSolutionTransferCellInvoker();
            inv.SetContainer(Container);
            inv.SetTransferCellName(TransferCellName);
            context.InvokeAsync(Name, inv._args).Wait();
        }

        /// <summary>
        /// Creates a new Invoker using the default command name.
        /// </summary>
        public static CreateSolutionTransferCellInvoker Create() {
            return new CreateSolutionTransferCellInvoker();
        }

        public CreateSolutionTransferCellInvoker SetContainer(DataContainerReference Container) {
            _args["Container"] = Container;
            return this;
        }

        public CreateSolutionTransferCellInvoker SetTransferCellName(String TransferCellName) {
            _args["TransferCellName"] = TransferCellName;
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
