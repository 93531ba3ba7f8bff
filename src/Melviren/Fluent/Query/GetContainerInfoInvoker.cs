using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;


namespace Melviren.Fluent.Query
{
	[System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
	public class GetContainerInfoInvoker
	{
		#region Fields
		public static string Name = "GetContainerInfo";
		#endregion

		private ArgDictionary _args = new ArgDictionary();
		public static CommandAsyncResult InvokeAsync(IQueryContext context, DataContainerReference Container, Output<int> UpstreamCellCount, Output<int> IncomingConnectionCount, Output<int> InternallyProvidedCount, object IsSharedCell)
		{
			var invoker = new GetContainerInfoInvoker();
			invoker.SetContainer(Container);
			invoker.SetUpstreamCellCount(UpstreamCellCount);
			invoker.SetIncomingConnectionCount(IncomingConnectionCount);
			invoker.SetInternallyProvidedCount(InternallyProvidedCount);
			invoker.SetIsSharedCell(IsSharedCell);
			return context.InvokeAsync(Name, invoker._args);
		}
		public static void InvokeAndWait(IQueryContext context, DataContainerReference Container, Output<int> UpstreamCellCount, Output<int> IncomingConnectionCount, Output<int> InternallyProvidedCount, object IsSharedCell)
		{
			var invoker = new GetContainerInfoInvoker();
			invoker.SetContainer(Container);
			invoker.SetUpstreamCellCount(UpstreamCellCount);
			invoker.SetIncomingConnectionCount(IncomingConnectionCount);
			invoker.SetInternallyProvidedCount(InternallyProvidedCount);
			invoker.SetIsSharedCell(IsSharedCell);
			context.InvokeAsync(Name, invoker._args).Wait();
		}
		public static GetContainerInfoInvoker Create()
		{
			return new GetContainerInfoInvoker();
		}

		#region Arg setters
		public GetContainerInfoInvoker SetContainer(DataContainerReference Container){_args["Container"] = Container; return this;}
		public GetContainerInfoInvoker SetUpstreamCellCount(Output<int> UpstreamCellCount){_args["UpstreamCellCount"] = UpstreamCellCount; return this;}
		public GetContainerInfoInvoker SetIncomingConnectionCount(Output<int> IncomingConnectionCount){_args["IncomingConnectionCount"] = IncomingConnectionCount; return this;}
		public GetContainerInfoInvoker SetInternallyProvidedCount(Output<int> InternallyProvidedCount){_args["InternallyProvidedCount"] = InternallyProvidedCount; return this;}
		public GetContainerInfoInvoker SetIsSharedCell(object IsSharedCell){_args["IsSharedCell"] = IsSharedCell; return this;}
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
