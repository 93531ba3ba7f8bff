using Melviren.Core;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Locale;
using Melviren.Core.ProductSpecifics;
using Melviren.Core.ProgressMonitoring;

using Melviren.Fluent.Data;
using Melviren.Fluent.External;

namespace Melviren.Fluent.Commands
{ 
    /// <summary>
    /// Launch Fluent. Disable Stop/Interrupt in ProgressMonitor before calling it.
    /// Befor calling this, create a child progress monitor and switching off its canCancel/canInterrupt options
    /// Then call childProgressMonitor.BeginTask before calling this command.
    /// Don't forget to also pass the child progress monitor as argument.
    /// </summary>
    [Command("LaunchFluent", Namespace = "Fluent")]
	public class LaunchFluentCommand: ICommand
	{
		/// <summary>
		/// Command argument giving the FluentContainer
		/// </summary>
		[Parameter]
        public DataContainerReference Container;
		
		[Parameter]
		public bool BatchMode;

        [Parameter(IsOptional = true, Default = false)]
        public bool InternallyStarted;

        /// <summary>
        /// Call this method to execute the command.
        /// </summary>
        /// <param name="context">
        /// Command run-time context.
        /// </param>
        public void Execute(CommandContext context)
        {
            // Both lookups go inside the try so the progress monitor is disposed even when
            // resolving the container throws.
            SetupData setupObject ;
            SolutionData solutionObject;
            // The monitor is captured before the try so the finally block disposes the same
            // instance that was passed in; callers must not reuse it after this command returns.
            IProgressMonitor cp = context.ProgressMonitor;
            try
            {
                setupObject = Utilities.GetFluentSetupObject(Container, context);
                // A solution container has no setup of its own, so the setup is reached through
                // the solution.
                if (setupObject == null)
                {
                    solutionObject = Utilities.GetFluentSolutionObject(Container, context);
                    setupObject = solutionObject.GetSetupObject(context);
                }
                context.ProgressMonitor.TaskStatus = Message.Format("Starting FLUENT");
                // Launching is delegated to the setup object with the original container, so a
                // solution container is passed on unchanged.
                setupObject.LaunchFluent(context, BatchMode, Container, InternallyStarted);
            }
            finally
            {
                if (cp != null)
                    cp.Dispose();
            }
        }        
	}
}
