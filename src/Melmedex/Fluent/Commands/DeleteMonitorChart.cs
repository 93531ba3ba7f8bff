using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Commands
{
    #pragma warning disable

    /// <summary>
    ///  Delete's a specified convergence chart.
    /// </summary>
    [Command("DeleteMonitorChart")]
    [DataEntityMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "ConvergenceChart", "DeleteMonitorChart")]
    public class DeleteMonitorChart : ICommand
    {
        /// <summary>
        /// A DataReference to the DataTransfer to delete.
        /// </summary>
        [Parameter]
        public DataReference Chart;



        public void Execute(IFullContext context)
        {
            DataObjectContainer containerObject = context.Project.GetContainerObject(Chart.Container, Addin.containerKey) as DataObjectContainer;
            ConvergenceChartEntity chart;
            using (context.ContainerWriteLock(containerObject.ContainerReference))
            {
                chart = (ConvergenceChartEntity)containerObject.GetDataObject(Chart);
                //Remove monitors
                foreach (DataReference var in chart.Variables)
                {
                    using (context.SuspendContainerLock(containerObject.ContainerReference))
                    {
                        chart.RemoveVariable(context, var);
                    }
                }
            }
            //End of Remove monitors
            SceneGraphChartGenerator.Instance.DeleteSceneChart(context, chart);
            //Delete the Chart
            using (context.ContainerWriteLock(containerObject.ContainerReference))
            {
                containerObject.DeleteDataObject(chart);
            }
        }

        #pragma warning restore

        #region Static Invokation Methods
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, DataReference Chart)
        {
            DeleteMonitorChart command = new DeleteMonitorChart();
            command.SetChart(Chart);
            return context.InvokeAsync(command);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, DataReference Chart)
        {
            DeleteMonitorChart command = new DeleteMonitorChart();
            command.SetChart(Chart);
            InvokeConfiguration config = new InvokeConfiguration();
            config.WillBeWaitedFor = true;
            context.InvokeAsync(config, command).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, IProgressMonitor progressMonitor, DataReference Chart)
        {
            DeleteMonitorChart command = new DeleteMonitorChart();
            command.SetChart(Chart);
            return context.InvokeAsync(progressMonitor, command);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, IProgressMonitor progressMonitor, DataReference Chart)
        {
            DeleteMonitorChart command = new DeleteMonitorChart();
            command.SetChart(Chart);
            InvokeConfiguration config = new InvokeConfiguration();
            config.WillBeWaitedFor = true;
            config.ProgressMonitor = progressMonitor;
            context.InvokeAsync(config, command).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataReference Chart)
        {
            DeleteMonitorChart command = new DeleteMonitorChart();
            command.SetChart(Chart);
            return context.InvokeAsync(invokeConfiguration, command);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(IProtectedContext context, InvokeConfiguration invokeConfiguration, DataReference Chart)
        {
            DeleteMonitorChart command = new DeleteMonitorChart();
            command.SetChart(Chart);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(DataReference Chart)
        {
            DeleteMonitorChart command = new DeleteMonitorChart();
            command.SetChart(Chart);
            return CurrentContext.AsCommandContext.InvokeAsync(command);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(DataReference Chart)
        {
            DeleteMonitorChart command = new DeleteMonitorChart();
            command.SetChart(Chart);
            InvokeConfiguration config = new InvokeConfiguration();
            config.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(config, command).Wait();
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static CommandAsyncResult InvokeAsync(InvokeConfiguration invokeConfiguration, DataReference Chart)
        {
            DeleteMonitorChart command = new DeleteMonitorChart();
            command.SetChart(Chart);
            return CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command);
        }

        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static void InvokeAndWait(InvokeConfiguration invokeConfiguration, DataReference Chart)
        {
            DeleteMonitorChart command = new DeleteMonitorChart();
            command.SetChart(Chart);
            invokeConfiguration = invokeConfiguration.Clone();
            invokeConfiguration.WillBeWaitedFor = true;
            CurrentContext.AsCommandContext.InvokeAsync(invokeConfiguration, command).Wait();
        }

        /// <summary>
        /// Create a DeleteMonitorChart instance which can be passed to an Invoke or InvokeAndWait call.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DeleteMonitorChart Create()
        {
            return new DeleteMonitorChart();
        }

        /// <summary>
        /// Create a DeleteMonitorChart instance which can be passed to an Invoke or InvokeAndWait call.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public static DeleteMonitorChart Create(DataReference Chart)
        {
            DeleteMonitorChart command = new DeleteMonitorChart();
            command.SetChart(Chart);
            return command;
        }
        #endregion


        #region Setter methods
        /// <summary>
        /// Setter for Chart, used enable easy chaining of argument specifications in a single expression.
        /// </summary>
        [System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
        public DeleteMonitorChart SetChart(DataReference new_Chart)
        {
            Chart = new_Chart;
            _arguments_.Add("Chart");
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
 Delete's a specified convergence chart.
 </summary>";
			if (paramName == "Chart") return "A DataReference to the DataTransfer to delete.";
			return null;
		}
    }
}
