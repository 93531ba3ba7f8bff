using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Commands
{
    #pragma warning disable

    [Command("UpdateMonitorChart")]
    public class UpdateMonitorChart : ICommand
    {
        [Parameter]
        public DataContainerReference Container;

        [Parameter(IsOptional = true, Default = null)]
        public string ChartName;

        public void Execute(IFullContext context)
        {
            SolutionData solutionContainer = Utilities.GetFluentSolutionObject(Container, context);
            if (solutionContainer != null)
                solutionContainer.UpdateChart(context, ChartName);
        }

        #pragma warning restore

        #region Static Invokation Methods
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataContainerReference Container, string ChartName)
        {
            UpdateMonitorChart command = new UpdateMonitorChart();
            command.SetContainer(Container);
            command.SetChartName(ChartName);
            return context.InvokeAsync(command);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference Container, string ChartName)
        {
            UpdateMonitorChart command = new UpdateMonitorChart();
            command.SetContainer(Container);
            command.SetChartName(ChartName);
            InvokeConfiguration config = new InvokeConfiguration();
            config.WillBeWaitedFor = true;
            context.InvokeAsync(config, command).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, IProgressMonitor progressMonitor, DataContainerReference Container, string ChartName)
        {
            UpdateMonitorChart command = new UpdateMonitorChart();
            command.SetContainer(Container);
            command.SetChartName(ChartName);
            return context.InvokeAsync(progressMonitor, command);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, IProgressMonitor progressMonitor, DataContainerReference Container, string ChartName)
        {
            UpdateMonitorChart command = new UpdateMonitorChart();
            command.SetContainer(Container);
            command.SetChartName(ChartName);
            InvokeConfiguration config = new InvokeConfiguration();
            config.WillBeWaitedFor = true;
            config.ProgressMonitor = progressMonitor;
            context.InvokeAsync(config, command).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container, string ChartName)
        {
            UpdateMonitorChart command = new UpdateMonitorChart();
            command.SetContainer(Container);
            command.SetChartName(ChartName);
            return context.InvokeAsync(invokeConfiguration, command);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataContainerReference Container, string ChartName)
        {
            UpdateMonitorChart command = new UpdateMonitorChart();
            command.SetContainer(Container);
            command.SetChartName(ChartName);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(DataContainerReference Container, string ChartName)
        {
            UpdateMonitorChart command = new UpdateMonitorChart();
            command.SetContainer(Container);
            command.SetChartName(ChartName);
            return CurrentContext.AsCommandContext.InvokeAsync(command);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(DataContainerReference Container, string ChartName)
        {
            UpdateMonitorChart command = new UpdateMonitorChart();
            command.SetContainer(Container);
            command.SetChartName(ChartName);
            InvokeConfiguration config = new InvokeConfiguration();
            config.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(config, command).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(InvokeConfiguration invokeConfiguration, DataContainerReference Container, string ChartName)
        {
            UpdateMonitorChart command = new UpdateMonitorChart();
            command.SetContainer(Container);
            command.SetChartName(ChartName);
            return CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(InvokeConfiguration invokeConfiguration, DataContainerReference Container, string ChartName)
        {
            UpdateMonitorChart command = new UpdateMonitorChart();
            command.SetContainer(Container);
            command.SetChartName(ChartName);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
        }

        /// <summary>
        /// Create a UpdateMonitorChart instance which can be passed to an Invoke or InvokeAndWait call.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static UpdateMonitorChart Create()
        {
            return new UpdateMonitorChart();
        }

        /// <summary>
        /// Create a UpdateMonitorChart instance which can be passed to an Invoke or InvokeAndWait call.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static UpdateMonitorChart Create(DataContainerReference Container)
        {
            UpdateMonitorChart command = new UpdateMonitorChart();
            command.SetContainer(Container);
            return command;
        }

        /// <summary>
        /// Create a UpdateMonitorChart instance which can be passed to an Invoke or InvokeAndWait call.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static UpdateMonitorChart Create(DataContainerReference Container, string ChartName)
        {
            UpdateMonitorChart command = new UpdateMonitorChart();
            command.SetContainer(Container);
            command.SetChartName(ChartName);
            return command;
        }
        #endregion


        #region Setter methods
        /// <summary>
        /// Setter for Container, used enable easy chaining of argument specifications in a single expression.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateMonitorChart SetContainer(DataContainerReference new_Container)
        {
            Container = new_Container;
            _arguments_.Add("Container");
            return this;
        }

        /// <summary>
        /// Setter for ChartName, used enable easy chaining of argument specifications in a single expression.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public UpdateMonitorChart SetChartName(string new_ChartName)
        {
            ChartName = new_ChartName;
            _arguments_.Add("ChartName");
            return this;
        }
        #endregion

        #region Invokation / justification wrappers
        /// <summary>
        /// see <see cref="InvokeAndWait(IProtectedContext)"/>
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(IProtectedContext context)
        {
            context.InvokeAsync(this).Wait();
        }

        /// <summary>
        /// see <see cref="InvokeAsync(IProtectedContext)"/>
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public CommandAsyncResult InvokeAsync(IProtectedContext context)
        {
            return context.InvokeAsync(this);
        }

        /// <summary>
        /// see <see cref="InvokeAndWait(IProtectedContext, IProgressMonitor)"/>
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public void InvokeAndWait(IProgressMonitor progressMonitor, IProtectedContext context)
        {
            context.InvokeAsync(progressMonitor, this).Wait();
        }

        /// <summary>
        /// see <see cref="InvokeAsync(IProtectedContext, IProgressMonitor)"/>
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public CommandAsyncResult InvokeAsync(IProgressMonitor progressMonitor, IProtectedContext context)
        {
            return context.InvokeAsync(progressMonitor, this);
        }
        #endregion

        #region Argument Tracking
        // All arguments which have been specified in a journal-recorded
        // command (the arguments where the journal-specified arguments, not the default ones)
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public bool _IsArgListProcessed_ = false;
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        private List<string> _argumentsList_;

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public System.Collections.Generic.IEnumerable<string> _SpecifiedArguments_
        {
            get
            {
                return _argumentsList_;
            }
            set
            {
                _argumentsList_ = new List<string>(value);

            }
        }
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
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
        #endregion

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static string _GetDocumentation_(string paramName)
        {
			if (paramName == "") return @"<summary>
 
 </summary>";
			if (paramName == "Container") return "";
			return null;
		}
    }
}
