using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;


namespace Melviren.Fluent.Query
{
	[System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
	public class GetContainerPropertiesInvoker
	{
		#region Fields
		public static string Name = "GetContainerProperties";
		#endregion

		private ArgDictionary _args = new ArgDictionary();
		public static CommandAsyncResult InvokeAsync(IQueryContext context, DataContainerReference Container, Output<DataReference> PropertiesEntity)
		{
			var invoker = new GetContainerPropertiesInvoker();
			invoker.SetContainer(Container);
			invoker.SetPropertiesEntity(PropertiesEntity);
			return context.InvokeAsync(Name, invoker._args);
		}
		public static void InvokeAndWait(IQueryContext context, DataContainerReference Container, Output<DataReference> PropertiesEntity)
		{
			var invoker = new GetContainerPropertiesInvoker();
			invoker.SetContainer(Container);
			invoker.SetPropertiesEntity(PropertiesEntity);
			context.InvokeAsync(Name, invoker._args).Wait();
		}
		public static GetContainerPropertiesInvoker Create()
		{
			return new GetContainerPropertiesInvoker();
		}

		#region Arg setters
		public GetContainerPropertiesInvoker SetContainer(DataContainerReference Container){_args["Container"] = Container; return this;}
		public GetContainerPropertiesInvoker SetPropertiesEntity(Output<DataReference> PropertiesEntity){_args["PropertiesEntity"] = PropertiesEntity; return this;}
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
