/*
 * Resolves the Fluent solution named by the Container parameter and has it handle its progress
 * files; this is the cleanup step journaled under CleanupAfterUpdateWithCoupling.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.External;

namespace Melmedex.Fluent.Commands
{
    [CommandAttribute("CleanupAfterUpdateWithCoupling", Namespace = "Fluent")]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "CleanupAfterUpdateWithCoupling")]
    public class CleanupAfterUpdateWithCouplingCommand : ICommand
    {
        [Parameter]
        public DataContainerReference Container
        {
            get;
            set;
        }

        public void Execute(IFullContext context)
        {
            Melmedex.Fluent.Data.SolutionData solutionObject = Utilities.GetFluentSolutionObject(Container, context);

            // A reference that resolves to no solution makes the command a silent no-op instead of
            // failing.
            if (solutionObject == null)
            {
                return;
            }

            solutionObject.HandleProgressFiles(context, true, false);
        }
    }
}
