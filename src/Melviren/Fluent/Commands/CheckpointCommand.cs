/*
 * Two commands each resolve a FLUENT solution object from a container reference through
 * Utilities.GetFluentSolutionObject and hand the work to it. Checkpoint calls CheckpointFluent,
 * and CleanSolution calls CleanSolution. Neither command keeps state beyond its container
 * parameter.
 */
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.NativeWrappers;
using Melviren.Fluent.Data;
using Melviren.Fluent.External;


namespace Melviren.Fluent.Commands
{
    /// <summary>
    ///  Close FLUENT session
    /// </summary>
    [Command("Checkpoint")]
    public class CheckpointCommand : ICommand
    {
        /// <summary>
        /// Command argument giving the FluentContainer
        /// </summary>
        [Parameter]
        public DataContainerReference SolutionContainer;

        /// <param name="context"> command context instance</param>
        public void Execute(CommandContext context)
        {
            var sd=Utilities.GetFluentSolutionObject(SolutionContainer, context);
            sd.CheckpointFluent(context);
        }
    }


     /// <summary>
     /// Registered under the Fluent namespace, while Checkpoint names no namespace.
     /// </summary>
     [Command("CleanSolution", Namespace = "Fluent")]
    public class CleanSolutionCommand : ICommand
    {
        [Parameter]
        public DataContainerReference Container;

        public void Execute(CommandContext context)
        {
            var sd = Utilities.GetFluentSolutionObject(Container,context);
            sd.CleanSolution(context);
        }
    }


}
