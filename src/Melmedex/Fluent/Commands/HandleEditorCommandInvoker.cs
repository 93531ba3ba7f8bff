using System;
using System.Runtime.Remoting;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Commands
{
    [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class HandleEditorCommandInvoker
    {
        public HandleEditorCommandInvoker()
        {
        }
        public static string Name = "HandleEditorCommand";
        private Melmedex.Core.Commands.ArgumentDictionary _args = new Melmedex.Core.Commands.ArgumentDictionary();

        public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.DataReference Container, System.Object CommandName)
        {
            var Invoker = new HandleEditorCommandInvoker();
            Invoker.SetContainer(Container);
            Invoker.SetCommandName(CommandName);
            return context.InvokeAsync(Name, Invoker._args);
        }

        public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.DataReference Container, System.Object CommandName)
        {
            var Invoker = new HandleEditorCommandInvoker();
            Invoker.SetContainer(Container);
            Invoker.SetCommandName(CommandName);
            context.InvokeAsync(Name, Invoker._args).Wait();
        }

        public static HandleEditorCommandInvoker Create()
        {
            return new HandleEditorCommandInvoker();
        }
            
                    
        public HandleEditorCommandInvoker SetContainer(Melmedex.Core.DataModel.DataReference Container)
        {
            _args["Container"] = Container;
            return this;
        }
        
        public HandleEditorCommandInvoker SetCommandName(System.Object CommandName)
        {
            _args["CommandName"] = CommandName;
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
