/*
 * Sorts the sources of a container into three counts and reports whether its first cell is shared.
 * A source that is the container itself counts as internally provided. Any other source counts as
 * an upstream cell when it has the same system ID as the container, and as an incoming connection
 * otherwise. The three counts are set before the cell lookup, which then fills the shared-cell
 * flag.
 */
using System.Collections.Generic;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.ProjectSchematic.Queries;
using Melviren.Core.Util;

using Melviren.Fluent.Data;
using Melviren.Fluent.External;
using Melviren.Fluent.Common;

namespace Melviren.Fluent.Query
{
    /// <summary>
    /// Counts the sources of a container by where they come from and reports
    /// whether the container's first cell is shared.
    /// </summary>
    [Query("GetContainerInfo")]
    public class GetContainerInfo : IQuery
    {
        [Parameter]
        public DataContainerReference Container;

        [Parameter]
        public Output<int> UpstreamCellCount;

        [Parameter]
        public Output<int> IncomingConnectionCount;

        [Parameter]
        public Output<int> InternallyProvidedCount;

        [Parameter]
        public Output<bool> IsSharedCell;

        public void Execute(QueryContext context)
        {
            int upstreamCellCount = 0;
            int incomingConnectionCount = 0;
            int internalCount = 0;

            // Looked up once so that each source's system ID can be compared with it inside the
            // loop.
            string thisContainerSystemID = GetSystemIDForContainer.InvokeAndWait(context, Container);

            // Each entry maps a string key to a list of containers, and every container in every
            // list is counted, so a container listed under two keys counts twice.
            foreach (KeyValuePair<string, List<DataContainerReference>> sourceItem in GetSourcesForContainer.InvokeAndWait(context, Container))
            {
                
                foreach (DataContainerReference otherContainer in sourceItem.Value)
                {
                    if (otherContainer != Container)
                    {
                        // Example: sources [A in the same system, B in another system, Container]
                        // give upstream 1, incoming 1, internal 1.
                        if (GetSystemIDForContainer.InvokeAndWait(context, otherContainer) == thisContainerSystemID)
                        {
                            upstreamCellCount++;
                        }
                        else
                        {
                            incomingConnectionCount++;
                        }
                    }
                    else
                    {
                        internalCount++;
                    }
                }
            }

            IncomingConnectionCount.Set(incomingConnectionCount);
            UpstreamCellCount.Set(upstreamCellCount);
            InternallyProvidedCount.Set(internalCount);

            List<DataReference> Cells = GetCellsForContainer.InvokeAndWait(context, Container, false);

            // Only the first cell returned is checked, so the list must hold at least one cell.
            DataReference optimizedExecutable = Cells[0];
            IsSharedCell.Set(IsCellSharedQuery.InvokeAndWait(context, optimizedExecutable));
        }
    }
}
