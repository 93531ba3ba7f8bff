using System;
using System.Collections.Generic;
using System.Runtime.Remoting;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Commands
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class HandleSolutionCommandRequestInvoker
    {
        public HandleSolutionCommandRequestInvoker()
        {
        }
        public static string Name = "HandleSolutionCommandRequest";
        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();

        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.DataReference Solution, System.Object CommandName, Dictionary<string, string> CommandArgs)
        {
            var Invoker = new HandleSolutionCommandRequestInvoker();
            Invoker.SetSolution(Solution);
            Invoker.SetCommandName(CommandName);
            Invoker.SetCommandArgs(CommandArgs);
            return context.InvokeAsync(Name, Invoker._args);
        }

        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.DataReference Solution, System.Object CommandName, Dictionary<string, string> CommandArgs)
        {
            var Invoker = new HandleSolutionCommandRequestInvoker();
            Invoker.SetSolution(Solution);
            Invoker.SetCommandName(CommandName);
            Invoker.SetCommandArgs(CommandArgs);
            context.InvokeAsync(Name, Invoker._args).Wait();
        }

        public static HandleSolutionCommandRequestInvoker Create()
        {
            return new HandleSolutionCommandRequestInvoker();
        }
            
                    
        public HandleSolutionCommandRequestInvoker SetSolution(Melmedex.Core.DataModel.DataReference Solution)
        {
            _args["Solution"] = Solution;
            return this;
        }
        
        public HandleSolutionCommandRequestInvoker SetCommandName(System.Object CommandName)
        {
            _args["CommandName"] = CommandName;
            return this;
        }
        
        public HandleSolutionCommandRequestInvoker SetCommandArgs(Dictionary<string, string> CommandArgs)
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
