namespace Melmedex.Fluent.Query
{
    using System;
    using System.Xml.Serialization;
    using Melmedex.Core.Commands;
    using Melmedex.Core.DataModel;
    using Melmedex.Core.DataModel.ProjectSystem;
    using System.CodeDom.Compiler;

	[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class CheckFluentBusyInvoker
	{
		public static CommandAsyncResult InvokeAsync(IQueryContext context, DataContainerReference Container)

		{
			CheckFluentBusyInvoker invokerObject = new CheckFluentBusyInvoker();
			invokerObject.SetContainer(Container);
			return context.InvokeAsync(Name, invokerObject._args);
		}

		public static void InvokeAndWait(IQueryContext context, DataContainerReference Container)

		{
			CheckFluentBusyInvoker invokerObject = new CheckFluentBusyInvoker();
			invokerObject.SetContainer(Container);
			context.InvokeAsync(Name, invokerObject._args).Wait();
		}

		public static CheckFluentBusyInvoker Create() { return new CheckFluentBusyInvoker(); }

		public CheckFluentBusyInvoker SetContainer(DataContainerReference Container) { _args["Container"] = Container; return this; }

		public void InvokeAndWait(IQueryContext context)
		{
			context.InvokeAsync(Name, _args).Wait();
		}

		public CommandAsyncResult InvokeAsync(IQueryContext context)
		{
			return context.InvokeAsync(Name, _args);
		}

		private ArgumentDictionary _args = new ArgumentDictionary();
      public static string Name = "CheckFluentBusy";
	}

	[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class ContainerHasOutputInvoker
	{
		public static Output<bool> InvokeAsync(IQueryContext context, DataContainerReference Container)

		{
			ContainerHasOutputInvoker invokerObject = new ContainerHasOutputInvoker();
			invokerObject.SetContainer(Container);
			Output<Boolean> Result = new Output<Boolean>();
			invokerObject.SetResult(Result);
			context.InvokeAsync(Name, invokerObject._args);
			return Result;
		}

		public static bool InvokeAndWait(IQueryContext context, DataContainerReference Container)

		{
			ContainerHasOutputInvoker invokerObject = new ContainerHasOutputInvoker();
			invokerObject.SetContainer(Container);
			Output<Boolean> Result = new Output<Boolean>();
			invokerObject.SetResult(Result);
			context.InvokeAsync(Name, invokerObject._args).Wait();
			return Result.Get();
		}

		public static ContainerHasOutputInvoker Create() { return new ContainerHasOutputInvoker(); }

		public ContainerHasOutputInvoker SetContainer(DataContainerReference Container) { _args["Container"] = Container; return this; }
		public ContainerHasOutputInvoker SetResult(object Result) { _args["Result"] = Result; return this; }

		public void InvokeAndWait(IQueryContext context)
		{
			context.InvokeAsync(Name, _args).Wait();
		}

		public CommandAsyncResult InvokeAsync(IQueryContext context)
		{
			return context.InvokeAsync(Name, _args);
		}

		private ArgumentDictionary _args = new ArgumentDictionary();
      public static string Name = "ContainerHasOutput";
	}

	[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class IsRestartAvailableInvoker
	{
		public static CommandAsyncResult InvokeAsync(IQueryContext context, DataContainerReference Container, Output<bool> RestartAvailable)

		{
			IsRestartAvailableInvoker invokerObject = new IsRestartAvailableInvoker();
			invokerObject.SetContainer(Container);
			invokerObject.SetRestartAvailable(RestartAvailable);
			return context.InvokeAsync(Name, invokerObject._args);
		}

		public static void InvokeAndWait(IQueryContext context, DataContainerReference Container, Output<bool> RestartAvailable)

		{
			IsRestartAvailableInvoker invokerObject = new IsRestartAvailableInvoker();
			invokerObject.SetContainer(Container);
			invokerObject.SetRestartAvailable(RestartAvailable);
			context.InvokeAsync(Name, invokerObject._args).Wait();
		}

		public static IsRestartAvailableInvoker Create() { return new IsRestartAvailableInvoker(); }

		public IsRestartAvailableInvoker SetContainer(DataContainerReference Container) { _args["Container"] = Container; return this; }
		public IsRestartAvailableInvoker SetRestartAvailable(Output<bool> RestartAvailable) { _args["RestartAvailable"] = RestartAvailable; return this; }

		public void InvokeAndWait(IQueryContext context)
		{
			context.InvokeAsync(Name, _args).Wait();
		}

		public CommandAsyncResult InvokeAsync(IQueryContext context)
		{
			return context.InvokeAsync(Name, _args);
		}

		private ArgumentDictionary _args = new ArgumentDictionary();
      public static string Name = "IsRestartAvailable";
	}

	[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class GetAxisContinousInvoker
	{
		public static Output<DataReference> InvokeAsync(IQueryContext context, DataReference ConvergenceChart, String Name)

		{
			GetAxisContinousInvoker invokerObject = new GetAxisContinousInvoker();
			invokerObject.SetConvergenceChart(ConvergenceChart);
			invokerObject.SetName(Name);
			Output<DataReference> AxisContinuos = new Output<DataReference>();
			invokerObject.SetAxisContinuos(AxisContinuos);
			context.InvokeAsync(GetAxisContinousInvoker.Name, invokerObject._args);
			return AxisContinuos;
		}

		public static DataReference InvokeAndWait(IQueryContext context, DataReference ConvergenceChart, String Name)

		{
			GetAxisContinousInvoker invokerObject = new GetAxisContinousInvoker();
			invokerObject.SetConvergenceChart(ConvergenceChart);
			invokerObject.SetName(Name);
			Output<DataReference> AxisContinuos = new Output<DataReference>();
			invokerObject.SetAxisContinuos(AxisContinuos);
			context.InvokeAsync(GetAxisContinousInvoker.Name, invokerObject._args).Wait();
			return AxisContinuos.Get();
		}

		public static GetAxisContinousInvoker Create() { return new GetAxisContinousInvoker(); }

		public GetAxisContinousInvoker SetConvergenceChart(DataReference ConvergenceChart) { _args["ConvergenceChart"] = ConvergenceChart; return this; }
		public GetAxisContinousInvoker SetName(String Name) { _args["Name"] = Name; return this; }
		public GetAxisContinousInvoker SetAxisContinuos(Output<DataReference> AxisContinuos) { _args["AxisContinuos"] = AxisContinuos; return this; }

		public void InvokeAndWait(IQueryContext context)
		{
			context.InvokeAsync(Name, _args).Wait();
		}

		public CommandAsyncResult InvokeAsync(IQueryContext context)
		{
			return context.InvokeAsync(Name, _args);
		}

		private ArgumentDictionary _args = new ArgumentDictionary();
      public static string Name = "GetAxisContinous";
	}

	/// <summary>
	/// An object to retrieve the GetAxisContinous DataModel.Entity as a query child.
	/// </summary>
	[GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
	public class GetAxisContinousEntityReader
	{
		public const string TypeString = "GetAxisContinous";
		protected readonly DataReference _entity;
		private readonly IReadDataModel _project;

		public GetAxisContinousEntityReader(DataReference entityReference, IReadDataModel project)
		{
			if (entityReference.Type != TypeString)
			{
				throw new ArgumentException("entityReference", "Expected entity of type GetAxisContinous, got " + entityReference.DataIdentifier);
			}
			_entity = entityReference;
			_project = project;
		}
	}
}
