using Melviren.Core.Commands;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Locale;
using Melviren.Fluent.Common;
using Melviren.Fluent.Data;
using Melviren.Fluent.DataObjects;

namespace Melviren.Fluent.Commands
{
    /// <summary>
    ///  Reset FLUENT Solution container and discard all data associated with it.
    ///  If FLUENT session is open, exit FLUENT without saving any data.
    /// </summary>
    /// <param name="Container">Reference to FLUENT Solution container</param>
    [Command("ResetSolution", Namespace="Fluent")]
    [DataContainerMethod("Melviren.Fluent.Addin:SolutionContainer", "Reset")]
    public class ResetSolutionCommand
    {
        [Parameter]
        public DataContainerReference Container ;

        public void Execute(CommandContext context)
        {
            SolutionData p = Utilities.GetFluentSolutionObject(Container, context);
            // A reference that resolves to no solution object makes the command do nothing, not
            // fail.
            if (null == p)
                return;
            p.ResetSolution(context);
            DataObjectContainer obj = context.Project.GetContainerObject(Container, Addin.containerKey);
            // The modified signal is raised under the container's write lock, after the reset has
            // already run outside it.
            using (context.ContainerWriteLock(Container))
            {
                context.Project.SignalModified(Container);
            }
        }
    }

}
