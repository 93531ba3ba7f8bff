/*
 * Binds the referenced convergence chart through the query context's project and hands one of its
 * two axes back through the AxisContinuos output.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Query
{
    /// <summary>
    /// Gets an axis ("AxisX" or "AxisY") of a convergence chart.
    /// </summary>
    [Query("GetAxisContinous", Exposure = Melmedex.Core.DataSpecs.ExposureLevel.Internal)]
    public class GetAxisContinous : IQuery
    {
        [Parameter]
        public DataReference ConvergenceChart { get; set; }

        [Parameter]
        public string Name { get; set; }

        [Parameter(IsReturnValue = true)]
        public Output<DataReference> AxisContinuos { get; set; }

        public void Execute(IQueryContext context)
        {
            ConvergenceChartEntity chart = context.Project.Bind<ConvergenceChartEntity>(ConvergenceChart);
            // Any Name other than exactly "AxisX" selects AxisY, including null and a lower-case
            // "axisx".
            Output.SetIfNotNull(AxisContinuos, Name == "AxisX" ? chart.AxisX : chart.AxisY);
        }
    }
}
