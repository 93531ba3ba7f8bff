using Melviren.Core.Locale;
using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataModel;
using Melviren.Fluent.Data;

namespace Melviren.Fluent.Query
{
    [DataContainerMethod("Melviren.Fluent.Addin:SolutionContainer", "GetInfo")]
    [Query("GetSolutionInfo")]
    public class GetSolutionInfoQuery
    {
        [Parameter]
        public DataContainerReference Container;

        [Parameter(IsOptional=true,IsReturnValue=true)]
        public Output<SolutionInfoData> SolutionInfo;

        public void Execute(QueryContext context)
        {
            SolutionData solution = Utilities.GetFluentSolutionObject(this.Container, context);
            SolutionInfoData info = null;
            // The solution details are copied under the read lock so the returned snapshot,
            // including the final mesh details, is taken from one consistent container state.
            using (context.ContainerReadLock(this.Container))
            {
                info = new SolutionInfoData(solution.SolutionInfo);
            }
            // The output is optional; without it the query only builds the snapshot and returns
            // nothing.
            if (this.SolutionInfo != null)
            {
                this.SolutionInfo.Set(info);
            }
        }

        /// <summary>
        /// <pi>
        /// <p>
        /// Returns an object SolutionInfoData containing
        /// solution details , e.g. Residuals, CurrentIteration
        /// It also contains a SetupInfoData object for Mesh details
        /// of final mesh (after solution update)
        /// </p>
        /// </pi>
        /// <param name="Container">Solution Container whose status is needed</param>
        /// <param name="SolutionInfo">Output is a dictionary of quantities like CurrentIteration, Residuals etc.</param>
        /// </summary>
        public static string _GetDocumentation_(string paramName)
        {
            // An empty name returns the query summary; the two named cases return the parameter
            // texts.
            if (paramName.Length == 0) return @"<summary>
 Returns an object SolutionInfoData containing
 solution details , e.g. Residuals, CurrentIteration
 It also contains a SetupInfoData object for Mesh details
 of final mesh (after solution update)
 </summary>";
            else if (paramName =="Container") return "Solution Container whose status is needed";
            else if (paramName == "SolutionInfo") return "Output is a dictionary of quantities like CurrentIteration, Residuals etc.";
            // Unknown parameter names yield null.
            return null;
        }

    }
}
