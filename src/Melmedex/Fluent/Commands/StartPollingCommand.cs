/*
 * Exposes a development-level Fluent polling command by subclassing a solver-task polling command
 * and overriding two properties, which give it the add-in's container key and the container
 * reference set by the caller.
 */
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Commands;

using Melmedex.Addins.Infrastructure.Solving;
using Melmedex.Addins.Infrastructure.Solving.Commands;

namespace Melmedex.Fluent.Commands
{
    #region FluentStartPolling command
	
	/// <summary>
	/// Starts polling during solution monitoring
	/// </summary>
	[Command("FluentStartPolling", Namespace = "Fluent", Exposure = Melmedex.Core.DataSpecs.ExposureLevel.Development)]
    public partial class StartPollingCommand : SolverTaskStartPollingCommand
	{
        /// <summary>
        /// Backing field for Container, which the DataContainerReference override below also
        /// returns.
        /// </summary>
        private DataContainerReference container;

        #region Parameters

		/// <summary>
		/// Reference to the SolverTask object.
		/// </summary>
		[Parameter]
		public DataContainerReference Container { get { return container; } set { container = value; } }
		
        protected override ContainerKey ContainerKey
        {
            // The key is not a command parameter; it always comes from Addin.containerKey.
            get { return Addin.containerKey; }
        }
        protected override DataContainerReference DataContainerReference
        {
            get { return Container; }
        }
		
        #endregion
	}
	
	#endregion
	
}
