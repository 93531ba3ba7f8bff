namespace Melmedex.Fluent.Commands
{
    using Melmedex.Core.Commands;
    using Melmedex.Core.DataModel.ProjectSystem;
    using Melmedex.Core.Locale;
    using Melmedex.Fluent.Data;
    /// <summary>
    /// <summary>
    ///  Start iterating in already open Fluent Application.
    ///  Befor calling this, create a child progress monitor and turn on its canCancel/canInterrupt options
    ///  Then call childProgressMonitor.BeginTask before calling this command.
    ///  Don't forget to also pass the child progress monitor as argument.
    ///
    ///  </summary>
    /// </summary>
    [Command("StartSolutionUpdate", Namespace = "Fluent")]
    public partial class StartSolutionUpdateCommand : ICommand
    {
        /// <summary>
        /// Solution Container
        /// </summary>
        [Parameter]
        public DataContainerReference Container { get; set; }
        /// <summary>
        /// If true, resume solution from current state.
        /// </summary>
        [Parameter]
        public bool Resume { get; set; }

        /// <summary>
        /// Expects an already open solver session, whose communicator comes from the setup behind
        /// this solution.
        /// </summary>
        public void Execute(IFullContext context)
        {
            SolutionData solutionData = Utilities.GetFluentSolutionObject(Container, context);
            // Details and status both show the same "Solving..." text while the run updates.
            context.ProgressMonitor.TaskDetails = Melmedex.Core.Locale.Message.Format("Solving...");
            context.ProgressMonitor.TaskStatus = Melmedex.Core.Locale.Message.Format("Solving...");

            var setupData = solutionData.GetSetupObject(context);
            var communicator = setupData.GetCommunicator(context);
            // Resume true continues from the current state; false starts solving.
            communicator.UpdateSolution(Resume);
        }
    }
}
