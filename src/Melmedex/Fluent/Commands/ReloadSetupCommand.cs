using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Commands
{
    /// <summary>
    /// Reload Setup in FLUENT. Mainly used from an open session, when user only needs to modify Mesh Operations
    ///  But could be used at other places also. Reuses the current FLUENT session if available.
    /// </summary>
    [CommandAttribute("ReloadSetup", Exposure = ExposureLevel.API)]
    public partial class ReloadSetupCommand : ICommand
    {
        /// <summary>
        /// Setup Container Reference
        /// </summary>
        [ParameterAttribute]
        public DataContainerReference Container { get; set; }

        /// <summary>
        /// Reuses the current FLUENT session if one exists, then loads the case and data files.
        /// </summary>
        public void Execute(IFullContext context)
        {
            SetupData setupData = Utilities.GetFluentSetupObject(Container, context);
            // The finally block runs even when launching or loading throws, so a session that is
            // open is never left locked.
            try
            {
                // Open a new FLUENT session with new mesh
                setupData.LaunchFluent(context, false, Container, false, false, false, false, false, false);
                // Load case/dat
                setupData.LoadFiles(context);
                // Post load steps
                setupData.PostLoadFiles(context);
            }
            finally
            {
                // Release lock on the FLUENT session
                if (setupData.IsEditorOpen(context))
                {
                    // The check comes first because when no editor is open there is no session to
                    // unlock.
                    setupData.GetCommunicator(context).UnlockApplication();
                }
            }
        }
    }
}
