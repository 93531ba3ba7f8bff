/*
 * Declares a query named CheckFluentBusy that resolves the container's Fluent setup data and
 * delegates the busy check to it, so any busy outcome comes from that single call.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Query
{
    [Query("CheckFluentBusy")]
    public class CheckFluentBusy : IQuery
    {
        [Parameter]
        public DataContainerReference Container { get; set; }
        /// <summary>
        /// This will throw Application busy exception
        /// </summary>
        public void Execute(IQueryContext context)
        {
            SetupData setupData = Utilities.GetFluentSetupObject(Container, context);
            setupData.CheckIfFluentBusy(context);
        }
    }
}
