using System;
using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.ProgressMonitoring;
using System.CodeDom.Compiler;
using Melmedex.Fluent.Data;
using Melmedex.Core.DataModel;
using Melmedex.Addins.Infrastructure.StaticHelpers;

namespace Melmedex.Fluent.Query
{
    [Query("GetConvergenceChart", Exposure = ExposureLevel.Public)]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer",
        "GetConvergenceChart")]
    public class GetConvergenceChart : IQuery
    {
        [Parameter]
        public DataContainerReference Container;

        [Parameter]
        public string Name;

        [Parameter(IsReturnValue = true)]
        public Output<DataReference> ConvergenceChart;

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_;

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _argumentsList_;

        #region IQuery -Members

        public void Execute(IQueryContext context)
        {
            DataReference convergenceChartReference = null;
            var convergenceCharts = ProjectSchematicHelper.GetDataReferencesByType(context, Container, "ConvergenceChart");
            var dataReferenceSet = new DataReferenceSet(convergenceCharts);
            if (dataReferenceSet.Count > 0)
            {
                foreach (DataReference convergenceChartDataReference in dataReferenceSet)
                {
                    var convergenceChartEntity = ((IExecutionContext)context).Project.TryBind<ConvergenceChartEntity>(convergenceChartDataReference);
                    if (convergenceChartEntity.DisplayText.Equals(Name))
                    {
                        convergenceChartReference = convergenceChartDataReference;
                    }
                }
            }

            Output.SetIfNotNull(ConvergenceChart, convergenceChartReference);
        }
        #endregion

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataReference> InvokeAsync(IQueryContext context, DataContainerReference Container, string Name)
        {
            var query = Create(Container, Name);
            context.InvokeAsync(query);
            return query.ConvergenceChart;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataReference InvokeAndWait(IQueryContext context, DataContainerReference Container, string Name)
        {
            var query = Create(Container, Name);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            context.InvokeAsync(configuration, query).Wait();
            return query.ConvergenceChart.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataReference> InvokeAsync(IQueryContext context, IProgressMonitor progressMonitor, DataContainerReference Container, string Name)
        {
            var query = Create(Container, Name);
            context.InvokeAsync(progressMonitor, query);
            return query.ConvergenceChart;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataReference InvokeAndWait(IQueryContext context, IProgressMonitor progressMonitor, DataContainerReference Container, string Name)
        {
            var query = Create(Container, Name);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            configuration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(configuration, query).Wait();
            return query.ConvergenceChart.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataReference> InvokeAsync(IQueryContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container, string Name)
        {
            var query = Create(Container, Name);
            context.InvokeAsync(invokeConfiguration, query);
            return query.ConvergenceChart;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataReference InvokeAndWait(IQueryContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container, string Name)
        {
            var query = Create(Container, Name);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, query).Wait();
            return query.ConvergenceChart.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataReference> InvokeAsync(DataContainerReference Container, string Name)
        {
            var query = Create(Container, Name);
            CurrentContext.AsQueryContext.InvokeAsync(query);
            return query.ConvergenceChart;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataReference InvokeAndWait(DataContainerReference Container, string Name)
        {
            var query = Create(Container, Name);
            var configuration = new InvokeConfiguration();
            configuration.WillBeWaitedFor = true;
            CurrentContext.AsQueryContext.InvokeAsync(configuration, query).Wait();
            return query.ConvergenceChart.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static Output<DataReference> InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference Container, string Name)
        {
            var query = Create(Container, Name);
            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query);
            return query.ConvergenceChart;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DataReference InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference Container, string Name)
        {
            var query = Create(Container, Name);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsQueryContext.InvokeAsync(invokeConfiguration, query).Wait();
            return query.ConvergenceChart.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static GetConvergenceChart Create()
        {
            return new GetConvergenceChart();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static GetConvergenceChart Create(DataContainerReference Container, string Name)
        {
            var query = new GetConvergenceChart();
            query.SetContainer(Container);
            query.SetName(Name);
            query.SetConvergenceChart(new Output<DataReference>());
            return query;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public GetConvergenceChart SetContainer(DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public GetConvergenceChart SetName(string new_Name)
        {
            Name = new_Name;
            _arguments_.Add("Name");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public GetConvergenceChart SetConvergenceChart(Output<DataReference> new_ConvergenceChart)
        {
            ConvergenceChart = new_ConvergenceChart;
            _arguments_.Add("ConvergenceChart");
            return this;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public DataReference InvokeAndWait(IQueryContext context)
        {
            if (ConvergenceChart == null)
            {
                SetConvergenceChart(new Output<DataReference>());
            }
            context.InvokeAsync(this).Wait();
            return ConvergenceChart.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<DataReference> InvokeAsync(IQueryContext context)
        {
            if (ConvergenceChart == null)
            {
                SetConvergenceChart(new Output<DataReference>());
            }
            context.InvokeAsync(this);
            return ConvergenceChart;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public DataReference InvokeAndWait(IProgressMonitor progressMonitor, IQueryContext context)
        {
            if (ConvergenceChart == null)
            {
                SetConvergenceChart(new Output<DataReference>());
            }
            context.InvokeAsync(progressMonitor, this).Wait();
            return ConvergenceChart.Get();
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public Output<DataReference> InvokeAsync(IProgressMonitor progressMonitor, IQueryContext context)
        {
            if (ConvergenceChart == null)
            {
                SetConvergenceChart(new Output<DataReference>());
            }
            context.InvokeAsync(progressMonitor, this);
            return ConvergenceChart;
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
            {
                return "<summary>\r\n Returns the convergence chart of a given name in a container.\r\n </summary>";
            }
            if (paramName == "Container")
            {
                return "System coupling solution container.";
            }
            if (paramName == "Name")
            {
                return "The name of the convergence chart.";
            }
            if (paramName == "ConvergenceChart")
            {
                return "The convergence chart that matches the specified name.";
            }
            return null;
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _arguments_
        {
            get
            {
                if (_argumentsList_ == null)
                {
                    _argumentsList_ = new List<string>();
                }
                return _argumentsList_;
            }
        }
    }
}
