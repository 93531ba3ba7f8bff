using System.Linq;

using Melviren.Core.Commands;
using Melviren.Core.DataSpecs;

using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.Util;

using Melviren.Fluent.Data;
using Melviren.Fluent.Query;

namespace Melviren.Fluent.Commands
{
    /// <summary>
    /// Delete All Fluent Parameter in the container
    /// </summary>
    [Command("DeleteAllParameters")]
    public class DeleteAllParametersCommand : ICommand
    {
        /// <summary>
        /// Container reference from which parameters are to be deleted
        /// </summary>
        [Parameter]
        public DataContainerReference Container;

        public void Execute(CommandContext context)
        {
            // The query result is keyed by parameter; each key is what the delete command takes.
            var dataRefs = GetParametersQuery.InvokeAndWait(context, Container);

            // An empty container gives no keys, so nothing is deleted.
            foreach (var key in dataRefs.Keys)
            {
                // Each delete runs to completion before the next starts.
                DeleteParameterInvoker.InvokeAndWait(context, key, Container);
            }
        }
    }
}
