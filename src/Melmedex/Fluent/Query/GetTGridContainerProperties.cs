/*
 * Extends the base container-property query's reference list for a TGrid container. After the base
 * class adds its references, it appends at most one "TGridData" reference and then every
 * "TGridCADImportOptions" reference. Each lookup takes its own container read lock, so drList ends
 * up ordered as base entries, then TGridData, then the import options.
 */
using System.Collections.Generic;
using System.ComponentModel;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.ProjectSchematic;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Data;

namespace Melmedex.Fluent.Query
{
    [Query("GetTGridContainerProperties")]
    public class GetTGridContainerProperties : GetContainerPropertiesQuery
    {
        protected override void AddReferencesToList(IQueryContext context, List<Core.DataModel.DataReference> drList)
        {
            // Calling the base first keeps its entries ahead of the TGrid-specific ones in drList.
            base.AddReferencesToList(context, drList);

            IEnumerable<DataReference> dataReferences = null;
            using (context.ContainerReadLock(this.Container))
            {
                dataReferences = context.Project
                    .GetDataReferencesByType(this.Container, "TGridData");
            }
            foreach (DataReference dataReference in dataReferences)
            {
                drList.Add(dataReference);
                break; // only 1 item allowed for this parms list
            }

            {
                IEnumerable<DataReference> dataReferences1 = null;
                using (context.ContainerReadLock(this.Container))
                {
                    dataReferences1 = context.Project
                        .GetDataReferencesByType(this.Container, "TGridCADImportOptions");
                }
                // Unlike TGridData, every import-options reference found is added, so this may add
                // zero or several entries.
                foreach (DataReference dataReference in dataReferences1)
                {
                    drList.Add(dataReference);
                }
            }
        }
    }
}
