namespace Melmedex.Fluent.Commands
{
    using Melmedex.Core.Commands;
    using Melmedex.ProjectSchematic;
    using Melmedex.Fluent.Data;
    using Melmedex.Core.DataSpecs;
    using Melmedex.Core.ProgressMonitoring;
    using Melmedex.Core.Locale;
    using Melmedex.Core.DataModel;
    using Melmedex.Core.DataModel.ProjectSystem;

    /// <summary>
    /// <para> Opens the FLUENT editor to allow modification of FLUENT data. </para>
    /// <para> This command will open the editor only if one is not already open on this system. 
    /// If this system’s editor is already open and in interactive mode, then 
    /// it will be raised to the front.</para>
    /// </summary>
    [Command("Edit", Namespace = "Fluent", Exposure = ExposureLevel.Protected)]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SetupContainer", "Edit")]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "Edit")]
    public class EditCommand : ICommand
    {
        /// <summary>Command argument giving the FluentContainer</summary>
        [Parameter]
        public DataContainerReference Container { get; set; }

        /// <para>Runs the editor in interactive mode if True; or in no GUI mode if False.</para>
        /// If not specified, the editor runs in interactive mode. Default is True.
        [Parameter(IsOptional = true, Default = true)]
        public bool Interactive { get; set; }

        /// <summary>
        /// Picks one of three launch paths by data type, with a TGrid object first, then setup,
        /// then solution. The window title is always set from the setup system's display text.
        /// </summary>
        public void Execute(IFullContext context)
        {
            bool noGuiMode = !this.Interactive;
            // All three lookups happen before the try block. The finally block relies on
            // fluentSetupData, which later steps may replace.
            SetupData fluentSetupData = Utilities.GetFluentSetupObject(Container, context);
            TGridData tGridData = Utilities.GetFluentTGridObject(Container, context);
            SolutionData solutionData = Utilities.GetFluentSolutionObject(Container, context);

            try
            {
                // Disposing this monitor ends the progress task even when the launch throws.
                using (IProgressMonitor progressMonitor = context.ProgressMonitor)
                {
                    context.ProgressMonitor.BeginTask(Message.Format("Starting FLUENT"), 100, null);
                    context.ProgressMonitor.TaskStatus = Message.Format("Starting FLUENT");

                    // A TGrid system takes precedence over setup data. Its launch takes no
                    // noGuiMode, so Interactive has no effect on this path.
                    if (tGridData != null)
                    {
                        fluentSetupData = tGridData.GetSetupDataObject(context);
                        tGridData.LaunchFluentAndRead(context, false);
                    }
                    else if (fluentSetupData != null)
                    {
                        fluentSetupData.LaunchFluent(context, noGuiMode, this.Container, false, false, false, false, false, false);
                        fluentSetupData.LoadFiles(context);
                        fluentSetupData.PostLoadFiles(context);
                    }
                    else
                    {
                        // When neither TGrid nor setup data exists, the container is assumed to be
                        // a solution container. A null solutionData would throw here.
                        fluentSetupData = solutionData.GetSetupObject(context);
                        solutionData.LaunchFluentAndRead(context, noGuiMode, false);
                    }

                    // The title comes from the owning system of the setup container, so this runs
                    // after every branch has assigned fluentSetupData.
                    DataReference setupDataReference = Utilities.GetSystemReferenceFromContainerReference(fluentSetupData.Container.ContainerReference, context);
                    
                    string setupDataString;
                    // The read lock covers only the property read and is released before the
                    // communicator call.
                    using (context.ContainerReadLock(setupDataReference.Container))
                    {
                        setupDataString = context.Project.GetProperty(setupDataReference, "DisplayText") as string;
                    }

                    fluentSetupData.GetCommunicator(context).SetUpdatedAppTitle(string.Empty,setupDataString);
                }
            }
            finally
            {
                // The unlock is sent only when an editor is actually open, since a failed launch
                // leaves nothing to unlock.
                if (fluentSetupData.IsEditorOpen(context))
                {
                    fluentSetupData.GetCommunicator(context).UnlockApplication();
                }
            }
        }
    }
}
