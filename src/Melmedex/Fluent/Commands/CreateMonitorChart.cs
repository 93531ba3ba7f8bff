using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.Data;
using Melviren.SceneGraph.Components;
using Melviren.SceneGraph.Nodes;
using System.CodeDom.Compiler;

namespace Melmedex.Fluent.Commands
{
	[Command("CreateMonitorChart"), DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "CreateMonitorChart")]
	public class CreateMonitorChart : ICommand
	{
		[Parameter]
		public DataContainerReference Container;

		[Parameter(IsOptional = true)]
		public LogBase defaultlogbasey;

		[Parameter]
		public string Name;

		[Parameter]
		public MonitorChartType ChartType;

		[Parameter(IsReturnValue = true, IsOptional = true, ReturnValueVariableName = "MonitorChart")]
		public Output<DataReference> MonitorChart;

        public void Execute(IFullContext context)
        {
            string displayName = Utilities.BuildUniqueDisplayName(context, Container, (ChartType == MonitorChartType.Residual) ? "Residual" : "User-Defined");
            ConvergenceChartEntity convergenceChart = null;

            using (context.ContainerWriteLock(Container))
            {
                DataObjectContainer obj = (DataObjectContainer)(context.Project.GetContainerObject(Container, Addin.containerKey));
                obj.SignalModified(SpecUsage.AddToScene);
                convergenceChart = new ConvergenceChartEntity(displayName, obj, ChartType);
                SceneGraphChartGenerator.Instance.CreateSceneChart(context, convergenceChart);

                convergenceChart.AutoScale = true;
                convergenceChart.CachedAutoScaleX = true;
                convergenceChart.CachedAutoScaleY = true;

                ChartXY convergenceChartXY = convergenceChart.SceneGraphChart as ChartXY;
                if (convergenceChartXY != null)
                {
                    AxisContinuous axisLeftAxisXY = convergenceChartXY.AxisLeft as AxisContinuous;
                    if (axisLeftAxisXY != null)
                    {
                        axisLeftAxisXY.Logrithmic = defaultlogbasey;
                        AxisContinuousEntity axisY = context.Project.TryBind<AxisContinuousEntity>(convergenceChart.AxisY);
                        axisY.Logrithmic = defaultlogbasey;
                    }
                }
            }

            Output.SetIfNotNull(MonitorChart, convergenceChart.GetDataReference());
        }

        [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public bool _IsArgListProcessed_;

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<DataReference> InvokeAsync(IProtectedContext context, DataContainerReference Container, Melviren.SceneGraph.Components.LogBase defaultlogbasey, string Name, Melmedex.Fluent.Data.MonitorChartType ChartType)
		{
			var command = new CreateMonitorChart();
			command.SetContainer(Container);
			command.Setdefaultlogbasey(defaultlogbasey);
			command.SetName(Name);
			command.SetChartType(ChartType);
			var monitorChart = new Output<DataReference>();
			command.SetMonitorChart(monitorChart);
			context.InvokeAsync(command);

			return monitorChart;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static DataReference InvokeAndWait(IProtectedContext context, DataContainerReference Container, Melviren.SceneGraph.Components.LogBase defaultlogbasey, string Name, Melmedex.Fluent.Data.MonitorChartType ChartType)
		{
			var command = new CreateMonitorChart();
			command.SetContainer(Container);
			command.Setdefaultlogbasey(defaultlogbasey);
			command.SetName(Name);
			command.SetChartType(ChartType);
			var monitorChart = new Output<DataReference>();
			command.SetMonitorChart(monitorChart);
			var invokeConfiguration = new InvokeConfiguration();
			invokeConfiguration.WillBeWaitedFor = true;
			context.InvokeAsync(invokeConfiguration, command).Wait();

			return monitorChart.Get();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<DataReference> InvokeAsync(IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference Container, Melviren.SceneGraph.Components.LogBase defaultlogbasey, string Name, Melmedex.Fluent.Data.MonitorChartType ChartType)
		{
			var command = new CreateMonitorChart();
			command.SetContainer(Container);
			command.Setdefaultlogbasey(defaultlogbasey);
			command.SetName(Name);
			command.SetChartType(ChartType);
			var monitorChart = new Output<DataReference>();
			command.SetMonitorChart(monitorChart);
			context.InvokeAsync(progressMonitor, command);

			return monitorChart;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static DataReference InvokeAndWait(IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference Container, Melviren.SceneGraph.Components.LogBase defaultlogbasey, string Name, Melmedex.Fluent.Data.MonitorChartType ChartType)
		{
			var command = new CreateMonitorChart();
			command.SetContainer(Container);
			command.Setdefaultlogbasey(defaultlogbasey);
			command.SetName(Name);
			command.SetChartType(ChartType);
			var monitorChart = new Output<DataReference>();
			command.SetMonitorChart(monitorChart);
			var invokeConfiguration = new InvokeConfiguration();
			invokeConfiguration.WillBeWaitedFor = true;
			invokeConfiguration.ProgressMonitor = progressMonitor;
			context.InvokeAsync(invokeConfiguration, command).Wait();

			return monitorChart.Get();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<DataReference> InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container, Melviren.SceneGraph.Components.LogBase defaultlogbasey, string Name, Melmedex.Fluent.Data.MonitorChartType ChartType)
		{
			var command = new CreateMonitorChart();
			command.SetContainer(Container);
			command.Setdefaultlogbasey(defaultlogbasey);
			command.SetName(Name);
			command.SetChartType(ChartType);
			var monitorChart = new Output<DataReference>();
			command.SetMonitorChart(monitorChart);
			context.InvokeAsync(invokeConfiguration, command);

			return monitorChart;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static DataReference InvokeAndWait(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container, Melviren.SceneGraph.Components.LogBase defaultlogbasey, string Name, Melmedex.Fluent.Data.MonitorChartType ChartType)
		{
			var command = new CreateMonitorChart();
			command.SetContainer(Container);
			command.Setdefaultlogbasey(defaultlogbasey);
			command.SetName(Name);
			command.SetChartType(ChartType);
			var monitorChart = new Output<DataReference>();
			command.SetMonitorChart(monitorChart);
			invokeConfiguration = invokeConfiguration.Clone();
			invokeConfiguration.WillBeWaitedFor = true;
			context.InvokeAsync(invokeConfiguration, command).Wait();

			return monitorChart.Get();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<DataReference> InvokeAsync(DataContainerReference Container, Melviren.SceneGraph.Components.LogBase defaultlogbasey, string Name, Melmedex.Fluent.Data.MonitorChartType ChartType)
		{
			var command = new CreateMonitorChart();
			command.SetContainer(Container);
			command.Setdefaultlogbasey(defaultlogbasey);
			command.SetName(Name);
			command.SetChartType(ChartType);
			var monitorChart = new Output<DataReference>();
			command.SetMonitorChart(monitorChart);
			CurrentContext.AsCommandContext.InvokeAsync(command);

			return monitorChart;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static DataReference InvokeAndWait(DataContainerReference Container, Melviren.SceneGraph.Components.LogBase defaultlogbasey, string Name, Melmedex.Fluent.Data.MonitorChartType ChartType)
		{
			var command = new CreateMonitorChart();
			command.SetContainer(Container);
			command.Setdefaultlogbasey(defaultlogbasey);
			command.SetName(Name);
			command.SetChartType(ChartType);
			var monitorChart = new Output<DataReference>();
			command.SetMonitorChart(monitorChart);
			var invokeConfiguration = new InvokeConfiguration();
			invokeConfiguration.WillBeWaitedFor = true;
			CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();

			return monitorChart.Get();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Output<DataReference> InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference Container, Melviren.SceneGraph.Components.LogBase defaultlogbasey, string Name, Melmedex.Fluent.Data.MonitorChartType ChartType)
		{
			var command = new CreateMonitorChart();
			command.SetContainer(Container);
			command.Setdefaultlogbasey(defaultlogbasey);
			command.SetName(Name);
			command.SetChartType(ChartType);
			var monitorChart = new Output<DataReference>();
			command.SetMonitorChart(monitorChart);
			CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);

			return monitorChart;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static DataReference InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference Container, Melviren.SceneGraph.Components.LogBase defaultlogbasey, string Name, Melmedex.Fluent.Data.MonitorChartType ChartType)
		{
			var command = new CreateMonitorChart();
			command.SetContainer(Container);
			command.Setdefaultlogbasey(defaultlogbasey);
			command.SetName(Name);
			command.SetChartType(ChartType);
			var monitorChart = new Output<DataReference>();
			command.SetMonitorChart(monitorChart);
			invokeConfiguration = invokeConfiguration.Clone();
			invokeConfiguration.WillBeWaitedFor = true;
			CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();

			return monitorChart.Get();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static CreateMonitorChart Create()
		{
			return new CreateMonitorChart();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static CreateMonitorChart Create(DataContainerReference Container, string Name, Melmedex.Fluent.Data.MonitorChartType ChartType)
		{
			var command = new CreateMonitorChart();
			command.SetContainer(Container);
			command.SetName(Name);
			command.SetChartType(ChartType);
			return command;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static CreateMonitorChart Create(DataContainerReference Container, Melviren.SceneGraph.Components.LogBase defaultlogbasey, string Name, Melmedex.Fluent.Data.MonitorChartType ChartType)
		{
			var command = new CreateMonitorChart();
			command.SetContainer(Container);
			command.Setdefaultlogbasey(defaultlogbasey);
			command.SetName(Name);
			command.SetChartType(ChartType);
			var monitorChart = new Output<DataReference>();
			command.SetMonitorChart(monitorChart);
			return command;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public CreateMonitorChart SetContainer(DataContainerReference new_Container)
		{
			Container = new_Container;
			_arguments_.Add("Container");
			return this;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public CreateMonitorChart Setdefaultlogbasey(Melviren.SceneGraph.Components.LogBase new_defaultlogbasey)
		{
			defaultlogbasey = new_defaultlogbasey;
			_arguments_.Add("defaultlogbasey");
			return this;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public CreateMonitorChart SetName(string new_Name)
		{
			Name = new_Name;
			_arguments_.Add("Name");
			return this;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public CreateMonitorChart SetChartType(Melmedex.Fluent.Data.MonitorChartType new_ChartType)
		{
			ChartType = new_ChartType;
			_arguments_.Add("ChartType");
			return this;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public CreateMonitorChart SetMonitorChart(Output<DataReference> new_MonitorChart)
		{
			MonitorChart = new_MonitorChart;
			_arguments_.Add("MonitorChart");
			return this;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public DataReference InvokeAndWait(IProtectedContext context)
		{
			if(MonitorChart == null)
			{
				SetMonitorChart(new Output<DataReference>());
			}
			context.InvokeAsync(this).Wait();
			return MonitorChart.Get();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Output<DataReference> InvokeAsync(IProtectedContext context)
		{
			if(MonitorChart == null)
			{
				SetMonitorChart(new Output<DataReference>());
			}
			context.InvokeAsync(this);
			return MonitorChart;
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public DataReference InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, IProtectedContext context)
		{
			if(MonitorChart == null)
			{
				SetMonitorChart(new Output<DataReference>());
			}
			context.InvokeAsync(progressMonitor, this).Wait();
			return MonitorChart.Get();
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Output<DataReference> InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, IProtectedContext context)
		{
			if(MonitorChart == null)
			{
				SetMonitorChart(new Output<DataReference>());
			}
			context.InvokeAsync(progressMonitor, this);
			return MonitorChart;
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

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		private List<string> _argumentsList_;

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public IEnumerable<string> _SpecifiedArguments_
		{
			get { return _argumentsList_; }
			set { _argumentsList_ = new List<string>(value); }
		}

		[GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static string _GetDocumentation_(string paramName)
		{
			if (paramName == ("defaultlogbasey"))
				return "Optional value for default LogBase for Y-axis.";
			if (paramName == ("ChartType"))
				return "MonitorChartType: Residual or UserDefined";
			if (paramName == ("MonitorChart"))
				return "The data reference to the new convergence chart.";
			return null;
		}
	}
}
