using Melviren.Core;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Locale;
using Melviren.Core.ProductSpecifics;

using Melviren.Fluent.Data;
using Melviren.Fluent.External;

namespace Melviren.Fluent.Commands
{
    /// <summary>
    /// Start iterating in already open Fluent Application.
    /// Befor calling this, create a child progress monitor and turn on its canCancel/canInterrupt options
    /// Then call childProgressMonitor.BeginTask before calling this command.
    /// Don't forget to also pass the child progress monitor as argument.
    /// 
    /// </summary>
    [Command("StartSolutionUpdate", Namespace = "Fluent")]
    public class StartSolutionUpdateCommand : ICommand
    {

        /// <summary>
        /// Solution Container
        /// </summary>
        [Parameter]
        public DataContainerReference Container;

        /// <summary>
        /// If true, resume solution from current state.
        /// </summary>
        [Parameter]
        public bool Resume;
        /// <summary>
        /// Call this method to execute the command.
        /// </summary>
        /// <param name="context">
        /// Command run-time context.
        /// </param>
        public void Execute(CommandContext context)
        {
            // Only a solution container is accepted here; unlike the launch command there is no
            // setup fallback.
            SolutionData solutionObject = Utilities.GetFluentSolutionObject(Container, context);
            context.ProgressMonitor.TaskDetails = Message.Format("Solving...");
            context.ProgressMonitor.TaskStatus = Message.Format("Solving...");
            // The solver must already be running, since the communicator comes from the existing
            // setup; Resume decides whether solving continues from the current state.
            solutionObject.GetSetupObject(context).GetCommunicator(context).UpdateSolution(Resume);			
        }
    }
}
