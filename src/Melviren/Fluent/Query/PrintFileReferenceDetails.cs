/*
 * Writes to the console the name and Location property of each file attached to a container. It
 * then writes the same details for each file that the container's solution points to. These are
 * the initial-condition file, the restart data, and the case and data files of each solution
 * point. Each Location comes from a separate property query per file.
 */
using System;
using System.Collections.Generic;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Util;

using Melviren.Fluent.Data;
using Melviren.Fluent.External;
using Melviren.Fluent.Common;
using Melviren.Core.Commands.Standard;

using Melviren.Core.FileManagement.Queries;

namespace Melviren.Fluent.Query
{
    [Query("PrintFileReferences")]
    public class PrintFileReferenceDetails : IQuery
    {
        [Parameter]
        public DataContainerReference Container;

        public void Execute(QueryContext context)
        {
            // The setup object supplies the solution whose file references are listed in the
            // second half.
            var setup = Utilities.GetFluentSetupObject(Container, context);

            DataReferenceSet files = GetFilesForContainerQuery.InvokeAndWait(context, Container);
            foreach (DataReference row in files)
            {
                Console.WriteLine(" Setup File R{0} name : {1}", row.Name, GetEntityPropertyQuery.InvokeAndWait(context, row, "Location"));
            }

            // Collects only the non-null references, in the order they are printed.
            List<DataReference> files2 = new List<DataReference>();

            var solution = setup.GetSolutionObject(context);

            if (solution.InitialConditionFileReference != null)
            {
                files2.Add(solution.InitialConditionFileReference);
            }
            if (solution.RestartDataReference != null)
            {
                files2.Add(solution.RestartDataReference);
            }

            // A solution point may have a case file, a data file, both or neither; only the ones
            // present are added.
            foreach (var sol in solution.solutionList.SolutionPoints.Values)
            {
                if (sol.CaseFile != null)
                {
                    files2.Add(sol.CaseFile);
                }
                if (sol.DataFile != null)
                {
                    files2.Add(sol.DataFile);
                }
            }

            foreach (var row2 in files2)
            {
                Console.WriteLine(" Sooblution File R{0} name : {1}", row2.Name, GetEntityPropertyQuery.InvokeAndWait(context, row2, "Location"));
            }
        }
    }
}
