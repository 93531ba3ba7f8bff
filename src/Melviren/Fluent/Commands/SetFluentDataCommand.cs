/*
 * Stores a data file path on the Fluent setup object of the given Setup container; unlike
 * SetFluentCase, it sends no update signal.
 */
using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.ProgressMonitoring;
using Melviren.Core.DataSpecs;
using Melviren.Fluent.Data;

namespace Melviren.Fluent.Commands
{
    [Command("SetFluentData")]
    public class SetFluentDataCommand : ICommand
    {
        [Parameter]
        public DataContainerReference SetupContainer;

        [Parameter(SpecType = typeof(FilePathSpec))]
        public string FilePath;

        public void Execute(CommandContext context)
        {
            // The result is used with no Solution-container fallback, so SetupContainer must
            // resolve to a Fluent setup.
            SetupData fluentSetup = Utilities.GetFluentSetupObject(SetupContainer, context);
            fluentSetup.SetDataFile(context, FilePath);
        }
    }
}
