/*
 * Stores a case file path on the Fluent setup object of the given Setup container and, when
 * IsUpToDate is set, signals that container as updated.
 */
using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.ProgressMonitoring;
using Melviren.Core.DataSpecs;
using Melviren.Fluent.Data;

namespace Melviren.Fluent.Commands
{
    [Command("SetFluentCase")]
    public class SetFluentCaseCommand : ICommand
    {
        [Parameter]
        public DataContainerReference SetupContainer;

        [Parameter(SpecType = typeof(FilePathSpec))]
        public string FilePath;

        [Parameter]
        public bool IsUpToDate;

        public void Execute(CommandContext context)
        {
            SetupData fluentSetup = Utilities.GetFluentSetupObject(SetupContainer, context);
            fluentSetup.SetCaseFile(context, FilePath);
            // With IsUpToDate false only the path is stored; the container object is looked up by
            // Addin.containerKey and signalled only in this branch.
            if(IsUpToDate)
            {
                ((DataObjectContainer)(object)context.Project.GetContainerObject(SetupContainer, Addin.containerKey)).SignalUpdated();
            }
        }
    }
}
