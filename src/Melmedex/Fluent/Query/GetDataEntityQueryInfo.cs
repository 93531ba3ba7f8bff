/*
 * Maps a data entity to a query command plus the arguments that query needs to locate that entity
 * again. Execute switches on the entity's type string and hands off to one helper per type. Each
 * helper sets the shared query reference through a ref parameter and fills the shared argument
 * dictionary. Execute then publishes both through the output parameters. Container-level settings
 * are keyed by the container alone, while chart objects are keyed by their owning chart and a
 * name.
 */
using System;
using System.Data.SqlTypes;
using Melmedex.Core;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Fluent.Commands;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Query
{
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "GetDataEntityQueryInfo")]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SetupContainer", "GetDataEntityQueryInfo")]
    [Query("GetDataEntityQueryInfo")]
    public class GetDataEntityQueryInfo : IQuery
    {
        [Parameter]
        public DataContainerReference Container { get; set; }
        [Parameter]
        public DataReference Entity { get; set; }

        [Parameter]
        public Output<CommandReference> Query { get; set; }
        [Parameter]
        public Output<ArgumentDictionary> QueryArguments { get; set; }

        /// <summary>
        /// Builds a fresh argument dictionary on every call, so arguments from earlier executions
        /// never carry over.
        /// </summary>
        public void Execute(IQueryContext context)
        {
            CommandReference query = null;
            ArgumentDictionary args = new ArgumentDictionary();

            // An entity type not listed here matches no case, so the query output is set to null
            // and the arguments output to an empty dictionary.
            switch(Entity.Type)
            {
                case "FluentLauncherSettings":
                    GetFluentLauncherSettings(context, ref query, args);
                    break;

                case "FluentSolutionProperties":
                    GetFluentSolutionProperties(context, ref query, args);
                    break;

                case "ComponentSettingsForRsmDpUpdate":
                    GetComponentSettingsForRsmDpUpdate(context, ref query, args);
                    break;
                    
                // Both entity types resolve to the same solution settings query with the same
                // arguments.
                case "ComponentSolveSettingsForAddin":
                case "HiddenPollingComponentSolveSettings":
                    GetComponentSolveSettings(context, ref query, args);
                    break;

                case "ExpertProperties":
                    GetExpertProperties(context, ref query, args);
                    break;

                case "ConvergenceChart":
                    GetConvergenceChart(context, ref query, args);
                    break;

                case "ChartVariable":
                    GetChartVariable(context, ref query, args);
                    break;

                case "AxisContinuous":
                    GetAxisContinuous(context, ref query, args);
                    break;

            }

            Query.Set(query);
            QueryArguments.Set(args);
        }

        /// <summary>
        /// This helper, like the other container-settings helpers, identifies its target by the
        /// Container parameter alone and does not read the entity.
        /// </summary>
        private void GetFluentLauncherSettings(IQueryContext context, ref CommandReference query, ArgumentDictionary args)
        {
            query = new CommandReference(typeof(GetFluentLauncherSettingsQuery));
            args.Add("Container", Container);
        }

        private void GetFluentSolutionProperties(IQueryContext context, ref CommandReference query, ArgumentDictionary args)
        {
            query = new CommandReference(typeof(GetFluentSolutionPropertiesQuery));
            args.Add("Container", Container);
        }

        private void GetComponentSolveSettings(IQueryContext context, ref CommandReference query, ArgumentDictionary args)
        {
            query = new CommandReference(typeof(GetSolutionSettingsQuery));
            args.Add("Container", Container);
        }

        private void GetExpertProperties(IQueryContext context, ref CommandReference query, ArgumentDictionary args)
        {
            query = new CommandReference(typeof(GetExpertPropertiesQuery));
            args.Add("Container", Container);
        }

        private void GetComponentSettingsForRsmDpUpdate(IQueryContext context, ref CommandReference query, ArgumentDictionary args)
        {
            query = new CommandReference(typeof(GetComponentSettingsForRsmDpUpdateQuery));
            args.Add("Container", Container);
        }

        private void GetChartVariable(IQueryContext context, ref CommandReference query, ArgumentDictionary args)
        {
            // The container read lock covers binding the variable and reading its parent chart and
            // display text, and is released once the arguments are built.
            using (context.ContainerReadLock(Entity.Container))
            {
                // A chart variable is identified by a reference to its containing chart plus its
                // display text, not by the container.
                ChartVariableEntity chartVariable = context.Project.TryBind<ChartVariableEntity>(Entity);
                ConvergenceChartEntity convergenceChart = chartVariable.ContainingChartEntity;
                query = new CommandReference(typeof(GetChartVariable));
                args.Add("ConvergenceChart", convergenceChart.GetDataReference());
                args.Add("Name", chartVariable.DisplayText);
            }
        }

        private void GetConvergenceChart(IQueryContext context, ref CommandReference query, ArgumentDictionary args)
        {
            query = new CommandReference(typeof(GetConvergenceChart));
            // A convergence chart is identified by the container plus the chart's display text.
            ConvergenceChartEntity convergenceChart = context.Project.TryBind<ConvergenceChartEntity>(Entity);
            args.Add("Container", Container);
            args.Add("Name", convergenceChart.DisplayText);
        }

        private void GetAxisContinuous(IQueryContext context, ref CommandReference query, ArgumentDictionary args)
        {
            ConvergenceChartEntity convChart = null;
            // The axis is named by its role on the owning chart: it is compared with AxisX first,
            // then AxisY, and if neither matches the name stays an empty string.
            convChart = Utilities.GetChartFromAxis(context, Entity);
            string entityName = string.Empty;
            if(convChart.AxisX == Entity)
            {
                entityName = "AxisX";
            }
            else if(convChart.AxisY == Entity)
            {
                entityName = "AxisY";
            }
            // For example, an axis that equals the chart's AxisY yields arguments of the chart's
            // data reference and the name "AxisY".
            query = new CommandReference(typeof(GetAxisContinous));
            args.Add("ConvergenceChart", convChart.GetDataReference());
            args.Add("Name", entityName);
        }
    }
}
