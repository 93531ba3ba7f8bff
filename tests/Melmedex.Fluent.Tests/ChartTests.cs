/*
 * Exercises the monitor chart commands of a Fluent system by running them through a session and
 * checking the resulting data model entities and scene graph chart. Each test builds a fresh
 * session with one residual chart through WithChart and disposes it at the end. Chart and
 * VariableEntities read state back: the chart entity by name, and all chart variable entities in
 * the Solution container. The reopen test saves one session and loads its folder into a second
 * one.
 */
using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.Persistence;
using Melmedex.Fluent.Data;
using Melviren.SceneGraph.Components;
using Melviren.SceneGraph.Properties;
using Xunit;

namespace Melmedex.Fluent.Tests
{
    public class ChartTests
    {
        /// <summary>A Fluent system whose solution has a residual monitor chart with the given variables.</summary>
        private static Session WithChart(params string[] variables)
        {
            var session = new Session();
            session.CreateFluentSystem();
            // The chart is created with Name=R, but every lookup below uses "Residual", as the
            // second-chart test also shows. The Log10 base set here is what the first test checks.
            session.Run("CreateMonitorChart", "Container=Solution", "Name=R", "ChartType=Residual", "defaultlogbasey=Log10");
            foreach (var variable in variables)
            {
                // Each variable is attached through the chart path Solution/Residual and uses its
                // own name as the quantity.
                session.Run("CreateChartVariable", "ConvergenceChart=Solution/Residual", "Name=" + variable, "QuantityName=" + variable);
            }
            return session;
        }

        private static ConvergenceChartEntity Chart(Session session, string name)
        {
            var chart = (DataReference)session.Run("GetConvergenceChart", "Container=Solution", "Name=" + name)["ConvergenceChart"];
            // A missing reference yields null, so tests can assert that a chart is absent, for
            // example after a delete or for an unused number.
            return chart == null ? null : session.Project.TryBind<ConvergenceChartEntity>(chart);
        }

        private static string[] VariableEntities(Session session)
        {
            // Reads every ChartVariableEntity in the Solution container, whatever chart it belongs
            // to. This lets delete tests confirm that variables left the data model, not just the
            // scene graph curves.
            var container = (DataObjectContainer)session.Project.GetContainerObject(session.Container("Solution"), Addin.containerKey);
            return container.GetDataObjectsByType<ChartVariableEntity>().Select(v => v.Name).ToArray();
        }

        [Fact]
        public void CreateMonitorChartMakesAChartWithTheGivenYLogBase()
        {
            using (var session = WithChart())
            {
                var chart = Chart(session, "Residual");
                Assert.Equal(LogBase.Log10, ((AxisContinuous)((ChartXY)chart.SceneGraphChart).AxisLeft).Logrithmic);
                // The same Log10 setting appears twice: as the log base on the scene graph's left
                // axis, and as the CommonLog scale on the entity's Y axis.
                Assert.Equal(Scale.CommonLog, session.Project.TryBind<AxisContinuousEntity>(chart.AxisY).Scale);
            }
        }

        [Fact]
        public void ASecondResidualChartGetsANumberedName()
        {
            using (var session = WithChart())
            {
                session.Run("CreateMonitorChart", "Container=Solution", "Name=R", "ChartType=Residual");
                // A second residual chart is named with the suffix " 2". No " 3" exists, so only
                // one chart was added.
                Assert.NotNull(Chart(session, "Residual 2"));
                Assert.Null(Chart(session, "Residual 3"));
            }
        }

        [Fact]
        public void CreateChartVariableAddsACurveAndALegendEntryWithTheDimensionOfItsData()
        {
            using (var session = WithChart("continuity"))
            {
                var container = (DataObjectContainer)session.Project.GetContainerObject(session.Container("Solution"), Addin.containerKey);
                // Registers data for "energy" with the unit " [J]" before the variable is created.
                // "continuity" has no such entry.
                new ChartVariableDataEntity("energy", container, MonitorChartType.Residual, 0, " [J]");
                session.Run("CreateChartVariable", "ConvergenceChart=Solution/Residual", "Name=energy", "QuantityName=energy");
                var chart = Chart(session, "Residual");
                Assert.Equal(new[] { "continuity", "energy" }, ((ChartXY)chart.SceneGraphChart).Variables.Select(v => v.Label));
                // The curve labels stay bare, while the legend appends the data's unit: "energy"
                // becomes "energy [J]" and "continuity" stays unchanged.
                Assert.Equal(new[] { "continuity", "energy [J]" }, ((Legend)chart.SceneGraphChartLegend).Entries.Select(e => e.Label));
            }
        }

        [Fact]
        public void GetChartVariablesListsTheChartsVariables()
        {
            using (var session = WithChart("continuity", "energy"))
            {
                var variables = (DataReferenceSet)session.Run("GetChartVariables", "ConvergenceChart=Solution/Residual")["Variables"];
                Assert.Equal(new[] { "continuity", "energy" }, variables.Select(v => v.Name));
            }
        }

        [Fact]
        public void GetChartVariableFindsByDisplayTextAndGivesNullForAnUnknownName()
        {
            using (var session = WithChart("continuity"))
            {
                Assert.Equal("continuity", ((DataReference)session.Run("GetChartVariable", "ConvergenceChart=Solution/Residual", "Name=continuity")["Variable"]).Name);
                // An unknown name returns a null Variable rather than failing.
                Assert.Null(session.Run("GetChartVariable", "ConvergenceChart=Solution/Residual", "Name=energy")["Variable"]);
            }
        }

        [Fact]
        public void UpdateMonitorChartWithoutResidualsOrWithAnUnknownNameLeavesTheCurvesEmpty()
        {
            using (var session = WithChart("continuity"))
            {
                // Updating without any residual data, and then with a chart name that doesn't
                // exist, must both complete without error.
                session.Run("UpdateMonitorChart", "Container=Solution", "ChartName=Residual");
                session.Run("UpdateMonitorChart", "Container=Solution", "ChartName=NoSuchChart");
                var chart = Chart(session, "Residual");
                var curve = ((ChartXY)chart.SceneGraphChart).Variables.Single();
                Assert.Empty(curve.YData.Data);
                // Even with no points, the calculated left-axis minimum must still come back as a
                // double.
                var range = SceneGraphChartGenerator.Instance.GetCalculatedAxisRange(session.Context, chart.GetDataReference(), "AxisLeft", "RangeMinimum");
                Assert.IsType<double>(range);
            }
        }

        [Fact]
        public void ReopenedChartHasTheVariablesNameOnItsYData()
        {
            using (var first = WithChart("continuity"))
            {
                ProjectStorage.Save(first.Context, first.Addin);
                using (var second = new Session(first.Folder))
                {
                    // The second session opens the project file found in the first session's
                    // folder, so the chart is rebuilt from storage.
                    ProjectStorage.Open(ProjectStorage.FindProjectFile(second.Folder), second.LoadContext, second.Addin);
                    var curve = ((ChartXY)Chart(second, "Residual").SceneGraphChart).Variables.Single();
                    // After reloading, the X data is labelled with the chart name plus "_XData"
                    // and the Y data with the variable name.
                    Assert.Equal(new[] { "Residual_XData", "continuity" }, new[] { curve.XData.Label, curve.YData.Label });
                }
            }
        }

        [Fact]
        public void DeleteChartVariableRemovesTheCurveAndTheVariable()
        {
            using (var session = WithChart("continuity", "energy"))
            {
                // The variable is addressed under its container path, Solution/continuity, not
                // under the chart.
                session.Run("DeleteChartVariable", "ChartVariable=Solution/continuity");
                var chart = Chart(session, "Residual");
                Assert.Equal(new[] { "energy" }, chart.Variables.Select(v => v.Name));
                Assert.Equal(new[] { "energy" }, ((ChartXY)chart.SceneGraphChart).Variables.Select(v => v.Label));
                Assert.Equal(new[] { "energy" }, VariableEntities(session));
            }
        }

        [Fact]
        public void DeleteMonitorChartRemovesTheChartAndItsVariables()
        {
            using (var session = WithChart("continuity"))
            {
                session.Run("DeleteMonitorChart", "Chart=Solution/Residual");
                Assert.Null(Chart(session, "Residual"));
                // Deleting the chart also removes its variable entities from the container.
                Assert.Empty(VariableEntities(session));
            }
        }
    }
}
