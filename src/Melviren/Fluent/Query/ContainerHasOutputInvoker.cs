using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;


namespace Melviren.Fluent.Query
{
	[System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
	public class ContainerHasOutputInvoker
	{
		#region Fields
		public static string Name = "ContainerHasOutput";
		#endregion

		private ArgDictionary _args = new ArgDictionary();
		public static Output<bool> InvokeAsync(IQueryContext context, DataContainerReference Container)
		{
			var invoker = new ContainerHasOutputInvoker();
			invoker.SetContainer(Container);
			var resultOutput = new Output<bool>();
			invoker.SetResult(resultOutput);
			context.InvokeAsync(Name, invoker._args);
			return resultOutput;
		}
		public static bool InvokeAndWait(IQueryContext context, DataContainerReference Container)
		{
			var invoker = new ContainerHasOutputInvoker();
			invoker.SetContainer(Container);
			var resultOutput = new Output<bool>();
			invoker.SetResult(resultOutput);
			context.InvokeAsync(Name, invoker._args).Wait();
			return resultOutput.Get();
		}
		public static ContainerHasOutputInvoker Create()
		{
			return new ContainerHasOutputInvoker();
		}

		#region Arg setters
		public ContainerHasOutputInvoker SetContainer(DataContainerReference Container){_args["Container"] = Container; return this;}
		public ContainerHasOutputInvoker SetResult(object Result){_args["Result"] = Result; return this;}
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
