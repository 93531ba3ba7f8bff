using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.ProgressMonitoring;
using System.CodeDom.Compiler;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Query
{
	/// <summary>
	/// Returns the collection of chart variables for a given convergence chart
	/// </summary>
	[Query("GetChartVariables", Exposure = default(ExposureLevel))]
	[DataEntityMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "ConvergenceChart", "GetChartVariables")]
	public class GetChartVariables : IQuery
	{
		/// <summary>
		/// Convergence Chart
		/// </summary>
		[Parameter]
		public DataReference ConvergenceChart;

		/// <summary>
		/// A collection of the variables in the chart.
		/// </summary>
		[Parameter(IsReturnValue=true)]
		public Output<DataReferenceSet> Variables;

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public bool _IsArgListProcessed_;

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		private List<string> _argumentsList_;

		public void Execute(IQueryContext context)
		{
			Output.SetIfNotNull(Variables, (DataReferenceSet) GetEntityPropertyQuery.InvokeAndWait(context, ConvergenceChart, "Variables"));
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<DataReferenceSet> InvokeAsync(IQueryContext context, DataReference ConvergenceChart)
		{
			var query = Create(ConvergenceChart);
			context.InvokeAsync((IQuery)query);
			return query.Variables;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static DataReferenceSet InvokeAndWait(IQueryContext context, DataReference ConvergenceChart)
		{
			var query = Create(ConvergenceChart);
			var configuration = new InvokeConfiguration();
			configuration.WillBeWaitedFor = true;
			context.InvokeAsync(configuration, (IQuery)query).Wait();
			return query.Variables.Get();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<DataReferenceSet> InvokeAsync(IQueryContext context, IProgressMonitor progressMonitor, DataReference ConvergenceChart)
		{
			var query = Create(ConvergenceChart);
			context.InvokeAsync(progressMonitor, (IQuery)query);
			return query.Variables;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static DataReferenceSet InvokeAndWait(IQueryContext context, IProgressMonitor progressMonitor, DataReference ConvergenceChart)
		{
			var query = Create(ConvergenceChart);
			var configuration = new InvokeConfiguration();
			configuration.WillBeWaitedFor = true;
			configuration.ProgressMonitor = progressMonitor;
			context.InvokeAsync(configuration, (IQuery)query).Wait();
			return query.Variables.Get();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<DataReferenceSet> InvokeAsync(IQueryContext context, InvokeConfiguration invokeConfiguration, DataReference ConvergenceChart)
		{
			var query = Create(ConvergenceChart);
			context.InvokeAsync(invokeConfiguration, (IQuery)query);
			return query.Variables;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static DataReferenceSet InvokeAndWait(IQueryContext context, InvokeConfiguration invokeConfiguration, DataReference ConvergenceChart)
		{
			var query = Create(ConvergenceChart);
			invokeConfiguration = invokeConfiguration.Clone();
			invokeConfiguration.WillBeWaitedFor = true;
			context.InvokeAsync(invokeConfiguration, (IQuery)query).Wait();
			return query.Variables.Get();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<DataReferenceSet> InvokeAsync(DataReference ConvergenceChart)
		{
			return InvokeAsync(CurrentContext.AsQueryContext, ConvergenceChart);
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static DataReferenceSet InvokeAndWait(DataReference ConvergenceChart)
		{
			return InvokeAndWait(CurrentContext.AsQueryContext, ConvergenceChart);
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<DataReferenceSet> InvokeAsync(InvokeConfiguration invokeConfiguration, DataReference ConvergenceChart)
		{
			return InvokeAsync(CurrentContext.AsQueryContext, invokeConfiguration, ConvergenceChart);
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static DataReferenceSet InvokeAndWait(InvokeConfiguration invokeConfiguration, DataReference ConvergenceChart)
		{
			return InvokeAndWait(CurrentContext.AsQueryContext, invokeConfiguration, ConvergenceChart);
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static GetChartVariables Create()
		{
			return new GetChartVariables();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static GetChartVariables Create(DataReference ConvergenceChart)
		{
			return new GetChartVariables()
				.SetConvergenceChart(ConvergenceChart)
				.SetVariables(new Output<DataReferenceSet>());
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public GetChartVariables SetConvergenceChart(DataReference new_ConvergenceChart)
		{
			ConvergenceChart = new_ConvergenceChart;
			_arguments_.Add("ConvergenceChart");
			return this;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public GetChartVariables SetVariables(Output<DataReferenceSet> new_Variables)
		{
			Variables = new_Variables;
			_arguments_.Add("Variables");
			return this;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public DataReferenceSet InvokeAndWait(IQueryContext context)
		{
			if (ReferenceEquals(Variables, null))
				SetVariables(new Output<DataReferenceSet>());
			context.InvokeAsync((IQuery)this).Wait();
			return Variables.Get();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Output<DataReferenceSet> InvokeAsync(IQueryContext context)
		{
			if (ReferenceEquals(Variables, null))
				SetVariables(new Output<DataReferenceSet>());
			context.InvokeAsync((IQuery)this);
			return Variables;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public DataReferenceSet InvokeAndWait(IProgressMonitor progressMonitor, IQueryContext context)
		{
			if (ReferenceEquals(Variables, null))
				SetVariables(new Output<DataReferenceSet>());
			context.InvokeAsync(progressMonitor, (IQuery)this).Wait();
			return Variables.Get();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Output<DataReferenceSet> InvokeAsync(IProgressMonitor progressMonitor, IQueryContext context)
		{
			if (ReferenceEquals(Variables, null))
				SetVariables(new Output<DataReferenceSet>());
			context.InvokeAsync(progressMonitor, (IQuery)this);
			return Variables;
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
				return "<summary>\r\n Returns the collection of chart variables for a given convergence chart\r\n </summary>";
			if (paramName == "ConvergenceChart")
				return "Convergence Chart";
			if (paramName == "Variables")
				return "A collection of the variables in the chart.";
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
