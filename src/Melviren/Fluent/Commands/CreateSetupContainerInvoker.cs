using System;
using System.Collections.Concurrent;
using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;

namespace Melviren.Fluent.Commands {
    /// <summary>
    /// Provides a convenient way to build the arguments of the command and invoke it against a command context.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
    public class CreateSetupContainerInvoker {
        /// <summary>
        /// The name of the command that is invoked.
        /// </summary>
        public static String Name = "CreateSetupContainer";
        ArgDictionary _args = new ArgDictionary();
        
        /// <summary>
        /// Asynchronously sends the current arguments as a command request to another command context.
        /// </summary>
        /// <returns>The command output.</returns>
        public static Output<DataContainerReference> InvokeAsync(ICommandContext context, String Name) {
            CreateSetupContainerInvoker inv = new CreateSetupContainerInvoker();
            inv.SetName(Name);
            Output<DataContainerReference> CreatedContainerOutput = new Output<DataContainerReference>();
            inv.SetCreatedContainer(CreatedContainerOutput);
            context.InvokeAsync(CreateSetupContainerInvoker.Name, inv._args);
            return CreatedContainerOutput;
        }

        /// <summary>
        /// Asynchronously sends the current arguments as a command request to another command context and waits for its completion.
        /// </summary>
        public static DataContainerReference InvokeAndWait(ICommandContext context, String Name) {
            CreateSetupContainerInvoker inv = new CreateSetupContainerInvoker();
            inv.SetName(Name);
            Output<DataContainerReference> CreatedContainerOutput = new Output<DataContainerReference>();
            inv.SetCreatedContainer(CreatedContainerOutput);
            context.InvokeAsync(CreateSetupContainerInvoker.Name, inv._args).Wait();
            return CreatedContainerOutput.Get();
        }

        /// <summary>
        /// Creates a new Invoker using the default command name.
        /// </summary>
        public static CreateSetupContainerInvoker Create() {
            return new CreateSetupContainerInvoker();
        }

        public CreateSetupContainerInvoker SetName(String Name) {
            _args["Name"] = Name;
            return this;
        }

        public CreateSetupContainerInvoker SetCreatedContainer(Output<DataContainerReference> CreatedContainer) {
            _args["CreatedContainer"] = CreatedContainer;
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
