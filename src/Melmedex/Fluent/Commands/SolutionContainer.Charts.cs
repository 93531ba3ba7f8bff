using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Commands
{
	/// <summary>
	/// Creates a chart variable.
	/// </summary>
	[CommandAttribute("CreateChartVariable")]
    [DataEntityMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "ConvergenceChart", "CreateChartVariable")]
	public class CreateChartVariable : ICommand
	{
		/// <summary>
		/// Creates a chart variable and adds it to the specified convergence chart.
		/// </summary>
		public void Execute(IFullContext context)
		{
            ConvergenceChartEntity convChart;
            using (context.ContainerWriteLock(ConvergenceChart.Container))
            {
                convChart = context.Project.TryBind<ConvergenceChartEntity>(ConvergenceChart);
                convChart.IsUserTouched = true;
            }

            SolutionData solverData = Utilities.GetFluentSolutionObject(convChart.Container.ContainerReference, context);

			ChartVariableEntity newVar = convChart.AddVariable(context, Name, DisplayName, QuantityName);
            
            using (context.ContainerWriteLock(convChart.Container.ContainerReference))
                convChart.Container.SignalModified(SpecUsage.SolverState);

            solverData.UpdateChart(context, string.Empty);

			Melmedex.Core.Commands.Output.SetIfNotNull(ChartVariable, newVar.GetDataReference());
		}

		/// <summary>
		/// Creates a chart variable and adds it to the specified convergence chart.
		/// </summary>
		/// <param name="ConvergenceChart">The convergence chart to add the variable.</param>
		/// <param name="Name">The name for this chart variable.</param>
		/// <param name="DisplayName">The display name for this chart variable.</param>
		/// <param name="QuantityName">The variable quantity to display.</param>
		/// <returns>
		/// <param name="ChartVariable">The new created chart variable.</param>
		/// </returns>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.DataReference ConvergenceChart, string Name, string DisplayName, string QuantityName)
		{
			Melmedex.Fluent.Commands.CreateChartVariable _command_ = new Melmedex.Fluent.Commands.CreateChartVariable();
				_command_.SetConvergenceChart(ConvergenceChart);
				_command_.SetName(Name);
				_command_.SetDisplayName(DisplayName);
				_command_.SetQuantityName(QuantityName);
			var _output_ = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
			_command_.SetChartVariable(_output_);
			context.InvokeAsync(_command_);
			
			return _output_;
		}

		/// <summary>
		/// Creates a chart variable and adds it to the specified convergence chart.
		/// </summary>
		/// <param name="ConvergenceChart">The convergence chart to add the variable.</param>
		/// <param name="Name">The name for this chart variable.</param>
		/// <param name="DisplayName">The display name for this chart variable.</param>
		/// <param name="QuantityName">The variable quantity to display.</param>
		/// <returns>
		/// <param name="ChartVariable">The new created chart variable.</param>
		/// </returns>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.DataModel.DataReference InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.DataReference ConvergenceChart, string Name, string DisplayName, string QuantityName)
		{
			Melmedex.Fluent.Commands.CreateChartVariable _command_ = new Melmedex.Fluent.Commands.CreateChartVariable();
				_command_.SetConvergenceChart(ConvergenceChart);
				_command_.SetName(Name);
				_command_.SetDisplayName(DisplayName);
				_command_.SetQuantityName(QuantityName);
			var _output_ = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
			_command_.SetChartVariable(_output_);
			var _config_ = new Melmedex.Core.Commands.InvokeConfiguration();
			_config_.WillBeWaitedFor = true;
			context.InvokeAsync(_config_, _command_).Wait();
			return _output_.Get();
		}

		/// <summary>
		/// Creates a chart variable and adds it to the specified convergence chart.
		/// </summary>
		/// <param name="ConvergenceChart">The convergence chart to add the variable.</param>
		/// <param name="Name">The name for this chart variable.</param>
		/// <param name="DisplayName">The display name for this chart variable.</param>
		/// <param name="QuantityName">The variable quantity to display.</param>
		/// <returns>
		/// <param name="ChartVariable">The new created chart variable.</param>
		/// </returns>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.DataReference ConvergenceChart, string Name, string DisplayName, string QuantityName)
		{
			Melmedex.Fluent.Commands.CreateChartVariable _command_ = new Melmedex.Fluent.Commands.CreateChartVariable();
				_command_.SetConvergenceChart(ConvergenceChart);
				_command_.SetName(Name);
				_command_.SetDisplayName(DisplayName);
				_command_.SetQuantityName(QuantityName);
			var _output_ = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
			_command_.SetChartVariable(_output_);
			context.InvokeAsync(progressMonitor, _command_);
			
			return _output_;
		}

		/// <summary>
		/// Creates a chart variable and adds it to the specified convergence chart.
		/// </summary>
		/// <param name="ConvergenceChart">The convergence chart to add the variable.</param>
		/// <param name="Name">The name for this chart variable.</param>
		/// <param name="DisplayName">The display name for this chart variable.</param>
		/// <param name="QuantityName">The variable quantity to display.</param>
		/// <returns>
		/// <param name="ChartVariable">The new created chart variable.</param>
		/// </returns>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.DataModel.DataReference InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.DataReference ConvergenceChart, string Name, string DisplayName, string QuantityName)
		{
			Melmedex.Fluent.Commands.CreateChartVariable _command_ = new Melmedex.Fluent.Commands.CreateChartVariable();
				_command_.SetConvergenceChart(ConvergenceChart);
				_command_.SetName(Name);
				_command_.SetDisplayName(DisplayName);
				_command_.SetQuantityName(QuantityName);
			var _output_ = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
			_command_.SetChartVariable(_output_);
			var _config_ = new Melmedex.Core.Commands.InvokeConfiguration();
			_config_.WillBeWaitedFor = true;
			_config_.ProgressMonitor = progressMonitor;
			context.InvokeAsync(_config_, _command_).Wait();
			return _output_.Get();
		}

		/// <summary>
		/// Creates a chart variable and adds it to the specified convergence chart.
		/// </summary>
		/// <param name="ConvergenceChart">The convergence chart to add the variable.</param>
		/// <param name="Name">The name for this chart variable.</param>
		/// <param name="DisplayName">The display name for this chart variable.</param>
		/// <param name="QuantityName">The variable quantity to display.</param>
		/// <returns>
		/// <param name="ChartVariable">The new created chart variable.</param>
		/// </returns>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.DataReference ConvergenceChart, string Name, string DisplayName, string QuantityName)
		{
			Melmedex.Fluent.Commands.CreateChartVariable _command_ = new Melmedex.Fluent.Commands.CreateChartVariable();
				_command_.SetConvergenceChart(ConvergenceChart);
				_command_.SetName(Name);
				_command_.SetDisplayName(DisplayName);
				_command_.SetQuantityName(QuantityName);
			var _output_ = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
			_command_.SetChartVariable(_output_);
			context.InvokeAsync(invokeConfiguration, _command_);
			
			return _output_;
		}

		/// <summary>
		/// Creates a chart variable and adds it to the specified convergence chart.
		/// </summary>
		/// <param name="ConvergenceChart">The convergence chart to add the variable.</param>
		/// <param name="Name">The name for this chart variable.</param>
		/// <param name="DisplayName">The display name for this chart variable.</param>
		/// <param name="QuantityName">The variable quantity to display.</param>
		/// <returns>
		/// <param name="ChartVariable">The new created chart variable.</param>
		/// </returns>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.DataModel.DataReference InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.DataReference ConvergenceChart, string Name, string DisplayName, string QuantityName)
		{
			Melmedex.Fluent.Commands.CreateChartVariable _command_ = new Melmedex.Fluent.Commands.CreateChartVariable();
				_command_.SetConvergenceChart(ConvergenceChart);
				_command_.SetName(Name);
				_command_.SetDisplayName(DisplayName);
				_command_.SetQuantityName(QuantityName);
			var _output_ = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
			_command_.SetChartVariable(_output_);
			invokeConfiguration = invokeConfiguration.Clone();
			invokeConfiguration.WillBeWaitedFor = true;
			context.InvokeAsync(invokeConfiguration, _command_).Wait();
			return _output_.Get();
		}

		/// <summary>
		/// Creates a chart variable and adds it to the specified convergence chart.
		/// </summary>
		/// <param name="ConvergenceChart">The convergence chart to add the variable.</param>
		/// <param name="Name">The name for this chart variable.</param>
		/// <param name="DisplayName">The display name for this chart variable.</param>
		/// <param name="QuantityName">The variable quantity to display.</param>
		/// <returns>
		/// <param name="ChartVariable">The new created chart variable.</param>
		/// </returns>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> InvokeAsync(Melmedex.Core.DataModel.DataReference ConvergenceChart, string Name, string DisplayName, string QuantityName)
		{
			Melmedex.Fluent.Commands.CreateChartVariable _command_ = new Melmedex.Fluent.Commands.CreateChartVariable();
				_command_.SetConvergenceChart(ConvergenceChart);
				_command_.SetName(Name);
				_command_.SetDisplayName(DisplayName);
				_command_.SetQuantityName(QuantityName);
			var _output_ = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
			_command_.SetChartVariable(_output_);
			Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(_command_);
			
			return _output_;
		}

		/// <summary>
		/// Creates a chart variable and adds it to the specified convergence chart.
		/// </summary>
		/// <param name="ConvergenceChart">The convergence chart to add the variable.</param>
		/// <param name="Name">The name for this chart variable.</param>
		/// <param name="DisplayName">The display name for this chart variable.</param>
		/// <param name="QuantityName">The variable quantity to display.</param>
		/// <returns>
		/// <param name="ChartVariable">The new created chart variable.</param>
		/// </returns>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.DataModel.DataReference InvokeAndWait(Melmedex.Core.DataModel.DataReference ConvergenceChart, string Name, string DisplayName, string QuantityName)
		{
			Melmedex.Fluent.Commands.CreateChartVariable _command_ = new Melmedex.Fluent.Commands.CreateChartVariable();
				_command_.SetConvergenceChart(ConvergenceChart);
				_command_.SetName(Name);
				_command_.SetDisplayName(DisplayName);
				_command_.SetQuantityName(QuantityName);
			var _output_ = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
			_command_.SetChartVariable(_output_);
			var _config_ = new Melmedex.Core.Commands.InvokeConfiguration();
			_config_.WillBeWaitedFor = true;
			Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(_config_, _command_).Wait();
			return _output_.Get();
		}

		/// <summary>
		/// Creates a chart variable and adds it to the specified convergence chart.
		/// </summary>
		/// <param name="ConvergenceChart">The convergence chart to add the variable.</param>
		/// <param name="Name">The name for this chart variable.</param>
		/// <param name="DisplayName">The display name for this chart variable.</param>
		/// <param name="QuantityName">The variable quantity to display.</param>
		/// <returns>
		/// <param name="ChartVariable">The new created chart variable.</param>
		/// </returns>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> InvokeAsync(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.DataReference ConvergenceChart, string Name, string DisplayName, string QuantityName)
		{
			Melmedex.Fluent.Commands.CreateChartVariable _command_ = new Melmedex.Fluent.Commands.CreateChartVariable();
				_command_.SetConvergenceChart(ConvergenceChart);
				_command_.SetName(Name);
				_command_.SetDisplayName(DisplayName);
				_command_.SetQuantityName(QuantityName);
			var _output_ = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
			_command_.SetChartVariable(_output_);
			Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, _command_);
			
			return _output_;
		}

		/// <summary>
		/// Creates a chart variable and adds it to the specified convergence chart.
		/// </summary>
		/// <param name="ConvergenceChart">The convergence chart to add the variable.</param>
		/// <param name="Name">The name for this chart variable.</param>
		/// <param name="DisplayName">The display name for this chart variable.</param>
		/// <param name="QuantityName">The variable quantity to display.</param>
		/// <returns>
		/// <param name="ChartVariable">The new created chart variable.</param>
		/// </returns>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.DataModel.DataReference InvokeAndWait(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.DataReference ConvergenceChart, string Name, string DisplayName, string QuantityName)
		{
			Melmedex.Fluent.Commands.CreateChartVariable _command_ = new Melmedex.Fluent.Commands.CreateChartVariable();
				_command_.SetConvergenceChart(ConvergenceChart);
				_command_.SetName(Name);
				_command_.SetDisplayName(DisplayName);
				_command_.SetQuantityName(QuantityName);
			var _output_ = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
			_command_.SetChartVariable(_output_);
			invokeConfiguration = invokeConfiguration.Clone();
			invokeConfiguration.WillBeWaitedFor = true;
			Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, _command_).Wait();
			return _output_.Get();
		}

		/// <summary>
		///<returns>
		/// A command instance. Use properties' or chained setter methods to set arguments.
		///</returns>
		///</summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Fluent.Commands.CreateChartVariable Create()
		{
			return new Melmedex.Fluent.Commands.CreateChartVariable();
		}

		/// <summary>
		/// Creates a chart variable and adds it to the specified convergence chart.
		///<param name="ConvergenceChart">The convergence chart to add the variable.</param>
		///<param name="Name">The name for this chart variable.</param>
		///<param name="QuantityName">The variable quantity to display.</param>
		///<returns>
		/// A command instance. Use properties' or chained setter methods to set arguments.
		///</returns>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Fluent.Commands.CreateChartVariable Create(Melmedex.Core.DataModel.DataReference ConvergenceChart, string Name, string QuantityName)
		{
			Melmedex.Fluent.Commands.CreateChartVariable _command_ = new Melmedex.Fluent.Commands.CreateChartVariable();
				_command_.SetConvergenceChart(ConvergenceChart);
				_command_.SetName(Name);
				_command_.SetQuantityName(QuantityName);
			return _command_;
		}

		/// <summary>
		/// Creates a chart variable and adds it to the specified convergence chart.
		///<param name="ConvergenceChart">The convergence chart to add the variable.</param>
		///<param name="Name">The name for this chart variable.</param>
		///<param name="DisplayName">The display name for this chart variable.</param>
		///<param name="QuantityName">The variable quantity to display.</param>
		///<returns>
		/// A command instance. Use properties' or chained setter methods to set arguments.
		///</returns>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Fluent.Commands.CreateChartVariable Create(Melmedex.Core.DataModel.DataReference ConvergenceChart, string Name, string DisplayName, string QuantityName)
		{
			Melmedex.Fluent.Commands.CreateChartVariable _command_ = new Melmedex.Fluent.Commands.CreateChartVariable();
				_command_.SetConvergenceChart(ConvergenceChart);
				_command_.SetName(Name);
				_command_.SetDisplayName(DisplayName);
				_command_.SetQuantityName(QuantityName);
			var _output_ = new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>();
			_command_.SetChartVariable(_output_);
			return _command_;
		}

		/// <summary>
		/// Sets the ConvergenceChart property. Returns this instance for further use.
		///<param name="new_ConvergenceChart">The convergence chart to add the variable.</param>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Melmedex.Fluent.Commands.CreateChartVariable SetConvergenceChart(Melmedex.Core.DataModel.DataReference new_ConvergenceChart)
		{
			ConvergenceChart = new_ConvergenceChart;
			_arguments_.Add("ConvergenceChart");
			return this;
		}



		/// <summary>
		/// Sets the Name property. Returns this instance for further use.
		///<param name="new_Name">The name for this chart variable.</param>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Melmedex.Fluent.Commands.CreateChartVariable SetName(string new_Name)
		{
			Name = new_Name;
			_arguments_.Add("Name");
			return this;
		}



		/// <summary>
		/// Sets the DisplayName property. Returns this instance for further use.
		///<param name="new_DisplayName">The display name for this chart variable.</param>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Melmedex.Fluent.Commands.CreateChartVariable SetDisplayName(string new_DisplayName)
		{
			DisplayName = new_DisplayName;
			_arguments_.Add("DisplayName");
			return this;
		}



		/// <summary>
		/// Sets the QuantityName property. Returns this instance for further use.
		///<param name="new_QuantityName">The variable quantity to display.</param>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Melmedex.Fluent.Commands.CreateChartVariable SetQuantityName(string new_QuantityName)
		{
			QuantityName = new_QuantityName;
			_arguments_.Add("QuantityName");
			return this;
		}


		/// <summary>
		/// Sets the ChartVariable property. Returns this instance for further use.
		///<param name="new_ChartVariable">The new created chart variable.</param>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Melmedex.Fluent.Commands.CreateChartVariable SetChartVariable(Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> new_ChartVariable)
		{
			ChartVariable = new_ChartVariable;
			_arguments_.Add("ChartVariable");
			return this;
		}



		/// <summary>
		/// Execute synchronously and return the output property ChartVariable.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Melmedex.Core.DataModel.DataReference InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context)
		{
			if(ChartVariable == null)
                SetChartVariable(new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>());
			context.InvokeAsync(this).Wait();
			return ChartVariable.Get();
		}

		/// <summary>
		/// Execute asynchronously and return the output property ChartVariable.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> InvokeAsync(Melmedex.Core.Commands.IProtectedContext context)
		{
			if(ChartVariable == null)
                SetChartVariable(new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>());
			context.InvokeAsync(this);
			return ChartVariable;
		}

		
		/// <summary>
		/// Execute synchronously and get the output property ChartVariable.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Melmedex.Core.DataModel.DataReference InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IProtectedContext context)
		{
			if(ChartVariable == null)
                SetChartVariable(new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>());
			context.InvokeAsync(progressMonitor, this).Wait();
			return ChartVariable.Get();
		}

		/// <summary>
		/// Execute asynchronously and get the output property ChartVariable.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IProtectedContext context)
		{
			if(ChartVariable == null)
                SetChartVariable(new Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference>());
			context.InvokeAsync(progressMonitor, this);
			return ChartVariable;
		}


		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_ { get { return _argumentsList_; } set { _argumentsList_ = new System.Collections.Generic.List<string>(value); } }
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		private System.Collections.Generic.List<string> _arguments_ { get { if (_argumentsList_ == null) { _argumentsList_ = new System.Collections.Generic.List<string>(); } return _argumentsList_; } }

		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public bool _IsArgListProcessed_;

		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		private System.Collections.Generic.List<string> _argumentsList_;

		/// <summary>
		/// A DataReference to the convergence chart to add the variable.
		/// </summary>
		[ParameterAttribute]
		public Melmedex.Core.DataModel.DataReference ConvergenceChart;
		/// <summary>
		/// The name for this chart variable.
		/// </summary>
		[ParameterAttribute]
		public string Name;
		/// <summary>
		/// The display name for this chart variable.
		/// </summary>
		[ParameterAttribute(IsOptional=true)]
		public string DisplayName;
		/// <summary>
		/// The variable quantity to display.
		/// </summary>
		[ParameterAttribute]
		public string QuantityName;
		/// <summary>
		/// The new created chart variable.
		/// </summary>
		[ParameterAttribute(IsReturnValue=true, IsOptional=true, ReturnValueVariableName="ChartVariable")]
		public Melmedex.Core.Commands.Output<Melmedex.Core.DataModel.DataReference> ChartVariable;

		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static string _GetDocumentation_(string paramName) {
			switch(paramName){
				case "":
					return @"<summary>
 Creates a chart variable and adds it to the specified convergence chart.
 </summary>";
				case "ConvergenceChart":
					return @"The convergence chart to add the variable.";
				case "Name":
					return @"The name for this chart variable.";
				case "DisplayName":
					return @"The display name for this chart variable.";
				case "QuantityName":
					return @"The variable quantity to display.";
				case "ChartVariable":
					return @"The new created chart variable.";
				default:
					return null;
			}
		}
	}

	/// <summary>
	/// Deletes a chart variable.
	/// </summary>
	[CommandAttribute("DeleteChartVariable", Exposure = ExposureLevel.Unselectable)]
    [DataEntityMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "ChartVariable", "DeleteChartVariable")]
	public class DeleteChartVariable : ICommand
	{
		/// <summary>
		/// Deletes a specified chart variable.
		/// </summary>
		public void Execute(IFullContext context)
		{
			ConvergenceChartEntity convChart = null;
			ChartVariableEntity chartVariable = null;
			using (context.ContainerWriteLock(ChartVariable.Container))
			{
				chartVariable = context.Project.TryBind<ChartVariableEntity>(ChartVariable);
				convChart = chartVariable.ContainingChartEntity;
			}
            convChart.RemoveVariable(context, ChartVariable);
		}

		/// <summary>
		/// Deletes a specified chart variable.
		/// <param name="ChartVariable">A DataReference to the chart variable to delete.</param>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.DataReference ChartVariable)
		{
			Melmedex.Fluent.Commands.DeleteChartVariable _command_ = new Melmedex.Fluent.Commands.DeleteChartVariable();
				_command_.SetChartVariable(ChartVariable);
			return context.InvokeAsync(_command_);
		}

		/// <summary>
		/// Deletes a specified chart variable.
		/// <param name="ChartVariable">A DataReference to the chart variable to delete.</param>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.DataModel.DataReference ChartVariable)
		{
			Melmedex.Fluent.Commands.DeleteChartVariable _command_ = new Melmedex.Fluent.Commands.DeleteChartVariable();
				_command_.SetChartVariable(ChartVariable);
			var _config_ = new Melmedex.Core.Commands.InvokeConfiguration();
			_config_.WillBeWaitedFor = true;
			context.InvokeAsync(_config_, _command_).Wait();
		}

		/// <summary>
		/// Deletes a specified chart variable.
		/// <param name="ChartVariable">A DataReference to the chart variable to delete.</param>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.DataReference ChartVariable)
		{
			Melmedex.Fluent.Commands.DeleteChartVariable _command_ = new Melmedex.Fluent.Commands.DeleteChartVariable();
				_command_.SetChartVariable(ChartVariable);
			return context.InvokeAsync(progressMonitor, _command_);
		}

		/// <summary>
		/// Deletes a specified chart variable.
		/// <param name="ChartVariable">A DataReference to the chart variable to delete.</param>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.DataModel.DataReference ChartVariable)
		{
			Melmedex.Fluent.Commands.DeleteChartVariable _command_ = new Melmedex.Fluent.Commands.DeleteChartVariable();
				_command_.SetChartVariable(ChartVariable);
			var _config_ = new Melmedex.Core.Commands.InvokeConfiguration();
			_config_.WillBeWaitedFor = true;
			_config_.ProgressMonitor = progressMonitor;
			context.InvokeAsync(_config_, _command_).Wait();
		}

		/// <summary>
		/// Deletes a specified chart variable.
		/// <param name="ChartVariable">A DataReference to the chart variable to delete.</param>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.DataReference ChartVariable)
		{
			Melmedex.Fluent.Commands.DeleteChartVariable _command_ = new Melmedex.Fluent.Commands.DeleteChartVariable();
				_command_.SetChartVariable(ChartVariable);
			return context.InvokeAsync(invokeConfiguration, _command_);
		}

		/// <summary>
		/// Deletes a specified chart variable.
		/// <param name="ChartVariable">A DataReference to the chart variable to delete.</param>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context, Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.DataReference ChartVariable)
		{
			Melmedex.Fluent.Commands.DeleteChartVariable _command_ = new Melmedex.Fluent.Commands.DeleteChartVariable();
				_command_.SetChartVariable(ChartVariable);
			invokeConfiguration = invokeConfiguration.Clone();
			invokeConfiguration.WillBeWaitedFor = true;
			context.InvokeAsync(invokeConfiguration, _command_).Wait();
		}

		/// <summary>
		/// Deletes a specified chart variable.
		/// <param name="ChartVariable">A DataReference to the chart variable to delete.</param>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.DataModel.DataReference ChartVariable)
		{
			Melmedex.Fluent.Commands.DeleteChartVariable _command_ = new Melmedex.Fluent.Commands.DeleteChartVariable();
				_command_.SetChartVariable(ChartVariable);
			return Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(_command_);
		}

		/// <summary>
		/// Deletes a specified chart variable.
		/// <param name="ChartVariable">A DataReference to the chart variable to delete.</param>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(Melmedex.Core.DataModel.DataReference ChartVariable)
		{
			Melmedex.Fluent.Commands.DeleteChartVariable _command_ = new Melmedex.Fluent.Commands.DeleteChartVariable();
				_command_.SetChartVariable(ChartVariable);
			var _config_ = new Melmedex.Core.Commands.InvokeConfiguration();
			_config_.WillBeWaitedFor = true;
			Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(_config_, _command_).Wait();
		}

		/// <summary>
		/// Deletes a specified chart variable.
		/// <param name="ChartVariable">A DataReference to the chart variable to delete.</param>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.DataReference ChartVariable)
		{
			Melmedex.Fluent.Commands.DeleteChartVariable _command_ = new Melmedex.Fluent.Commands.DeleteChartVariable();
				_command_.SetChartVariable(ChartVariable);
			return Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, _command_);
		}

		/// <summary>
		/// Deletes a specified chart variable.
		/// <param name="ChartVariable">A DataReference to the chart variable to delete.</param>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static void InvokeAndWait(Melmedex.Core.Commands.InvokeConfiguration invokeConfiguration, Melmedex.Core.DataModel.DataReference ChartVariable)
		{
			Melmedex.Fluent.Commands.DeleteChartVariable _command_ = new Melmedex.Fluent.Commands.DeleteChartVariable();
				_command_.SetChartVariable(ChartVariable);
			invokeConfiguration = invokeConfiguration.Clone();
			invokeConfiguration.WillBeWaitedFor = true;
			Melmedex.Core.Commands.CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, _command_).Wait();
		}

		/// <summary>
		///<returns>
		/// A command instance. Use properties' or chained setter methods to set arguments.
		///</returns>
		///</summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Fluent.Commands.DeleteChartVariable Create()
		{
			return new Melmedex.Fluent.Commands.DeleteChartVariable();
		}

		/// <summary>
		/// Deletes a specified chart variable.
		///<param name="ChartVariable">A DataReference to the chart variable to delete.</param>
		///<returns>
		/// A command instance. Use properties' or chained setter methods to set arguments.
		///</returns>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static Melmedex.Fluent.Commands.DeleteChartVariable Create(Melmedex.Core.DataModel.DataReference ChartVariable)
		{
			Melmedex.Fluent.Commands.DeleteChartVariable _command_ = new Melmedex.Fluent.Commands.DeleteChartVariable();
				_command_.SetChartVariable(ChartVariable);
			return _command_;
		}

		/// <summary>
		/// Sets the ChartVariable property. Returns this instance for further use.
		///<param name="new_ChartVariable">A DataReference to the chart variable to delete.</param>
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Melmedex.Fluent.Commands.DeleteChartVariable SetChartVariable(Melmedex.Core.DataModel.DataReference new_ChartVariable)
		{
			ChartVariable = new_ChartVariable;
			_arguments_.Add("ChartVariable");
			return this;
		}



		/// <summary>
		/// Execute synchronously.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public void InvokeAndWait(Melmedex.Core.Commands.IProtectedContext context)
		{
			context.InvokeAsync(this).Wait();
		}

		/// <summary>
		/// Execute asynchronously.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.Commands.IProtectedContext context)
		{			return context.InvokeAsync(this);
		}

		
		/// <summary>
		/// Execute synchronously.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public void InvokeAndWait(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IProtectedContext context)
		{
			context.InvokeAsync(progressMonitor, this).Wait();
		}

		/// <summary>
		/// Execute asynchronously.
		/// </summary>
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public Melmedex.Core.Commands.CommandAsyncResult InvokeAsync(Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, Melmedex.Core.Commands.IProtectedContext context)
		{			return context.InvokeAsync(progressMonitor, this);
		}


		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_ { get { return _argumentsList_; } set { _argumentsList_ = new System.Collections.Generic.List<string>(value); } }
		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		private System.Collections.Generic.List<string> _arguments_ { get { if (_argumentsList_ == null) { _argumentsList_ = new System.Collections.Generic.List<string>(); } return _argumentsList_; } }

		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public bool _IsArgListProcessed_;

		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		private System.Collections.Generic.List<string> _argumentsList_;

		/// <summary>
		/// A DataReference to the chart variable to delete.
		/// </summary>
		[ParameterAttribute]
		public Melmedex.Core.DataModel.DataReference ChartVariable;

		[System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
		public static string _GetDocumentation_(string paramName) {
			switch(paramName){
				case "":
					return @"<summary>
 Deletes a specified chart variable.
 </summary>";
				case "ChartVariable":
					return @"A DataReference to the chart variable to delete.";
				default:
					return null;
			}
		}
	}
}
