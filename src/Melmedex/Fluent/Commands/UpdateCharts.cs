namespace Melmedex.Fluent.Commands
{
	using System;
	using Melmedex.Core.Commands;
	using Melmedex.Core.DataModel;
	using Melmedex.Core.DataModel.ProjectSystem;
	using Melmedex.Core;


	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class CreateChartVariableInvoker
	{
		static public string Name = "CreateChartVariable";
		private ArgumentDictionary _args = new ArgumentDictionary();

		static public Output<Melmedex.Core.DataModel.DataReference> InvokeAsync( IProtectedContext context , DataReference ConvergenceChart, string Name, string DisplayName, string QuantityName)
		{
			CreateChartVariableInvoker c = new CreateChartVariableInvoker();
			c.SetConvergenceChart(ConvergenceChart);
			c.SetName(Name);
			c.SetDisplayName(DisplayName);
			c.SetQuantityName(QuantityName);
			var ChartVariable = new Output<Melmedex.Core.DataModel.DataReference>();
			c.SetChartVariable(ChartVariable);
			context.InvokeAsync(CreateChartVariableInvoker.Name, c._args);
			return ChartVariable;
		}

		static public Melmedex.Core.DataModel.DataReference InvokeAndWait( IProtectedContext context , DataReference ConvergenceChart, string Name, string DisplayName, string QuantityName)
		{
			CreateChartVariableInvoker c = new CreateChartVariableInvoker();
			c.SetConvergenceChart(ConvergenceChart);
			c.SetName(Name);
			c.SetDisplayName(DisplayName);
			c.SetQuantityName(QuantityName);
			var ChartVariable = new Output<Melmedex.Core.DataModel.DataReference>();
			c.SetChartVariable(ChartVariable);
			context.InvokeAsync(CreateChartVariableInvoker.Name, c._args).Wait();
			return ChartVariable.Get();
		}

		static public CreateChartVariableInvoker Create()
		{
			return new CreateChartVariableInvoker();
		}

		public CreateChartVariableInvoker SetConvergenceChart(DataReference ConvergenceChart)
		{
			this._args["ConvergenceChart"] = ConvergenceChart;
			return this;
		}
		public CreateChartVariableInvoker SetName(string Name)
		{
			this._args["Name"] = Name;
			return this;
		}
		public CreateChartVariableInvoker SetDisplayName(string DisplayName)
		{
			this._args["DisplayName"] = DisplayName;
			return this;
		}
		public CreateChartVariableInvoker SetQuantityName(string QuantityName)
		{
			this._args["QuantityName"] = QuantityName;
			return this;
		}
		public CreateChartVariableInvoker SetChartVariable(Output<Melmedex.Core.DataModel.DataReference> ChartVariable)
		{
			this._args["ChartVariable"] = ChartVariable;
			return this;
		}

		public void InvokeAndWait(IProtectedContext context)
		{
			context.InvokeAsync( Name , _args ).Wait();
		}

		public CommandAsyncResult InvokeAsync(IProtectedContext context)
		{
			return context.InvokeAsync( Name , _args );
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class DeleteChartVariableInvoker
	{
		static public string Name = "DeleteChartVariable";
		private ArgumentDictionary _args = new ArgumentDictionary();

		static public CommandAsyncResult InvokeAsync( IProtectedContext context , DataReference ChartVariable)
		{
			DeleteChartVariableInvoker c = new DeleteChartVariableInvoker();
			c.SetChartVariable(ChartVariable);
			return context.InvokeAsync(Name, c._args);
		}

		static public void InvokeAndWait( IProtectedContext context , DataReference ChartVariable)
		{
			DeleteChartVariableInvoker c = new DeleteChartVariableInvoker();
			c.SetChartVariable(ChartVariable);
			context.InvokeAsync(Name, c._args).Wait();
		}

		static public DeleteChartVariableInvoker Create()
		{
			return new DeleteChartVariableInvoker();
		}

		public DeleteChartVariableInvoker SetChartVariable(DataReference ChartVariable)
		{
			this._args["ChartVariable"] = ChartVariable;
			return this;
		}

		public void InvokeAndWait(IProtectedContext context)
		{
			context.InvokeAsync( Name , _args ).Wait();
		}

		public CommandAsyncResult InvokeAsync(IProtectedContext context)
		{
			return context.InvokeAsync( Name , _args );
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class CreateChartVariableEntityReader
	{
		public const string TypeString = "CreateChartVariable";

		protected readonly DataReference _entity;
		private readonly Melmedex.Core.DataModel.ProjectSystem.IReadDataModel _project;

		public CreateChartVariableEntityReader( DataReference entityReference , Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project )
		{
			if (entityReference.Type != TypeString)
			{
				throw new System.ArgumentException("entityReference", "Expected entity of type CreateChartVariable, got " + entityReference.DataIdentifier);
			}
			_entity = entityReference;
			this._project = project;
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class DeleteChartVariableEntityReader
	{
		public const string TypeString = "DeleteChartVariable";

		protected readonly DataReference _entity;
		private readonly Melmedex.Core.DataModel.ProjectSystem.IReadDataModel _project;

		public DeleteChartVariableEntityReader( DataReference entityReference , Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project )
		{
			if (entityReference.Type != TypeString)
			{
				throw new System.ArgumentException("entityReference", "Expected entity of type DeleteChartVariable, got " + entityReference.DataIdentifier);
			}
			_entity = entityReference;
			this._project = project;
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class CreateMonitorChartInvoker
	{
		static public string Name = "CreateMonitorChart";
		private ArgumentDictionary _args = new ArgumentDictionary();

		static public Output<Melmedex.Core.DataModel.DataReference> InvokeAsync( IProtectedContext context , DataContainerReference Container, object defaultlogbasey, string Name, object ChartType)
		{
			CreateMonitorChartInvoker c = new CreateMonitorChartInvoker();
			c.SetContainer(Container);
			c.Setdefaultlogbasey(defaultlogbasey);
			c.SetName(Name);
			c.SetChartType(ChartType);
			var MonitorChart = new Output<Melmedex.Core.DataModel.DataReference>();
			c.SetMonitorChart(MonitorChart);
			context.InvokeAsync(CreateMonitorChartInvoker.Name, c._args);
			return MonitorChart;
		}

		static public Melmedex.Core.DataModel.DataReference InvokeAndWait( IProtectedContext context , DataContainerReference Container, object defaultlogbasey, string Name, object ChartType)
		{
			CreateMonitorChartInvoker c = new CreateMonitorChartInvoker();
			c.SetContainer(Container);
			c.Setdefaultlogbasey(defaultlogbasey);
			c.SetName(Name);
			c.SetChartType(ChartType);
			var MonitorChart = new Output<Melmedex.Core.DataModel.DataReference>();
			c.SetMonitorChart(MonitorChart);
			context.InvokeAsync(CreateMonitorChartInvoker.Name, c._args).Wait();
			return MonitorChart.Get();
		}

		static public CreateMonitorChartInvoker Create()
		{
			return new CreateMonitorChartInvoker();
		}

		public CreateMonitorChartInvoker SetContainer(DataContainerReference Container)
		{
			this._args["Container"] = Container;
			return this;
		}
		public CreateMonitorChartInvoker Setdefaultlogbasey(object defaultlogbasey)
		{
			this._args["defaultlogbasey"] = defaultlogbasey;
			return this;
		}
		public CreateMonitorChartInvoker SetName(string Name)
		{
			this._args["Name"] = Name;
			return this;
		}
		public CreateMonitorChartInvoker SetChartType(object ChartType)
		{
			this._args["ChartType"] = ChartType;
			return this;
		}
		public CreateMonitorChartInvoker SetMonitorChart(Output<Melmedex.Core.DataModel.DataReference> MonitorChart)
		{
			this._args["MonitorChart"] = MonitorChart;
			return this;
		}

		public void InvokeAndWait(IProtectedContext context)
		{
			context.InvokeAsync( Name , _args ).Wait();
		}

		public CommandAsyncResult InvokeAsync(IProtectedContext context)
		{
			return context.InvokeAsync( Name , _args );
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class DeleteMonitorChartInvoker
	{
		static public string Name = "DeleteMonitorChart";
		private ArgumentDictionary _args = new ArgumentDictionary();

		static public CommandAsyncResult InvokeAsync( IProtectedContext context , DataReference Chart)
		{
			DeleteMonitorChartInvoker c = new DeleteMonitorChartInvoker();
			c.SetChart(Chart);
			return context.InvokeAsync(Name, c._args);
		}

		static public void InvokeAndWait( IProtectedContext context , DataReference Chart)
		{
			DeleteMonitorChartInvoker c = new DeleteMonitorChartInvoker();
			c.SetChart(Chart);
			context.InvokeAsync(Name, c._args).Wait();
		}

		static public DeleteMonitorChartInvoker Create()
		{
			return new DeleteMonitorChartInvoker();
		}

		public DeleteMonitorChartInvoker SetChart(DataReference Chart)
		{
			this._args["Chart"] = Chart;
			return this;
		}

		public void InvokeAndWait(IProtectedContext context)
		{
			context.InvokeAsync( Name , _args ).Wait();
		}

		public CommandAsyncResult InvokeAsync(IProtectedContext context)
		{
			return context.InvokeAsync( Name , _args );
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class UpdateMonitorChartInvoker
	{
		static public string Name = "UpdateMonitorChart";
		private ArgumentDictionary _args = new ArgumentDictionary();

		static public CommandAsyncResult InvokeAsync( IProtectedContext context , DataContainerReference Container, string ChartName)
		{
			UpdateMonitorChartInvoker c = new UpdateMonitorChartInvoker();
			c.SetContainer(Container);
			c.SetChartName(ChartName);
			return context.InvokeAsync(Name, c._args);
		}

		static public void InvokeAndWait( IProtectedContext context , DataContainerReference Container, string ChartName)
		{
			UpdateMonitorChartInvoker c = new UpdateMonitorChartInvoker();
			c.SetContainer(Container);
			c.SetChartName(ChartName);
			context.InvokeAsync(Name, c._args).Wait();
		}

		static public UpdateMonitorChartInvoker Create()
		{
			return new UpdateMonitorChartInvoker();
		}

		public UpdateMonitorChartInvoker SetContainer(DataContainerReference Container)
		{
			this._args["Container"] = Container;
			return this;
		}
		public UpdateMonitorChartInvoker SetChartName(string ChartName)
		{
			this._args["ChartName"] = ChartName;
			return this;
		}

		public void InvokeAndWait(IProtectedContext context)
		{
			context.InvokeAsync( Name , _args ).Wait();
		}

		public CommandAsyncResult InvokeAsync(IProtectedContext context)
		{
			return context.InvokeAsync( Name , _args );
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class DeleteMonitorChartEntityReader
	{
		public const string TypeString = "DeleteMonitorChart";

		protected readonly DataReference _entity;
		private readonly Melmedex.Core.DataModel.ProjectSystem.IReadDataModel _project;

		public DeleteMonitorChartEntityReader( DataReference entityReference , Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project )
		{
			if (entityReference.Type != TypeString)
			{
				throw new System.ArgumentException("entityReference", "Expected entity of type DeleteMonitorChart, got " + entityReference.DataIdentifier);
			}
			_entity = entityReference;
			this._project = project;
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class CleanMeshCommandInvoker
	{
		static public string Name = "CleanMeshCommand";
		private ArgumentDictionary _args = new ArgumentDictionary();

		static public CommandAsyncResult InvokeAsync( IProtectedContext context , DataContainerReference Container)
		{
			CleanMeshCommandInvoker c = new CleanMeshCommandInvoker();
			c.SetContainer(Container);
			return context.InvokeAsync(Name, c._args);
		}

		static public void InvokeAndWait( IProtectedContext context , DataContainerReference Container)
		{
			CleanMeshCommandInvoker c = new CleanMeshCommandInvoker();
			c.SetContainer(Container);
			context.InvokeAsync(Name, c._args).Wait();
		}

		static public CleanMeshCommandInvoker Create()
		{
			return new CleanMeshCommandInvoker();
		}

		public CleanMeshCommandInvoker SetContainer(DataContainerReference Container)
		{
			this._args["Container"] = Container;
			return this;
		}

		public void InvokeAndWait(IProtectedContext context)
		{
			context.InvokeAsync( Name , _args ).Wait();
		}

		public CommandAsyncResult InvokeAsync(IProtectedContext context)
		{
			return context.InvokeAsync( Name , _args );
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class ClearOldSolutionDataInvoker
	{
		static public string Name = "ClearOldSolutionData";
		private ArgumentDictionary _args = new ArgumentDictionary();

		static public CommandAsyncResult InvokeAsync( IProtectedContext context , DataContainerReference Container)
		{
			ClearOldSolutionDataInvoker c = new ClearOldSolutionDataInvoker();
			c.SetContainer(Container);
			return context.InvokeAsync(Name, c._args);
		}

		static public void InvokeAndWait( IProtectedContext context , DataContainerReference Container)
		{
			ClearOldSolutionDataInvoker c = new ClearOldSolutionDataInvoker();
			c.SetContainer(Container);
			context.InvokeAsync(Name, c._args).Wait();
		}

		static public ClearOldSolutionDataInvoker Create()
		{
			return new ClearOldSolutionDataInvoker();
		}

		public ClearOldSolutionDataInvoker SetContainer(DataContainerReference Container)
		{
			this._args["Container"] = Container;
			return this;
		}

		public void InvokeAndWait(IProtectedContext context)
		{
			context.InvokeAsync( Name , _args ).Wait();
		}

		public CommandAsyncResult InvokeAsync(IProtectedContext context)
		{
			return context.InvokeAsync( Name , _args );
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class CleanSetupInvoker
	{
		static public string Name = "CleanSetup";
		private ArgumentDictionary _args = new ArgumentDictionary();

		static public CommandAsyncResult InvokeAsync( IProtectedContext context , DataContainerReference Container)
		{
			CleanSetupInvoker c = new CleanSetupInvoker();
			c.SetContainer(Container);
			return context.InvokeAsync(Name, c._args);
		}

		static public void InvokeAndWait( IProtectedContext context , DataContainerReference Container)
		{
			CleanSetupInvoker c = new CleanSetupInvoker();
			c.SetContainer(Container);
			context.InvokeAsync(Name, c._args).Wait();
		}

		static public CleanSetupInvoker Create()
		{
			return new CleanSetupInvoker();
		}

		public CleanSetupInvoker SetContainer(DataContainerReference Container)
		{
			this._args["Container"] = Container;
			return this;
		}

		public void InvokeAndWait(IProtectedContext context)
		{
			context.InvokeAsync( Name , _args ).Wait();
		}

		public CommandAsyncResult InvokeAsync(IProtectedContext context)
		{
			return context.InvokeAsync( Name , _args );
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class CleanSolutionInvoker
	{
		static public string Name = "CleanSolution";
		private ArgumentDictionary _args = new ArgumentDictionary();

		static public CommandAsyncResult InvokeAsync( IProtectedContext context , DataContainerReference Container)
		{
			CleanSolutionInvoker c = new CleanSolutionInvoker();
			c.SetContainer(Container);
			return context.InvokeAsync(Name, c._args);
		}

		static public void InvokeAndWait( IProtectedContext context , DataContainerReference Container)
		{
			CleanSolutionInvoker c = new CleanSolutionInvoker();
			c.SetContainer(Container);
			context.InvokeAsync(Name, c._args).Wait();
		}

		static public CleanSolutionInvoker Create()
		{
			return new CleanSolutionInvoker();
		}

		public CleanSolutionInvoker SetContainer(DataContainerReference Container)
		{
			this._args["Container"] = Container;
			return this;
		}

		public void InvokeAndWait(IProtectedContext context)
		{
			context.InvokeAsync( Name , _args ).Wait();
		}

		public CommandAsyncResult InvokeAsync(IProtectedContext context)
		{
			return context.InvokeAsync( Name , _args );
		}
	}

	[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
	public class CleanupAfterUpdateWithCouplingInvoker
	{
		static public string Name = "CleanupAfterUpdateWithCoupling";
		private ArgumentDictionary _args = new ArgumentDictionary();

		static public CommandAsyncResult InvokeAsync( IProtectedContext context , DataContainerReference Container)
		{
			CleanupAfterUpdateWithCouplingInvoker c = new CleanupAfterUpdateWithCouplingInvoker();
			c.SetContainer(Container);
			return context.InvokeAsync(Name, c._args);
		}

		static public void InvokeAndWait( IProtectedContext context , DataContainerReference Container)
		{
			CleanupAfterUpdateWithCouplingInvoker c = new CleanupAfterUpdateWithCouplingInvoker();
			c.SetContainer(Container);
			context.InvokeAsync(Name, c._args).Wait();
		}

		static public CleanupAfterUpdateWithCouplingInvoker Create()
		{
			return new CleanupAfterUpdateWithCouplingInvoker();
		}

		public CleanupAfterUpdateWithCouplingInvoker SetContainer(DataContainerReference Container)
		{
			this._args["Container"] = Container;
			return this;
		}

		public void InvokeAndWait(IProtectedContext context)
		{
			context.InvokeAsync( Name , _args ).Wait();
		}

		public CommandAsyncResult InvokeAsync(IProtectedContext context)
		{
			return context.InvokeAsync( Name , _args );
		}
	}
}
