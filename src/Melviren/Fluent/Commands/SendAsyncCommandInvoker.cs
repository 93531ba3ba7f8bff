using Melviren.Core.Commands;
using System.CodeDom.Compiler;

namespace Melviren.Fluent.Commands
{
    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public class SendAsyncCommandInvoker
    {
        public static CommandAsyncResult InvokeAsync(ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, string Message)
        {
			SendAsyncCommandInvoker invoker = new SendAsyncCommandInvoker();
			invoker.SetContainer(Container);
			invoker.SetMessage(Message);
			return context.InvokeAsync(Name, invoker._args);
		}
		public static void InvokeAndWait(ICommandContext context, Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container, string Message)
        {
			SendAsyncCommandInvoker invoker = new SendAsyncCommandInvoker();
			invoker.SetContainer(Container);
			invoker.SetMessage(Message);
			context.InvokeAsync(Name, invoker._args).Wait();
		}
		public static SendAsyncCommandInvoker Create()
		{
			return new SendAsyncCommandInvoker();
		}
		public SendAsyncCommandInvoker SetContainer(Melviren.Core.DataModel.ProjectSystem.DataContainerReference Container)
		{
			_args["Container"] = Container;
			return this;
		}
		public SendAsyncCommandInvoker SetMessage(string Message)
		{
			_args["Message"] = Message;
			return this;
		}
		public void InvokeAndWait(ICommandContext context)
		{
			context.InvokeAsync(Name, _args).Wait();
		}
		public CommandAsyncResult InvokeAsync(ICommandContext context)
		{
			return context.InvokeAsync(Name, _args);
		}
		public static string Name = "SendAsyncCommand";
        private ArgDictionary _args = new ArgDictionary();
    }
}
