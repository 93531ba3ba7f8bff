/*
 * Builds a new Fluent solution container with its solution data, run settings, case and results
 * provider, then adds it to the project under the given name. The container's reference is handed
 * back through CreatedContainer.
 */
using Melviren.Core.Commands;
using Melviren.Core.DataSpecs;

using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.Util;
using Melviren.Core.DataModel;

using Melviren.Fluent.Data;

namespace Melviren.Fluent.Commands
{
    [Command("CreateSolutionContainer")]
    public class CreateFluentSolutionContainer : ICommand
    {
        [Parameter]
        public string Name;


        [Parameter(IsReturnValue = true), Optional]
        public Output<DataContainerReference> CreatedContainer;

        public void Execute(CommandContext context)
        {

            DataObjectContainer container = new DataObjectContainer("Melviren.Fluent.Addin:SolutionContainer");

            SolutionData solutionData = new SolutionData("SolutionData", container);
            RunSettings runSettings = new RunSettings("RunSettings", container);
            runSettings.UseUpstreamLauncherSettings = true;

            FluentCase fluentCase = new FluentCase("FluentCase", container);

            FluentResultsProvider resultsData = new FluentResultsProvider("SolutionData", container);



            // The container is added only after all its data objects exist. It is keyed by
            // Addin.containerKey, the same key other Fluent commands use to look it up.
            DataContainerReference dcRef = context.Project.AddContainer(container, Name, Addin.containerKey);

            // CreatedContainer is optional and may be null here.
            Output.SetIfNotNull(CreatedContainer, dcRef);

        }
    }
}
