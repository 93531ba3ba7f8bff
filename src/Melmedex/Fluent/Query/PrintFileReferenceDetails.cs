/*
 * Prints to the console the location of each file held by a container, then the locations of the
 * files its solution references: initial condition and restart data, plus each solution point's
 * case and data files. Every location comes from a blocking query for the file's "Location"
 * property, cast to string. The solution is reached through the container's setup object.
 */
using System;
using System.Collections.Generic;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.FileManagement.Queries;
using System.IO;
using Melmedex.Core.Commands.Standard;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Query
{
    [Query("PrintFileReferences")]
    public class PrintFileReferenceDetails : IQuery
    {
        [Parameter]
        public DataContainerReference Container { get; set; }
        public void Execute(IQueryContext context)
        {
            SetupData setupObject = Utilities.GetFluentSetupObject(Container, context);
            // Container files are listed first, before the solution's references are gathered.
            DataReferenceSet containerFiles = GetFilesForContainerQuery.InvokeAndWait(context, Container);

            foreach(var file in containerFiles)
            {
                Console.WriteLine(" Setup File R{0} name : {1}", file.Name, (string)GetEntityPropertyQuery.InvokeAndWait(context, file, "Location"));
            }


            // Only non-null references are collected, in order: initial condition, restart, then
            // each point's case file before its data file.
            List<DataReference> allSolutionFileRefrential = new List<DataReference>();
            SolutionData solutionObject = setupObject.GetSolutionObject(context);

            if(solutionObject.InitialConditionFileReference != null)
            {
                allSolutionFileRefrential.Add(solutionObject.InitialConditionFileReference);
            }

            if(solutionObject.RestartDataReference != null)
            {
                allSolutionFileRefrential.Add(solutionObject.RestartDataReference);
            }

            // A point with neither file adds nothing.
            foreach(var solutionCalUnit in solutionObject.solutionList.SolutionPoints.Values)
            {
                if(solutionCalUnit.CaseFile != null)
                {
                    allSolutionFileRefrential.Add(solutionCalUnit.CaseFile);
                }
                if (solutionCalUnit.DataFile != null)
                {
                    allSolutionFileRefrential.Add(solutionCalUnit.DataFile);
                }
            }

            foreach(var solDataRef in allSolutionFileRefrential)
            {
                Console.WriteLine(" Sooblution File R{0} name : {1}", solDataRef.Name, (string)GetEntityPropertyQuery.InvokeAndWait(context, solDataRef, "Location"));
            }
        }
    }
}
