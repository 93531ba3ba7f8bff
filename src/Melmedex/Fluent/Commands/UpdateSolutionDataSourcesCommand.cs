/*
 * Connects a Fluent solution container to its upstream setup data after its sources change. While
 * holding a read lock on the target container, it reads the "FluentSetup" entry of the source
 * dictionary and collects the SetupData references from the first listed source only. After the
 * locks are released, it acts only if exactly one reference was found. It then fetches the
 * container's SolutionData, links it to that setup, and updates initial-condition links from the
 * same dictionary.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Fluent.Data;
using Melmedex.ProjectSchematic;
using System.Collections.Generic;

namespace Melmedex.Fluent.Commands
{
    [Command("UpdateSolutionDataSources")]
    [CommandDocumentation(@"
 This is the callback function called when the upstream dependencies change
 for Fluent Solution  Cell.
 Currently it also sets up connection between Setup/Solution cells
 ")]
    public class UpdateSolutionDataSourcesCommand : ICommand
    {
        #region Properties

        [Parameter] 
        public DataContainerReference Container { get; set; }

        [Parameter]
        public SourceContainerDictionary SourceContainers { get; set; }


        #endregion

        #region Public Methods

        public void Execute(IFullContext context)
        {
            List<DataReference> setupContainers = new List<DataReference>();
            using (context.ContainerReadLock(Container))
            {
                // Without a "FluentSetup" key the list stays empty, so nothing below is connected.
                if (SourceContainers.ContainsKey("FluentSetup"))
                {
                    foreach (DataContainerReference desingPointContainer in SourceContainers["FluentSetup"])
                    {
                        using (context.ContainerReadLock(desingPointContainer))
                        {
                            setupContainers.AddRange(context.Project.GetDataReferencesByType(desingPointContainer, "SetupData"));
                            break; // only one setup container is expected per DP
                        }
                    }
                }
            }

            // Zero references, or several (for example two SetupData items in the first source),
            // skip every connection step.
            if (setupContainers.Count == 1)
            {
                SolutionData solutionData = Utilities.GetFluentSolutionObject(Container, context);
                solutionData.SetSetupConnection(context, setupContainers[0]);
                
                // Runs after the setup link and receives the whole source dictionary, not only the
                // setup entry.
                solutionData.UpdateInitialConditionUpstreamConnection(context, SourceContainers);
            }
        }

        #endregion
    }
}
