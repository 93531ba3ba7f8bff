using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Commands
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class HandleCommandRequestInvoker
    {
        public HandleCommandRequestInvoker()
        {
        }
        public static string Name = "HandleCommandRequest";
        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();

        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.DataReference Setup, System.Object CommandName, Dictionary<string, string> CommandArgs)
        {
            var Invoker = new HandleCommandRequestInvoker();
            Invoker.SetSetup(Setup);
            Invoker.SetCommandName(CommandName);
            Invoker.SetCommandArgs(CommandArgs);
            return context.InvokeAsync(Name, Invoker._args);
        }

        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.DataReference Setup, System.Object CommandName, Dictionary<string, string> CommandArgs)
        {
            var Invoker = new HandleCommandRequestInvoker();
            Invoker.SetSetup(Setup);
            Invoker.SetCommandName(CommandName);
            Invoker.SetCommandArgs(CommandArgs);
            context.InvokeAsync(Name, Invoker._args).Wait();
        }

        public static HandleCommandRequestInvoker Create()
        {
            return new HandleCommandRequestInvoker();
        }
            
                    
        public HandleCommandRequestInvoker SetSetup(Melmedex.Core.DataModel.DataReference Setup)
        {
            _args["Setup"] = Setup;
            return this;
        }
        
        public HandleCommandRequestInvoker SetCommandName(System.Object CommandName)
        {
            _args["CommandName"] = CommandName;
            return this;
        }
        
        public HandleCommandRequestInvoker SetCommandArgs(Dictionary<string, string> CommandArgs)
        {
            _args["CommandArgs"] = CommandArgs;
            return this;
        }
            
        public void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context)
        {
            context.InvokeAsync(Name, _args).Wait();
        }
    
        public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context)
        {
            return context.InvokeAsync(Name, _args);
        }
    }
}
