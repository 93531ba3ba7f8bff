using System;
using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Fluent.Data;
using System.Linq;
using System.CodeDom.Compiler;

namespace Melmedex.Fluent.Query
{
	/// <summary>
	/// Returns the chart variable of a given name from a convergence chart
	/// </summary>
	[Query("GetChartVariable", Exposure = default(ExposureLevel))]
	[DataEntityMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "ConvergenceChart", "GetChartVariable")]
	public class GetChartVariable : IQuery
	{
		/// <summary>
		/// The convergence chart containing the variable entity with specified name.
		/// </summary>
		[Parameter]
		public DataReference ConvergenceChart;

		/// <summary>
		/// The name of the chart variable.
		/// </summary>
		[Parameter]
		public String Name;

		/// <summary>
		/// The chart variable that matches the specified name.
		/// </summary>
		[Parameter(IsReturnValue=true)]
		public Output<DataReference> Variable;

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public bool _IsArgListProcessed_;

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		private List<string> _argumentsList_;

		public void Execute(IQueryContext context)
		{
			var chart = context.Project.TryBind<ConvergenceChartEntity>(ConvergenceChart);

			using (var readLock = context.ContainerReadLock(ConvergenceChart.Container))
			{
				foreach (var vref in chart.Variables)
				{
					var var = context.Project.TryBind<ChartVariableEntity>(vref);
					if (Name == var.DisplayText)
					{
						Output.SetIfNotNull(Variable, vref as DataReference);
						return;
					}
				}
			}
			Output.SetIfNotNull(Variable, (DataReference) null);
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<DataReference> InvokeAsync(IQueryContext context, DataReference ConvergenceChart, string Name)
		{
			var query = Create(ConvergenceChart, Name);
			context.InvokeAsync((IQuery)query);
			return query.Variable;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static DataReference InvokeAndWait(IQueryContext context, DataReference ConvergenceChart, string Name)
		{
			var query = Create(ConvergenceChart, Name);
			var configuration = new InvokeConfiguration();
			configuration.WillBeWaitedFor = true;
			context.InvokeAsync(configuration, (IQuery)query).Wait();
			return query.Variable.Get();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<DataReference> InvokeAsync(IQueryContext context, IProgressMonitor progressMonitor, DataReference ConvergenceChart, string Name)
		{
			var query = Create(ConvergenceChart, Name);
			context.InvokeAsync(progressMonitor, (IQuery)query);
			return query.Variable;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static DataReference InvokeAndWait(IQueryContext context, IProgressMonitor progressMonitor, DataReference ConvergenceChart, string Name)
		{
			var query = Create(ConvergenceChart, Name);
			var configuration = new InvokeConfiguration();
			configuration.WillBeWaitedFor = true;
			configuration.ProgressMonitor = progressMonitor;
			context.InvokeAsync(configuration, (IQuery)query).Wait();
			return query.Variable.Get();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<DataReference> InvokeAsync(IQueryContext context, InvokeConfiguration invokeConfiguration, DataReference ConvergenceChart, string Name)
		{
			var query = Create(ConvergenceChart, Name);
			context.InvokeAsync(invokeConfiguration, (IQuery)query);
			return query.Variable;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static DataReference InvokeAndWait(IQueryContext context, InvokeConfiguration invokeConfiguration, DataReference ConvergenceChart, string Name)
		{
			var query = Create(ConvergenceChart, Name);
			invokeConfiguration = invokeConfiguration.Clone();
			invokeConfiguration.WillBeWaitedFor = true;
			context.InvokeAsync(invokeConfiguration, (IQuery)query).Wait();
			return query.Variable.Get();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<DataReference> InvokeAsync(DataReference ConvergenceChart, string Name)
		{
			return InvokeAsync(CurrentContext.AsQueryContext, ConvergenceChart, Name);
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static DataReference InvokeAndWait(DataReference ConvergenceChart, string Name)
		{
			return InvokeAndWait(CurrentContext.AsQueryContext, ConvergenceChart, Name);
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<DataReference> InvokeAsync(InvokeConfiguration invokeConfiguration, DataReference ConvergenceChart, string Name)
		{
			return InvokeAsync(CurrentContext.AsQueryContext, invokeConfiguration, ConvergenceChart, Name);
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static DataReference InvokeAndWait(InvokeConfiguration invokeConfiguration, DataReference ConvergenceChart, string Name)
		{
			return InvokeAndWait(CurrentContext.AsQueryContext, invokeConfiguration, ConvergenceChart, Name);
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static GetChartVariable Create()
		{
			return new GetChartVariable();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static GetChartVariable Create(DataReference ConvergenceChart, string Name)
		{
			return new GetChartVariable()
				.SetConvergenceChart(ConvergenceChart)
				.SetName(Name)
				.SetVariable(new Output<DataReference>());
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public GetChartVariable SetConvergenceChart(DataReference new_ConvergenceChart)
		{
			ConvergenceChart = new_ConvergenceChart;
			_arguments_.Add("ConvergenceChart");
			return this;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public GetChartVariable SetName(string new_Name)
		{
			Name = new_Name;
			_arguments_.Add("Name");
			return this;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public GetChartVariable SetVariable(Output<DataReference> new_Variable)
		{
			Variable = new_Variable;
			_arguments_.Add("Variable");
			return this;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public DataReference InvokeAndWait(IQueryContext context)
		{
			if (ReferenceEquals(Variable, null))
				SetVariable(new Output<DataReference>());
			context.InvokeAsync((IQuery)this).Wait();
			return Variable.Get();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Output<DataReference> InvokeAsync(IQueryContext context)
		{
			if (ReferenceEquals(Variable, null))
				SetVariable(new Output<DataReference>());
			context.InvokeAsync((IQuery)this);
			return Variable;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public DataReference InvokeAndWait(IProgressMonitor progressMonitor, IQueryContext context)
		{
			if (ReferenceEquals(Variable, null))
				SetVariable(new Output<DataReference>());
			context.InvokeAsync(progressMonitor, (IQuery)this).Wait();
			return Variable.Get();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Output<DataReference> InvokeAsync(IProgressMonitor progressMonitor, IQueryContext context)
		{
			if (ReferenceEquals(Variable, null))
				SetVariable(new Output<DataReference>());
			context.InvokeAsync(progressMonitor, (IQuery)this);
			return Variable;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public IEnumerable<string> _SpecifiedArguments_
		{
			get { return _argumentsList_; }
			set { _argumentsList_ = new List<string>(value); }
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static string _GetDocumentation_(string paramName)
		{
			if (paramName.Length == 0)
				return "<summary>\r\n Returns the chart variable of a given name from a convergence chart\r\n </summary>";
			if (paramName == "ConvergenceChart")
				return "The convergence chart containing the variable entity with specified name.";
			if (paramName == "Name")
				return "The name of the chart variable.";
			if (paramName == "Variable")
				return "The chart variable that matches the specified name.";
			return null;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		private List<string> _arguments_
		{
			get
			{
				if (_argumentsList_ == null)
					_argumentsList_ = new List<string>();
				return _argumentsList_;
			}
		}
	}
}
