using System;
using System.Collections.Concurrent;
using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;

namespace Melviren.Fluent.Test {
    /// <summary>
    /// Provides a convenient way to build the arguments of the command and invoke it against a command context.
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
    public class CreateFluentPreferencesInvoker {
        /// <summary>
        /// The name of the command that is invoked.
        /// </summary>
        public static String Name = "CreateFluentPreferences";
        ArgDictionary _args = new ArgDictionary();
        
        /// <summary>
        /// Asynchronously sends the current arguments as a command request to another command context.
        /// </summary>
        /// <returns>The command output.</returns>
        public static CommandAsyncResult InvokeAsync(ICommandContext context) {
            CreateFluentPreferencesInvoker inv = new CreateFluentPreferencesInvoker();
            return context.InvokeAsync(Name, inv._args);
        }

        /// <summary>
        /// Asynchronously sends the current arguments as a command request to another command context and waits for its completion.
        /// </summary>
        public static void InvokeAndWait(ICommandContext context) {
            CreateFluentPreferencesInvoker inv = new CreateFluentPreferencesInvoker();
            context.InvokeAsync(Name, inv._args).Wait();
        }

        /// <summary>
        /// Creates a new Invoker using the default command name.
        /// </summary>
        public static CreateFluentPreferencesInvoker Create() {
            return new CreateFluentPreferencesInvoker();
        }

    }
}
