using Melviren.Core.Commands;
using Melviren.Core.Configuration2;
using Melviren.Core.Content.Configuration;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataSpecs;
using Melviren.Core.Exceptions;
using Melviren.Core.IO;
using Melviren.Core.Locale;
using Melviren.Core.ModelAccess;
using Melviren.Core.Native;
using Melviren.Core.ProgressMonitoring;
using Melviren.Fluent.Data;
using Melviren.ParameterManager;
using Melviren.ProjectSchematic.Data;
using Message = Melviren.Core.Locale.Message;
using Melviren.Utilities;
using Melviren.UI;
using Melviren.Fluent.External;
using Melviren.ProjectSchematic;

namespace Melviren.Fluent.Commands
{
    /// <summary>
    /// Records a model-info file on the Fluent setup of the given container.
    /// </summary>
    [Command("SetModelInfo")]
    public class SetModelInfoCommand 
    {
        [Parameter()]
        public DataContainerReference SetupContainer;

        [Parameter(SpecType = typeof(FilePathSpec))]
        public string ModelInfoFileName;

        public void Execute( CommandContext context )
        {
            SetupData setupObj = Utilities.GetFluentSetupObject( SetupContainer, context );

            setupObj.SetModelInfoFile( context, ModelInfoFileName );
        }
    }

    /// <summary>
    /// <para> Opens the FLUENT editor to allow modification of FLUENT data. </para>
    /// <para> This command will open the editor only if one is not already open on this system.
    /// If this system's editor is already open and in interactive mode, then
    /// it will be raised to the front.</para>
    /// </summary>
    [Command("Edit", Exposure = Melviren.Core.DataSpecs.ExposureLevel.Hidden, Namespace = "Fluent")]
    [DataContainerMethod("Melviren.Fluent.Addin:SolutionContainer", "Edit")]
    [DataContainerMethod("Melviren.Fluent.Addin:SetupContainer", "Edit")]
    public class EditCommand
    {
        /// <summary>Command argument giving the FluentContainer</summary>
        [Parameter]
        public DataContainerReference Container;

        /// <summary>
        /// <para>Runs the editor in interactive mode if True; or in no GUI mode if False.</para>
        /// If not specified, the editor runs in interactive mode.
        /// </summary>
        [Parameter(IsOptional = true, Default = true)]
        public bool Interactive;

        public void Execute(CommandContext context)
        {
            // Runs without a GUI when the process itself is not interactive, even if Interactive
            // is true.
            ProcessMonitor pm = Melviren.Utilities.Singleton<ProcessMonitor>.Instance;
            bool isInTUIMode = !pm.IsRunningInteractively || !Interactive;
            SetupData setupObj = Utilities.GetFluentSetupObject( Container, context );

            try
            {
                using (IProgressMonitor progressMonitor = context.ProgressMonitor)
                {
                    context.ProgressMonitor.BeginTask(Message.Format("Starting FLUENT"));
                    context.ProgressMonitor.TaskStatus = Message.Format("Starting FLUENT");

                    // A solution container has no setup object of its own, so the setup is taken
                    // from the solution and the launch goes through the solution.
                    if( setupObj == null )
                    {
                        SolutionData solutionObj = Utilities.GetFluentSolutionObject( Container, context );
                        setupObj = solutionObj.GetSetupObject( context );
                        solutionObj.LaunchFluentAndRead(context, isInTUIMode, false);
                    }
                    else
                    {
                        setupObj.LaunchFluentAndRead(context, isInTUIMode, false, Container, false);
                    }
                    // The system's display text is read under a read lock on the system's
                    // container and is used as the editor window title.
                    DataReference systemRef = Utilities.GetSystemReferenceFromContainerReference(setupObj.Container.ContainerReference, context);
                    string systemName;
                    using (context.ContainerReadLock( systemRef.Container ) )
                    {
                        systemName = context.Project.GetProperty(systemRef, "DisplayText") as string;
                    }
                    // Passing an empty first argument leaves the title built from the system name
                    // alone.
                    setupObj.GetCommunicator( context ).SetUpdatedAppTitle( "", systemName );
                }
            }
            finally
            {
                // setupObj is assumed non-null here, because a failure before the solution branch
                // reassigns it would leave it unset. The application is unlocked only if an editor
                // actually opened, whether the launch succeeded or threw.
                if (setupObj.IsEditorOpen(context))
                    setupObj.GetCommunicator(context).UnlockApplication();
            }
        }
    }
}
