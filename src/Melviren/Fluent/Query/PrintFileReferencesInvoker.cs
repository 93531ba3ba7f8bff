using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;


namespace Melviren.Fluent.Query
{
	[System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
	public class PrintFileReferencesInvoker
	{
		#region Fields
		public static string Name = "PrintFileReferences";
		#endregion

		private ArgDictionary _args = new ArgDictionary();
		public static CommandAsyncResult InvokeAsync(IQueryContext context, DataContainerReference Container)
		{
			var invoker = new PrintFileReferencesInvoker();
			invoker.SetContainer(Container);
			return context.InvokeAsync(Name, invoker._args);
		}
		public static void InvokeAndWait(IQueryContext context, DataContainerReference Container)
		{
			var invoker = new PrintFileReferencesInvoker();
			invoker.SetContainer(Container);
			context.InvokeAsync(Name, invoker._args).Wait();
		}
		public static PrintFileReferencesInvoker Create()
		{
			return new PrintFileReferencesInvoker();
		}

		#region Arg setters
		public PrintFileReferencesInvoker SetContainer(DataContainerReference Container){_args["Container"] = Container; return this;}
		#endregion

		public void InvokeAndWait(IQueryContext context)
		{
			context.InvokeAsync(Name, _args).Wait();
		}

		public CommandAsyncResult InvokeAsync(IQueryContext context)
		{
			return context.InvokeAsync(Name, _args);
		}
	}
}
