/*
 * Answers the IsRestartAvailable query for a solution container by always setting its output to
 * true.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Query
{
    [Query("IsRestartAvailable", Namespace = "Fluent", Exposure = Melmedex.Core.DataSpecs.ExposureLevel.Internal)]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "IsRestartAvailable")]
    public partial class IsRestartAvailable : IQuery
    {
        [Parameter]
        public DataContainerReference Container;

        [Parameter]
        public Output<bool> RestartAvailable;

        /// <summary>
        /// Command entry point.
        /// </summary>
        public void Execute(IQueryContext context)
        {
            // The value is fixed and does not depend on the container or the query context, so
            // every call reports true.
            RestartAvailable.Set(true);
        }
    }
}
