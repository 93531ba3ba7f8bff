using System;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Query
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
	public class SolutionHasInitialDataInvoker
	{
		public static Output<System.Boolean> InvokeAsync(IQueryContext context, DataContainerReference Container)
		{
			var invoker = new Melmedex.Fluent.Query.SolutionHasInitialDataInvoker();
			invoker.SetContainer(Container);
			var output = new Output<System.Boolean>();
			invoker.SetResult(output);
			context.InvokeAsync(Melmedex.Fluent.Query.SolutionHasInitialDataInvoker.Name, invoker._args);
			return output;
		}
		public static System.Boolean InvokeAndWait(IQueryContext context, DataContainerReference Container)
		{
			var invoker = new Melmedex.Fluent.Query.SolutionHasInitialDataInvoker();
			invoker.SetContainer(Container);
			var output = new Output<System.Boolean>();
			invoker.SetResult(output);
			context.InvokeAsync(Melmedex.Fluent.Query.SolutionHasInitialDataInvoker.Name, invoker._args).Wait();
			return output.Get();
		}
		public SolutionHasInitialDataInvoker()
		{

		}
		private ArgumentDictionary _args = new ArgumentDictionary();
		public static SolutionHasInitialDataInvoker Create()
		{
			return new SolutionHasInitialDataInvoker();
		}
		public SolutionHasInitialDataInvoker SetContainer(DataContainerReference Container)
		{
			_args[@"Container"] = Container;
			return this;
		}
		public SolutionHasInitialDataInvoker SetResult(Object Result)
		{
			_args[@"Result"] = Result;
			return this;
		}
		public static string Name = @"SolutionHasInitialData";

		public void InvokeAndWait(IQueryContext context)
		{
			context.InvokeAsync(Name, _args).Wait();
		}
		public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(IQueryContext context)
		{
			return context.InvokeAsync(Name, _args);
		}
	}

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
	public class IsSolutionInitializationMethodReadonlyInvoker
	{
		public static Output<System.Boolean> InvokeAsync(IQueryContext context, DataContainerReference Container)
		{
			var invoker = new Melmedex.Fluent.Query.IsSolutionInitializationMethodReadonlyInvoker();
			invoker.SetContainer(Container);
			var output = new Output<System.Boolean>();
			invoker.SetResult(output);
			context.InvokeAsync(Melmedex.Fluent.Query.IsSolutionInitializationMethodReadonlyInvoker.Name, invoker._args);
			return output;
		}
		public static System.Boolean InvokeAndWait(IQueryContext context, DataContainerReference Container)
		{
			var invoker = new Melmedex.Fluent.Query.IsSolutionInitializationMethodReadonlyInvoker();
			invoker.SetContainer(Container);
			var output = new Output<System.Boolean>();
			invoker.SetResult(output);
			context.InvokeAsync(Melmedex.Fluent.Query.IsSolutionInitializationMethodReadonlyInvoker.Name, invoker._args).Wait();
			return output.Get();
		}
		public IsSolutionInitializationMethodReadonlyInvoker()
		{

		}
		private ArgumentDictionary _args = new ArgumentDictionary();
		public static IsSolutionInitializationMethodReadonlyInvoker Create()
		{
			return new IsSolutionInitializationMethodReadonlyInvoker();
		}
		public IsSolutionInitializationMethodReadonlyInvoker SetContainer(DataContainerReference Container)
		{
			_args[@"Container"] = Container;
			return this;
		}
		public IsSolutionInitializationMethodReadonlyInvoker SetResult(Object Result)
		{
			_args[@"Result"] = Result;
			return this;
		}
		public static string Name = @"IsSolutionInitializationMethodReadonly";

		public void InvokeAndWait(IQueryContext context)
		{
			context.InvokeAsync(Name, _args).Wait();
		}
		public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(IQueryContext context)
		{
			return context.InvokeAsync(Name, _args);
		}
	}
}
