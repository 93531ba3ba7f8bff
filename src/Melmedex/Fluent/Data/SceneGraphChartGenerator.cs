/*
 * Builds and maintains scene-graph XY charts, with their axes, curves and legends, for convergence
 * chart entities, and keeps the entity properties and the scene nodes in step. Public methods take
 * a context and an entity or a DataReference, bind the entities through context.Project, and pass
 * their scene nodes to private helpers that create, style or change nodes from a NodeFactory. Each
 * entity stores the node it owns (SceneGraphChart, SceneGraphVariable, SceneGraphLegendEntry,
 * SceneGraphAxis), so a chart must be created or regenerated before the variable, axis and label
 * methods can find anything to change. Axis range values cross the public boundary in log space
 * when an axis is logarithmic and are converted back before being stored on the node.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Melviren.SceneGraph.Components;
using Melviren.SceneGraph.Nodes;
using Melviren.SceneGraph.Properties;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Data
{
    public class SceneGraphChartGenerator
    {
        /// <summary>
        /// Carries the legend entry node and its render style out of AddChartLegendEntry so callers
        /// can restyle the entry later; both fields stay null when the target node is not a Legend.
        /// </summary>
        public class ChartReturnVars
        {
            public Node initialResult;
            public VariableRenderStyle renderStyle;
        }
        /// <summary>
        /// The single shared generator; the private constructor forces every caller through
        /// Instance, so the calls to Instance inside the class reach this same object and its node
        /// factory.
        /// </summary>
        private static SceneGraphChartGenerator instance;
        private NodeFactory nodefactory;

        private SceneGraphChartGenerator()
        {
            nodefactory = new NodeFactory();
        }

        /// <summary>
        /// Singleton access
        /// </summary>
        public static SceneGraphChartGenerator Instance
        {
            get
            {
                // The generator is created on first access and reused afterwards.
                return instance ?? (instance = new SceneGraphChartGenerator());
            }
        }

        public void CreateSceneChart(IFullContext context, ConvergenceChartEntity convergenceChartEntity)
        {
            if (convergenceChartEntity == null)
                return;

            // The chart node and its two axis nodes are built first, so CreateXYAxisEntities can
            // link the new axis entities to those exact nodes.
            CreateChartsResult result = Instance.CreateChart(context, convergenceChartEntity.Name, convergenceChartEntity.DisplayText, convergenceChartEntity.XAxis);
            convergenceChartEntity.SceneGraphChart = result.Chart;
            // The legend is a separate node from the chart and is stored on the entity next to it;
            // nothing here attaches it to the chart.
            convergenceChartEntity.SceneGraphChartLegend = Instance.CreateChartLegend(convergenceChartEntity.Name, convergenceChartEntity.DisplayText);

            CreateXYAxisEntities(context, convergenceChartEntity, result, convergenceChartEntity.XAxis);
        }

        public void RegenerateSceneCharts(IFullContext context, DataContainerReference containerReference)
        {
            // The cast assumes that the container stored under Addin.containerKey is a
            // DataObjectContainer; any other type throws InvalidCastException.
            DataObjectContainer container = (DataObjectContainer)context.Project.GetContainerObject(containerReference, Addin.containerKey);
            ReadOnlyCollection<ConvergenceChartEntity> charts = container.GetDataObjectsByType<ConvergenceChartEntity>();

            // Every chart entity in the container gets fresh chart, legend and axis nodes, and
            // then new curves for its variables; the old node references on the entities are
            // overwritten.
            foreach (ConvergenceChartEntity chart in charts)
            {
                CreateChartsResult chartResult = Instance.CreateChart(context, chart.Name, chart.DisplayText, chart.XAxis);
                chart.SceneGraphChart = chartResult.Chart;
                chart.SceneGraphChartLegend = Instance.CreateChartLegend(chart.Name, chart.DisplayText);

                // Axis entities that already exist keep their stored settings, and those settings
                // are pushed onto the new axis nodes; otherwise new axis entities are created with
                // the defaults from CreateChart.
                if (chart.AxisX != null && chart.AxisX.IsAlive && chart.AxisY != null && chart.AxisY.IsAlive)
                {
                    AxisContinuousEntity axisX = context.Project.TryBind<AxisContinuousEntity>(chart.AxisX);
                    axisX.SceneGraphAxis = chartResult.XAxis;
                    Instance.UpdateAxisProperties(chartResult.XAxis, "Logrithmic", axisX.Logrithmic);
                    Instance.UpdateAxisProperties(chartResult.XAxis, "Title", axisX.Title);
                    Instance.UpdateAxisProperties(chartResult.XAxis, "AutomaticRange", axisX.AutomaticRange);

                    AxisContinuousEntity axisY = context.Project.TryBind<AxisContinuousEntity>(chart.AxisY);
                    axisY.SceneGraphAxis = chartResult.YAxis;
                    Instance.UpdateAxisProperties(chartResult.YAxis, "Logrithmic", axisY.Logrithmic);
                    Instance.UpdateAxisProperties(chartResult.YAxis, "Title", axisY.Title);
                    Instance.UpdateAxisProperties(chartResult.YAxis, "AutomaticRange", axisY.AutomaticRange);
                }
                else
                {
                    CreateXYAxisEntities(context, chart, chartResult, chart.XAxis);
                }

                // initialize our chart with an empty curve
                List<Node> existingChartVars = new List<Node>();
                foreach (DataReference var in chart.Variables)
                {
                    if (var.IsAlive && var.IsBound)
                    {
                        ChartVariableEntity chartVariable = context.Project.TryBind<ChartVariableEntity>(var);

                        // The X data label is built from the chart name, e.g. chart "Conv1" gives
                        // "Conv1_XData"; AddVariableDataDoubleForSceneGraph builds the same label
                        // when it replaces the data below.
                        AddVariableResults addVariableResults = Instance.AddVariableToChart(context, chartResult.Chart, existingChartVars, chartVariable.Name, chartVariable.DisplayText, chart.Name + "_XData");
                        chartVariable.SceneGraphVariable = addVariableResults.Result;
                        existingChartVars.Add(chartVariable.SceneGraphVariable);

                        VariableXY variable = chartVariable.SceneGraphVariable as VariableXY;
                        ChartVariableDataEntity chartVariableDataEntity = Utilities.GetChartVariableDataEntityByName(CurrentContext.AsQueryContext, chartVariable.Container.ContainerReference, chartVariable.Name);
                        // The dimension text is appended directly to the display text for the
                        // legend, e.g. "Residual" followed by the dimension, with nothing inserted
                        // between them.
                        string dimension = chartVariableDataEntity == null ? string.Empty : chartVariableDataEntity.VariableDimension;

                        ChartReturnVars initialValues = new ChartReturnVars();
                        if (variable != null)
                        {
                            initialValues = Instance.AddChartLegendEntry(chart.SceneGraphChartLegend,
                                                       chartVariable.Name,
                                                       chartVariable.DisplayText + dimension,
                                                       addVariableResults.Style.ColorMap.Colors,
                                                       addVariableResults.Style.Line.Style);
                            chartVariable.SceneGraphLegendEntry = initialValues.initialResult;
                        }

                        // A color stored on the entity overrides the one chosen from the line
                        // index, on both the curve and the legend entry; when no color is stored,
                        // the first color the curve received is written back to the entity, so the
                        // next regeneration keeps it.
                        if (chartVariable.Color != null)
                        {
                            List<Melmedex.Utilities.Color> colors = new List<Melmedex.Utilities.Color> { chartVariable.Color };
                            addVariableResults.Style.ColorMap.Colors = colors;
                            initialValues.renderStyle.ColorMap.Colors = colors;
                        }
                        else
                        {
                            List<Melmedex.Utilities.Color> colors = new List<Melmedex.Utilities.Color>(variable.Style.ColorMap.Colors);
                            chartVariable.Color = colors[0];
                        }

                        // Line width and symbol size always come from the entity and replace the
                        // defaults of 1 and 4 that AddVariableXYToChart and AddChartLegendEntry
                        // set.
                        addVariableResults.Style.Line.Width = chartVariable.LineWidth;
                        initialValues.renderStyle.Line.Width = chartVariable.LineWidth;

                        addVariableResults.Style.Symbol.Size = chartVariable.SymbolSize;
                        initialValues.renderStyle.Symbol.Size = chartVariable.SymbolSize;

                        // initially set empty curve to initialize it
                        AddVariableDataDoubleForSceneGraph(context, chartVariable.GetDataReference());
                    }
                }
            }
        }

        public void DeleteSceneChart(IProtectedContext context, ConvergenceChartEntity convergenceChartEntity)
        {
            if (convergenceChartEntity == null)
                return;

            // Only the chart node is cleared and the entity's reference dropped; the legend and
            // axis nodes stored on the entity are left as they are.
            Instance.DeleteChart(context, convergenceChartEntity.SceneGraphChart);
            convergenceChartEntity.SceneGraphChart = null;
        }

        #region Handle scene updates and user inputs
        public void UpdateSceneCurve(IProtectedContext context, ChartVariableEntity convergenceChartVariable, IList<double> dataX, IList<double> dataY)
        {
            if (convergenceChartVariable == null || convergenceChartVariable.SceneGraphVariable == null)
                return;
            // Variables that have not been given a scene node yet are skipped silently by the
            // guard above, so data that arrives before the chart exists is dropped.
            Instance.UpdateCurve(context, convergenceChartVariable.SceneGraphVariable, dataX, dataY);
        }

        public void ResetSceneCurve(IFullContext context, ChartVariableEntity convergenceChartVariable)
        {
            if (convergenceChartVariable == null)
                return;
            // The curve's data becomes two empty lists; GetCalculatedAxisRange skips empty curves,
            // so a reset curve no longer affects the computed range.
            Instance.ResetCurve(context, convergenceChartVariable.SceneGraphVariable);
        }

        public void AddVariableDataDoubleForSceneGraph(IFullContext context, DataReference convergenceChartVariable)
        {
            if (convergenceChartVariable == null || !convergenceChartVariable.IsAlive)
                return;

            ChartVariableEntity variable = context.Project.TryBind<ChartVariableEntity>(convergenceChartVariable);
            ConvergenceChartEntity containingChart = context.Project.TryBind<ConvergenceChartEntity>(variable.ContainingChart);
            // The X data is labelled with the containing chart's name plus "_XData" and the Y data
            // with the variable's display text, matching the labels used when the chart is
            // regenerated.
            Instance.AddVariableDataDouble(context, variable.SceneGraphVariable, containingChart.Name + "_XData", variable.DisplayText);
        }
        #endregion

        public void RemoveVariableFromSceneChart(IFullContext context, DataReference convergenceChartVariable)
        {
            if (convergenceChartVariable == null || !convergenceChartVariable.IsAlive)
                return;

            ChartVariableEntity variable = context.Project.TryBind<ChartVariableEntity>(convergenceChartVariable);
            // Teardown runs from the inside out: the data nodes are detached from the curve, then
            // the curve from the chart, then its entry from the legend.
            Instance.RemoveVariableFromChart(context, variable.SceneGraphVariable);

            ConvergenceChartEntity containingChart = context.Project.TryBind<ConvergenceChartEntity>(variable.ContainingChart);
            containingChart.SceneGraphChart.Detach(variable.SceneGraphVariable);
            Instance.RemoveChartLegendEntry(containingChart.SceneGraphChartLegend, variable.SceneGraphLegendEntry);
        }

        public void UpdateXLabelForSceneChart(IProtectedContext context, DataReference convergenceChart, string label)
        {
            if (convergenceChart == null || !convergenceChart.IsAlive)
                return;

            ConvergenceChartEntity convergenceChartEntity = context.Project.TryBind<ConvergenceChartEntity>(convergenceChart);
            if (convergenceChartEntity == null || convergenceChartEntity.SceneGraphChart == null)
                return;

            // The label goes onto the chart's bottom axis node; the AxisContinuousEntity that
            // mirrors that axis is not changed here.
            Instance.UpdateXLabel(context, convergenceChartEntity.SceneGraphChart, label);
        }

        public void UpdateYLabelForSceneChart(IProtectedContext context, DataReference convergenceChart, string label)
        {
            if (convergenceChart == null || !convergenceChart.IsAlive)
                return;

            ConvergenceChartEntity convergenceChartEntity = context.Project.TryBind<ConvergenceChartEntity>(convergenceChart);
            if (convergenceChartEntity == null || convergenceChartEntity.SceneGraphChart == null)
                return;

            // The label goes onto the chart's left axis node; the AxisContinuousEntity that
            // mirrors that axis is not changed here.
            Instance.UpdateYLabel(context, convergenceChartEntity.SceneGraphChart, label);
        }

        public void UpdateChartTitleForSceneChart(IFullContext context, DataReference convergenceChart, string title)
        {
            if (convergenceChart == null || !convergenceChart.IsAlive)
                return;

            ConvergenceChartEntity convergenceChartEntity = context.Project.TryBind<ConvergenceChartEntity>(convergenceChart);
            if (convergenceChartEntity.SceneGraphChart != null)
            {
                Instance.UpdateChartTitle(convergenceChartEntity.SceneGraphChart, title);
            }
        }

        public void AddVariableToSceneChart(IFullContext context, DataReference convergenceChartVariable, string variableName, string variableDisplayText, string variableNameX)
        {
            if (convergenceChartVariable == null || !convergenceChartVariable.IsAlive)
                return;

            ChartVariableEntity chartVariable = context.Project.TryBind<ChartVariableEntity>(convergenceChartVariable);
            ConvergenceChartEntity containingChart = context.Project.TryBind<ConvergenceChartEntity>(chartVariable.ContainingChart);

            // The curves already on the chart are collected so that AddVariableToChart can pick a
            // color and line pattern combination that none of them use.
            LinkedList<Node> existingChartVars = new LinkedList<Node>();

            ChartVariableDataEntity chartVariableDataEntity = Utilities.GetChartVariableDataEntityByName(context, containingChart.Container.ContainerReference, variableName);
            string dimension = chartVariableDataEntity == null ? string.Empty : chartVariableDataEntity.VariableDimension;

            foreach (DataReference var in containingChart.Variables)
            {
                ChartVariableEntity cv = context.Project.TryBind<ChartVariableEntity>(var);
                existingChartVars.AddLast(cv.SceneGraphVariable);
            }

            AddVariableResults addVariableResults = Instance.AddVariableToChart(context, containingChart.SceneGraphChart, existingChartVars, variableName, variableDisplayText, variableNameX);
            chartVariable.SceneGraphVariable = addVariableResults.Result;
            VariableXY variable = chartVariable.SceneGraphVariable as VariableXY;

            if (variable != null)
            {
                ChartReturnVars initialValues = Instance.AddChartLegendEntry(containingChart.SceneGraphChartLegend,
                                       variableName,
                                       variableDisplayText + dimension,
                                       addVariableResults.Style.ColorMap.Colors,
                                       addVariableResults.Style.Line.Style);
                chartVariable.SceneGraphLegendEntry = initialValues.initialResult;

                // The first color of the legend style, which is the color chosen for the new
                // curve, is recorded on the entity so it survives a regeneration.
                List<Melmedex.Utilities.Color> colors = new List<Melmedex.Utilities.Color>(initialValues.renderStyle.ColorMap.Colors);
                chartVariable.Color = colors[0];
            }
        }

        /// <summary>
        /// Returns null for a missing or dead reference; otherwise it returns the axis node's range
        /// minimum or maximum, converted to log space when the axis is logarithmic.
        /// </summary>
        public object GetAxisPropertyValue(IQueryContext context, DataReference axisContinuous, string propertyname)
        {
            object value = null;
            if (axisContinuous == null || !axisContinuous.IsAlive)
                return value;

            AxisContinuousEntity axisContinuousEntity = context.Project.TryBind<AxisContinuousEntity>(axisContinuous);
            value = Instance.GetAxisPropertyValue(axisContinuousEntity.SceneGraphAxis, propertyname);
            return value;
        }

        /// <summary>
        /// Returns null for a missing or dead reference; otherwise it returns the data extent that
        /// the axis would cover, computed by the private overload from every curve on the chart.
        /// </summary>
        public object GetCalculatedAxisRange(IQueryContext context, DataReference chart, string axisName, string rangePropertyName)
        {
            object value = null;
            if (chart == null || !chart.IsAlive)
                return value;

            ConvergenceChartEntity convergenceChartEntity = context.Project.TryBind<ConvergenceChartEntity>(chart);
            value = Instance.GetCalculatedAxisRange(convergenceChartEntity.SceneGraphChart, axisName, rangePropertyName);
            return value;
        }

        /// <summary>
        /// The change is skipped when the axis entity has no scene node yet, so property edits made
        /// before the chart is built reach only the entity.
        /// </summary>
        public void UpdateAxisProperties(IFullContext context, DataReference axisContinuous, string propertyname, object value)
        {
            if (axisContinuous == null || !axisContinuous.IsAlive)
                return;

            AxisContinuousEntity axisContinuousEntity = context.Project.TryBind<AxisContinuousEntity>(axisContinuous);
            if (axisContinuousEntity.SceneGraphAxis != null)
            {
                Instance.UpdateAxisProperties(axisContinuousEntity.SceneGraphAxis, propertyname, value);
            }
        }

        /// <summary>
        /// Applies one entity property change to the curve node; property names not listed below
        /// are ignored. The casts expect the boxed value to be exactly a float for LineWidth and a
        /// uint for SymbolSize, and another boxed numeric type throws InvalidCastException.
        /// </summary>
        public void UpdateVariableProperties(ChartVariableEntity chartVariable, string propertyname, object value)
        {
            VariableXY variable = (VariableXY)chartVariable.SceneGraphVariable;
            if (variable == null)
                return;

            switch (propertyname)
            {
                case "DisplayText":
                case "Title":
                case "Label":
                    {
                        variable.Label = (string)value;
                        break;
                    }
                case "Color":
                    {
                        var color = value as Melmedex.Utilities.Color;
                        // The curve's color map is replaced by a one-element list, so a curve
                        // always draws with a single color.
                        variable.Style.ColorMap.Colors = new List<Melmedex.Utilities.Color> { color };
                        break;
                    }
                case "LineWidth":
                    {
                        variable.Style.Line.Width = (float)value;
                        break;
                    }
                case "SymbolSize":
                    {
                        variable.Style.Symbol.Size = (uint)value;
                        break;
                    }
            }
        }

        /// <summary>
        /// Does the same as UpdateVariableProperties, for the legend entry, so the legend swatch
        /// matches the curve after each edit.
        /// </summary>
        public void UpdateLegendEntryProperties(ChartVariableEntity chartVariable, string propertyname, object value)
        {
            ChartLegendEntry entry = (ChartLegendEntry)chartVariable.SceneGraphLegendEntry;
            if (entry == null)
                return;

            switch (propertyname)
            {
                case "DisplayText":
                case "Title":
                case "Label":
                    {
                        entry.Label = (string)value;
                        break;
                    }
                case "Color":
                    {
                        var color = value as Melmedex.Utilities.Color;
                        entry.Style.ColorMap.Colors = new List<Melmedex.Utilities.Color> { color };
                        break;
                    }
                case "LineWidth":
                    {
                        entry.Style.Line.Width = (float)value;
                        break;
                    }
                case "SymbolSize":
                    {
                        entry.Style.Symbol.Size = (uint)value;
                        break;
                    }
            }
        }

        /// <summary>
        /// The Y axis starts logarithmic with base 10 and the X axis keeps the factory default; the
        /// X label is the only text set on an axis here. The result hands back the axis nodes so
        /// that entities can be bound to them.
        /// </summary>
        private CreateChartsResult CreateChart(IFullContext context, string name, string title, string xAxisLabel)
        {
            ChartXY chart = nodefactory.Create<ChartXY>();
            chart.Name = name;
            chart.Label = title;

            AxisContinuous xAxis = nodefactory.Create<AxisContinuous>();
            xAxis.Label = xAxisLabel;
            chart.AxisBottom = xAxis;

            AxisContinuous yAxis = nodefactory.Create<AxisContinuous>();
            yAxis.Logrithmic = LogBase.Log10;
            chart.AxisLeft = yAxis;

            return new CreateChartsResult() { Chart = chart, XAxis = xAxis, YAxis = yAxis };
        }

        private Node CreateChartLegend(string name, string label)
        {
            Legend chartLegend = nodefactory.Create<Legend>();
            chartLegend.Name = name;
            chartLegend.Label = label;
            // The legend orientation is set to North.
            chartLegend.Orientation = Orientation.North;
            return chartLegend;
        }

        private void DeleteChart(IProtectedContext context, Node chart)
        {
            if (chart != null)
            {
                chart.Clear();
                chart.Touch();
            }
        }

        /// <summary>
        /// Returns null when the chart is missing or disabled. Otherwise each existing curve is
        /// mapped to a line index of lineStyleIndex times the number of colors plus colorIndex;
        /// e.g. with 8 colors, line style 1 and color 3 give 11. Curves whose color or pattern is
        /// not in the ChartUtilities tables are not counted.
        /// </summary>
        private AddVariableResults AddVariableToChart(IFullContext context, Node chart, IEnumerable<Node> existingChartVars, string variableName, string variableDisplayText, string variableNameX)
        {
            if ((chart == null) || (!chart.Enabled))
            {
                return null;
            }

            //Creates a line index based on unique color and line pattern combinations
            List<Int32> existingLineIndexValues = new List<Int32>();
            int maxLineIndex = 0;

            foreach (Node existingChartVar in existingChartVars)
            {
                VariableXY variableExistingXY = (VariableXY)existingChartVar;
                IEnumerable<Melmedex.Utilities.Color> existingColors = variableExistingXY.Style.ColorMap.Colors;
                IEnumerator<Melmedex.Utilities.Color> colorEnumerator = existingColors.GetEnumerator();
                // Only the first color of each existing curve is read and used to compute its line
                // index.
                colorEnumerator.Reset();
                colorEnumerator.MoveNext();

                Melmedex.Utilities.Color existingColor = colorEnumerator.Current;
                LinePattern existingLinePattern = variableExistingXY.Style.Line.Style;

                int colorIndex = ChartUtilities.GetMatchingColorIndex(existingColor);
                int lineStyleIndex = ChartUtilities.SceneLineStyles.IndexOf(existingLinePattern);

                if ((colorIndex != -1) && (lineStyleIndex != -1))
                {
                    Int32 existingLineIndexValue = (lineStyleIndex * ChartUtilities.Colors.Count) + colorIndex;

                    if (existingLineIndexValue > maxLineIndex)
                    {
                        maxLineIndex = existingLineIndexValue;
                    }

                    existingLineIndexValues.Add(existingLineIndexValue);
                }
            }

            // The collected indices and their maximum go to ChartUtilities.FirstValueNotInList,
            // and the index it returns selects the new curve's color and line pattern.
            int lineIndex = ChartUtilities.FirstValueNotInList(existingLineIndexValues, maxLineIndex);

            List<double> dataX = new List<double>();
            List<double> dataY = new List<double>();
            AddVariableResults ret = null;
            // The curve starts with two new empty data lists.
            ret = AddVariableXYToChart(context, chart, variableDisplayText, variableNameX, variableName, dataX, dataY, lineIndex);

            return ret;
        }

        /// <summary>
        /// The entry copies the curve's colors and line pattern so its swatch matches the curve,
        /// and its line width is fixed at 1 until a caller changes it. A node that is not a Legend
        /// produces no entry.
        /// </summary>
        public ChartReturnVars AddChartLegendEntry(Node legend, string variableName, string variableDisplayText, IEnumerable<Melmedex.Utilities.Color> colors, LinePattern linePattern)
        {
            ChartLegendEntry entry = null;
            Legend chartLegend = legend as Legend;
            if (chartLegend != null)
            {
                entry = nodefactory.Create<ChartLegendEntry>();
                entry.Label = variableDisplayText; ;
                entry.Name = variableName;

                var styleLine = nodefactory.Create<VariableRenderStyle>();
                styleLine.Style = VariableStyle.LineSymbol;
                styleLine.ColorMap.Colors = colors;
                styleLine.Line.Style = linePattern;
                styleLine.Line.Width = 1;
                entry.Style = styleLine;

                // Attaching the entry to the legend's Entries is what makes it appear in the
                // legend.
                chartLegend.Entries.Attach(entry);
                return new ChartReturnVars() { initialResult = entry, renderStyle = styleLine };
            }
            return new ChartReturnVars();
        }

        private void RemoveVariableFromChart(IFullContext context, Node chartVariable)
        {
            if ((context == null) || (chartVariable == null))
            {
                return;
            }
            // Only the data nodes are detached here; removing the curve from the chart is left to
            // the caller, RemoveVariableFromSceneChart.
            VariableXY variable = (VariableXY)chartVariable;
            variable.Detach(variable.XData);
            variable.Detach(variable.YData);
        }

        void RemoveChartLegendEntry(Node legend, Node legendEntry)
        {
            Legend chartLegend = legend as Legend;
            if (chartLegend != null)
            {
                ChartLegendEntry entry = legendEntry as ChartLegendEntry;
                if (entry != null)
                {
                    chartLegend.Entries.Detach(entry);
                }
            }
        }

        /// <summary>
        /// Synchronized locks on the singleton instance, so concurrent data updates from different
        /// threads are applied one at a time.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        private void UpdateCurve(IProtectedContext context, Node variable, IList<double> dataX, IList<double> dataY)
        {
            if ((context == null) || (variable == null))
            {
                return;
            }
            
            VariableXY var = ((VariableXY)variable);
            // Both assignments run inside a single TransactionBoundary scope, so the X and Y
            // series are replaced together within it.
            using (new TransactionBoundary())
            {
                var.XData.Data = dataX;
                var.YData.Data = dataY;
            }
        }

        private void ResetCurve(IFullContext context, Node variable)
        {
            this.UpdateCurve(context, variable, new List<double>(), new List<double>());
        }

        private void UpdateXLabel(IProtectedContext context, Node chart, string label)
        {
            // The cast throws on a node that is not a ChartXY; the null check only covers a chart
            // that has not been created.
            ChartXY chartXY = (ChartXY)chart;
            if (chartXY == null)
            {
                return;
            }
            chartXY.AxisBottom.Label = label;
        }

        private void UpdateYLabel(IProtectedContext context, Node chart, string label)
        {
            ChartXY chartXY = (ChartXY)chart;
            if (chartXY == null)
            {
                return;
            }
            chartXY.AxisLeft.Label = label;
        }

        public void UpdateChartTitle(Node chart, string title)
        {
            // The cast throws on a node that is not a ChartXY, and a null chart fails on the
            // assignment below.
            ChartXY chartXY = (ChartXY)chart;
            chartXY.Label = title;
        }

        /// <summary>
        /// Replaces the curve's data nodes with fresh empty series rather than clearing the
        /// existing ones. A disabled curve keeps its old data.
        /// </summary>
        private void AddVariableDataDouble(IFullContext context, Node chartVariable, string xVarName, string yVarName)
        {
            if ((chartVariable == null) || (!chartVariable.Enabled))
            {
                return;
            }

            VariableXY variableXY = (VariableXY)chartVariable;

            VariableData variableDataX = nodefactory.Create<VariableData>();
            VariableData variableDataY = nodefactory.Create<VariableData>();
            variableDataX.Data = new List<double>();
            variableDataY.Data = new List<double>();
            variableXY.XData = variableDataX;
            variableXY.YData = variableDataY;
            variableXY.XData.Label = xVarName;
            variableXY.YData.Label = yVarName;
        }

        //Addition of a VariableXY Node to a ChartXY
        private AddVariableResults AddVariableXYToChart(IFullContext context, Node chart, string curveTitle, string varNameX,
                                                        string varNameY, IEnumerable<double> variableDataX, IEnumerable<double> variableDataY,
                                                        int lineIndex)
        {
            // The cast throws InvalidCastException on a node that is not a ChartXY.
            ChartXY chartXY = (ChartXY)chart;

            VariableXY varXY = nodefactory.Create<VariableXY>();
            varXY.Label = curveTitle;
            varXY.Axes = AxisPair.XYPrimary;

            VariableRenderStyle styleLine = nodefactory.Create<VariableRenderStyle>();
            styleLine.Style = VariableStyle.LineSymbol;
            // The line index decides both the color and the line pattern through ChartUtilities,
            // so two curves with different indices differ in at least one of them.
            styleLine.ColorMap.Colors = ChartUtilities.GetColor(ChartUtilities.UniqueColor(lineIndex));
            styleLine.Line.Style = ChartUtilities.SceneLineStyles[ChartUtilities.UniqueLineStyle(lineIndex)];
            styleLine.Line.Width = 1;
            styleLine.Line.AntiAlias = true;
            styleLine.Fill.Style = FillPattern.None;
            styleLine.Symbol.Style = PointPattern.Circle;
            // Symbol size 4 and line width 1 are defaults; RegenerateSceneCharts overwrites both
            // with the entity's values afterwards.
            styleLine.Symbol.Size = 4;
            varXY.Style = styleLine;

            VariableData variableDataTempX = nodefactory.Create<VariableData>();
            VariableData variableDataTempY = nodefactory.Create<VariableData>();
            variableDataTempX.Label = varNameX;
            variableDataTempY.Label = varNameY;
            variableDataTempX.Data = variableDataX;
            variableDataTempY.Data = variableDataY;

            varXY.XData = variableDataTempX;
            varXY.YData = variableDataTempY;

            // Attaching to chartXY.Variables makes the curve visible and includes it in
            // GetCalculatedAxisRange.
            chartXY.Variables.Attach(varXY);

            return new AddVariableResults() { Result = varXY, Style = styleLine };
        }

        /// <summary>
        /// Reads the stored range in data units and converts it to log space for a log axis; e.g. a
        /// minimum of 0.01 on a Log10 axis is returned as -2. A property name other than the two
        /// ranges returns null.
        /// </summary>
        private object GetAxisPropertyValue(Node axis, string propertyname)
        {
            object value = null;
            AxisContinuous axisContinuous = (AxisContinuous)axis;
            switch (propertyname)
            {
                case "RangeMinimum":
                    {
                        value = axisContinuous.Range.Value.Min;
                        break;
                    }
                case "RangeMaximum":
                    {
                        value = axisContinuous.Range.Value.Max;
                        break;
                    }
            }
            if (value != null)
            {
                if (axisContinuous.Logrithmic == LogBase.Log10)
                {
                    value = Math.Log10((double)value);
                }
                else if (axisContinuous.Logrithmic == LogBase.Natural)
                {
                    value = Math.Log((double)value);
                }
            }
            return value;
        }

        /// <summary>
        /// Computes the extent of the data for one axis. A chart with no curves returns 0.0 for
        /// RangeMinimum and 1.0 for RangeMaximum, and neither value is log-converted.
        /// </summary>
        private object GetCalculatedAxisRange(Node chart, string axisName, string rangePropertyName)
        {
            object value = null;
            ChartXY chartXY = (ChartXY)chart;
            if (chartXY.Variables.Count() == 0)
            {
                value = 0.0;
                switch (rangePropertyName)
                {
                    case "RangeMinimum":
                        {
                            value = 0.0;
                            break;
                        }
                    case "RangeMaximum":
                        {
                            value = 1.0;
                            break;
                        }
                }
                return value;
            }

            AxisContinuous axis = null;

            switch (axisName)
            {
                case "AxisBottom":
                    {
                        axis = chartXY.AxisBottom as AxisContinuous;
                        break;
                    }
                case "AxisLeft":
                    {
                        axis = chartXY.AxisLeft as AxisContinuous;
                        break;
                    }
            }

            // The extremes start at opposite limits so the first non-empty curve's values replace
            // them.
            double minimumX = Double.MaxValue;
            double minimumY = Double.MaxValue;
            double maximumX = Double.MinValue;
            double maximumY = Double.MinValue;

            // Each curve contributes its own minimum and maximum. A value whose log under the
            // selected axis's base is infinite is skipped, and only the curve's single extreme is
            // tested; e.g. on a Log10 axis, X data {0, 10, 1000} adds no minimum because 0 fails,
            // but adds 1000 as a maximum.
            foreach (VariableXY chartXYVariableNode in chartXY.Variables)
            {
                // A curve with no points yet (right after regeneration or a reset) adds nothing to
                // the range; Enumerable.Min and Max would throw on its empty data.
                if (!chartXYVariableNode.XData.Data.Any() || !chartXYVariableNode.YData.Data.Any())
                {
                    continue;
                }
                List<double> tempDataX = new List<double>(chartXYVariableNode.XData.Data);
                if (tempDataX.Min() < minimumX && IsValidLogValueFromRange(axis.Logrithmic, tempDataX.Min()))
                {
                    minimumX = tempDataX.Min();
                }
                if (tempDataX.Max() > maximumX && IsValidLogValueFromRange(axis.Logrithmic, tempDataX.Max()))
                {
                    maximumX = tempDataX.Max();
                }

                List<double> tempDataY = new List<double>(chartXYVariableNode.YData.Data);
                if (tempDataY.Min() < minimumY && IsValidLogValueFromRange(axis.Logrithmic, tempDataY.Min()))
                {
                    minimumY = tempDataY.Min();
                }
                if (tempDataY.Max() > maximumY && IsValidLogValueFromRange(axis.Logrithmic, tempDataY.Max()))
                {
                    maximumY = tempDataY.Max();
                }
            }

            // The value for the requested axis and end is selected; the X extremes go with
            // AxisBottom and the Y extremes with AxisLeft.
            switch (axisName)
            {
                case "AxisBottom":
                    {
                        switch (rangePropertyName)
                        {
                            case "RangeMinimum":
                                {
                                    value = minimumX;
                                    break;
                                }
                            case "RangeMaximum":
                                {
                                    value = maximumX;
                                    break;
                                }
                        }
                        break;
                    }
                case "AxisLeft":
                    {
                        switch (rangePropertyName)
                        {
                            case "RangeMinimum":
                                {
                                    value = minimumY;
                                    break;
                                }
                            case "RangeMaximum":
                                {
                                    value = maximumY;
                                    break;
                                }
                        }
                        break;
                    }
            }

            // The result is returned in log space for a log axis, the same convention
            // UpdateAxisProperties expects when a range is written back; e.g. a maximum of 1000 on
            // Log10 comes back as 3.
            if (axis.Logrithmic == LogBase.Log10)
            {
                value = Math.Log10((double)value);
            }
            else if (axis.Logrithmic == LogBase.Natural)
            {
                value = Math.Log((double)value);
            }
            return value;
        }

        /// <summary>
        /// Linear axes accept every value. On a log axis, zero maps to negative infinity and is
        /// rejected; e.g. Log10 of 0.001 is -3 and is accepted.
        /// </summary>
        private static bool IsValidLogValueFromRange(LogBase logBase, double value)
        {
            if (logBase == LogBase.Linear)
            {
                return true;
            }

            double logvalue = value;
            if (logBase == LogBase.Log10)
            {
                logvalue = Math.Log10((double)value);
            }
            else if (logBase == LogBase.Natural)
            {
                logvalue = Math.Log((double)value);
            }

            if (Double.IsInfinity(logvalue) || Double.IsNegativeInfinity(logvalue) || Double.IsPositiveInfinity(logvalue))
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Applies one axis property by name, with names outside the listed cases ignored. The
        /// casts expect a LogBase for Logrithmic, a string for the title names, a bool for
        /// AutomaticRange and a double for the two ranges.
        /// </summary>
        private void UpdateAxisProperties(Node axis, string propertyname, object value)
        {
            AxisContinuous axisContinuous = (AxisContinuous)axis;
            switch (propertyname)
            {
                case "Logrithmic":
                    {
                        axisContinuous.Logrithmic = (LogBase)value;
                        break;
                    }
                case "Title":
                case "Label":
                case "DisplayText":
                    {
                        axisContinuous.Label = (string)value;
                        break;
                    }
                case "AutomaticRange":
                    {
                        // True resets the axis range; false changes nothing, so the range
                        // currently on the node stays until a range value is set.
                        bool autoRange = (bool)value;
                        if (autoRange)
                        {
                            axisContinuous.RangeReset();
                        }
                        break;
                    }
                case "RangeMinimum":
                    {
                        // The incoming minimum is in log space for a log axis and is converted
                        // back to data units; e.g. 2 on a Log10 axis becomes 100.
                        double min = (double)value;
                        if (axisContinuous.Logrithmic == LogBase.Log10)
                        {
                            min = Math.Pow(10.0, min);
                        }
                        else if (axisContinuous.Logrithmic == LogBase.Natural)
                        {
                            min = Math.Exp(min);
                        }

                        MinMax<double> minMaxX = axisContinuous.Range.Value;
                        // The range is replaced only when the minimum actually changes, and the
                        // current maximum is carried over.
                        if (minMaxX.Min != min)
                        {
                            MinMax<double> newMaxMin = new MinMax<double>(min, axisContinuous.Range.Value.Max);
                            axisContinuous.Range = new Quantity<MinMax<double>>(newMaxMin, string.Empty);
                        }
                        break;
                    }
                case "RangeMaximum":
                    {
                        // The incoming maximum is converted back from log space in the same way;
                        // e.g. 1 on a Natural axis becomes e, about 2.718.
                        double max = (double)value;
                        if (axisContinuous.Logrithmic == LogBase.Log10)
                        {
                            max = Math.Pow(10.0, max);
                        }
                        else if (axisContinuous.Logrithmic == LogBase.Natural)
                        {
                            max = Math.Exp(max);
                        }

                        MinMax<double> minMaxX = axisContinuous.Range.Value;
                        // The range is replaced only when the maximum actually changes, and the
                        // current minimum is carried over.
                        if (minMaxX.Max != max)
                        {
                            MinMax<double> newMaxMin = new MinMax<double>(axisContinuous.Range.Value.Min, max);
                            axisContinuous.Range = new Quantity<MinMax<double>>(newMaxMin, string.Empty);
                        }
                        break;
                    }
            }
        }

        /// <summary>
        /// Creates the two axis entities in the chart's own container, stores their references on
        /// the chart entity and links each one to its new node. The X entity takes the given label
        /// as its title and the Y entity starts with an empty title.
        /// </summary>
        private static void CreateXYAxisEntities(IFullContext context, ConvergenceChartEntity convergenceChartEntity, CreateChartsResult chart, string xAxisLabel)
        {
            if (convergenceChartEntity == null)
                return;

            DataObjectContainer container =
                (DataObjectContainer)context.Project.GetContainerObject(convergenceChartEntity.Container.ContainerReference, Addin.containerKey);

            AxisContinuousEntity axisX = new AxisContinuousEntity("AxisX", container);
            axisX.Title = axisX.DisplayText = xAxisLabel;
            convergenceChartEntity.AxisX = axisX.GetDataReference();
            axisX.SceneGraphAxis = chart.XAxis;

            var axis = chart.XAxis as AxisContinuous;
            // Each entity copies its node's log base so entity and node start in agreement; for
            // the Y axis that is the Log10 set in CreateChart.
            axisX.Logrithmic = axis.Logrithmic;

            AxisContinuousEntity axisY = new AxisContinuousEntity("AxisY", container);
            axisY.Title = axisY.DisplayText = string.Empty;
            convergenceChartEntity.AxisY = axisY.GetDataReference();
            axisY.SceneGraphAxis = chart.YAxis;

            axis = chart.YAxis as AxisContinuous;
            axisY.Logrithmic = axis.Logrithmic;
        }
    }
}
