/*
 * Resolves the setup object from the required container reference, then calls SetUpdatedAppTitle
 * on its communicator with the optional system ID and name.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Query
{
    [Query]
    public class UpdateAppTitle : IQuery
    {
        [Parameter]
        public DataContainerReference SetupContainer
        {
            get;
            set;
        }

        [Parameter(IsOptional = true)]
        public string SystemID
        {
            get;
            set;
        }

        [Parameter(IsOptional = true)]
        public string SystemName
        {
            get;
            set;
        }

        public void Execute(IQueryContext context)
        {
            // This call sits outside the try, so a failure to resolve the setup object still
            // reaches the caller.
            var setupObject = Utilities.GetFluentSetupObject(this.SetupContainer, context);

            // Only cancellation and an unavailable Cortex are swallowed, so the query returns
            // normally in those cases.
            try
            {
                setupObject.GetCommunicator(context).SetUpdatedAppTitle(this.SystemID, this.SystemName);
            }
            catch (Melmedex.Fluent.Common.CommandCancelledException)
            {
            }
            catch (Melmedex.Fluent.Cortex.CortexNotAvailableException)
            {
            }
        }
    }
}
