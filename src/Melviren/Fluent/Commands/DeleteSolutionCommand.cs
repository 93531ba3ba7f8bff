using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;

namespace Melviren.Fluent.Commands
{
    /// <summary>
    ///  Command to do cleanup on Solution cell deletion
    /// </summary>
    [CommandAttribute("DeleteSolution")]
    public class DeleteSolutionCommand : ICommand
    {

        /// <summary>
        /// The attribute sits above the doc comment; both apply to the Container field.
        /// </summary>
        [ParameterAttribute()]
        /// <summary>
        /// Solution Container Reference
        /// </summary>
        public DataContainerReference Container;

        /// <summary>
        /// do clean up during solution cell deletion
        /// </summary>
        /// <param name="context"></param>
        public void Execute(CommandContext context)
        {
            // A null result means there is no solution object for this container, and the command
            // does nothing.
            Data.SolutionData solutionData = Utilities.GetFluentSolutionObject(Container, context);
            // The initial-condition upstream connection is released before the solution is reset.
            if (solutionData != null)
            {
                //Reset Upstream Data Connections
                solutionData.ReleaseInitialConditionUpstreamDataConnection(context);

                //Reset Solution
                solutionData.ResetSolution(context);
            }
          
        }
    }
}
