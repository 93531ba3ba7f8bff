/*
 * Runs a solution update for this solution's container and manages the files and restart data
 * around it. Update prepares the progress directory, may refresh the container, then launches or
 * reuses a solver session, checks the license and solves under an application lock. Its finally
 * block always runs, whether the update succeeds, fails or is cancelled; it builds the pending-run
 * launch arguments, stops transcripts, closes the editor and moves progress files.
 * HandleProgressFiles copies or moves transcript, monitor, image and report files between the
 * working and progress directories, re-registering tracked files at their new paths. The restart
 * methods and Refresh keep the shared container properties consistent. They read and write these
 * properties (transcript, residuals, restart reference and restart info) only under container read
 * or write locks.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using Melviren.SceneGraph.Core;
using Melviren.SceneGraph.Nodes;
using Melviren.SceneGraph.Properties;
using Melmedex.Addins.Infrastructure.Interfaces;
using Melmedex.Addins.Infrastructure.Solving.Interfaces;
using Melmedex.Addins.Infrastructure.Solving.Queries;
using Melmedex.Core.Commands;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.FileManagement.Commands;
using Melmedex.Core.FileManagement.Queries;
using Melmedex.Core.Locale;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Fluent.Commands;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.Cortex;
using Melmedex.Fluent.External;
using Melmedex.Fluent.Query;
using Melmedex.JobManager.Data;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Queries;

namespace Melmedex.Fluent.Data
{
    public partial class SolutionData : SourceDataObject, IFluentResults, ISolvableDataObject, IDataModelObject, ISolverErrorProvider, ICanStartSolverBackgroundTask, ICanStartSolverRsmTask, ICanStartSolverTask, ICustomizeSecInput
    {
        #region Solution update

        /// <summary>
        /// Runs a solution update: launches or reuses the solver session, solves and saves the results.
        /// </summary>
        public void Update(IFullContext context, SolutionUpdateType solutionUpdateType, bool pendingMode, bool IsUadpViaRsm)
        {
            // Set only when this call starts a transcript on a reused session; the post-solve save
            // and the finally block both read it.
            bool transcriptStarted = false;
            SetupData setup = GetSetupObject(context);
            ComponentSolveSettingsEntity solveSettings = GetComponentSolveSettingsEntity(context);
            // Captured once because it decides both whether results are saved after solving and,
            // in finally, whether the editor is closed or only its transcript stopped.
            bool runInBackground = solveSettings.UpdateOption == JobRunMode.InBackground;
            // Cleared before solving, so a non-empty message after StartSolutionUpdateCommand can
            // only come from this run.
            setup.SetErrorMessage(string.Empty);
            // Reset on every update; only a Continue update sets it back to true further down.
            _continue_calculation = false;
            // The outer try/finally guarantees the cleanup below runs even when the inner catch
            // rethrows or wraps an exception.
            try
            {
                try
                {
                    // Only the first component returned for this container is used, and only to
                    // read its schematic state.
                    DataReference component = Melmedex.Utilities.ListOperations.TryFirst<DataReference>(GetComponentsForContainerQuery.InvokeAndWait(context, this.Container.ContainerReference, false));
                    // The state decides below whether existing data only needs a light refresh and
                    // whether a running, internally started session must be refreshed before
                    // solving.
                    Melmedex.ProjectSchematic.State componentState = GetComponentStateQuery.InvokeAndWait(context, component).State;
                    // A New update empties the managed progress directory and the chart variable
                    // data, so monitors start without earlier points.
                    if (solutionUpdateType == SolutionUpdateType.New)
                    {
                        ClearContainerManagedDirectoryCommand.InvokeAndWait("progress", this.Container.ContainerReference, "Fluent");
                        ClearDataFromChartVariableDataEntities(context);
                    }
                    if (solutionUpdateType == SolutionUpdateType.New)
                    {
                        // Dropping both references under the write lock means HandleProgressFiles
                        // later finds nothing to move from the previous run.
                        using (context.ContainerWriteLock(this.Container.ContainerReference))
                        {
                            SolutionTranscript = null;
                            ResidualsFileReference = null;
                        }
                    }
                    // Resolves the progress directory with the same arguments that
                    // HandleProgressFiles uses, after any clearing above.
                    GetContainerManagedDirectoryQuery.Create("progress", this.Container.ContainerReference, "Fluent", null, true).InvokeAndWait(context);

                    bool startFromExistingData = false;
                    // The flag is copied under a read lock so the later branching runs without
                    // holding the lock.
                    using (context.ContainerReadLock(this.Container.ContainerReference))
                    {
                        startFromExistingData = StartFromExistingData;
                    }
                    // Light path: the container starts from existing data, needs a refresh and
                    // already has output; if the setup container is not among the modified
                    // upstream ones, only the initial condition is refreshed and the container is
                    // marked refreshed.
                    if (startFromExistingData && componentState == Melmedex.ProjectSchematic.State.RefreshRequired && ContainerHasOutputInvoker.InvokeAndWait(context, this.Container.ContainerReference))
                    {
                        ReadOnlyCollection<DataContainerReference> modifiedUpstream = GetModifiedUpstreamContainersQuery.InvokeAndWait(context, this.Container.ContainerReference, (Output<SourceContainerDictionary>)null);
                        if (!modifiedUpstream.Contains(GetSetupReference(context).Container))
                        {
                            RefreshInitialConditionIfModifiedOrMissing(context);
                            using (context.ContainerReadLock(this.Container.ContainerReference))
                            {
                                this.Container.SignalRefreshed();
                                // For every update type except New, the existing outputs are also
                                // signalled as generated.
                                if (solutionUpdateType != SolutionUpdateType.New)
                                {
                                    this.Container.SignalOutputsGenerated();
                                }
                            }
                        }
                    }

                    // With no running session, one is launched; the last argument is true for
                    // every type other than New.
                    if (!Utilities.IsFluentRunning(context, this.Container.ContainerReference))
                    {
                        LaunchFluentForUpdate(context, componentState, pendingMode, IsUadpViaRsm, solutionUpdateType != SolutionUpdateType.New);
                    }
                    else
                    {
                        // Only for a New update on an interactive session connected via
                        // IsConnectedToSC: the session is asked whether its case was modified, and
                        // a "#t" answer stops the update before anything is overwritten.
                        if (setup.IsConnectedToSC() && solutionUpdateType == SolutionUpdateType.New && !setup.IsInBatchMode(context))
                        {
                            try
                            {
                                SendFluentQuery.InvokeAndWait(setup.Container.ContainerReference, "wb-case-modified?", (string)null, false);
                                if (setup.QueryResult == "#t")
                                {
                                    throw new Exception("Update for FLUENT solution failed. Settings in the FLUENT editor are modified. Save/Sync the changes in open editor before Update.");
                                }
                            }
                            catch (Exception ex)
                            {
                                // The message is published as a standard error and rethrown; the
                                // outer catch then wraps it in CortexCommException.
                                CommonUtilities.PublishStandardError(typeof(Addin).ToString(), ex.Message, ex.Message);
                                throw ex;
                            }
                        }
                        // A session this code started itself, with a component that is not up to
                        // date, is refreshed and its current data reloaded before solving.
                        if (componentState != Melmedex.ProjectSchematic.State.UpToDate && setup.GetCommunicator(context).StartedInternally)
                        {
                            Refresh(context);
                            InitializeOrLoadCurrentData(context);
                        }
                        else
                        {
                            // Otherwise the session is saved first; a New update then also
                            // refreshes and reloads, in that order.
                            setup.GetCommunicator(context).Save();
                            if (solutionUpdateType == SolutionUpdateType.New)
                            {
                                Refresh(context);
                                InitializeOrLoadCurrentData(context);
                            }
                            // When a coupling service host is set, the session is told the host,
                            // port and container name, and a transcript is started unless running
                            // in batch mode.
                            if (!string.IsNullOrEmpty(setup.CouplingServiceHost))
                            {
                                setup.GetCommunicator(context).SendMessage(
                                    string.Format(CultureInfo.InvariantCulture, "(%cx-rpc-connect \"{0}\" {1} \"{2}\" {3} )", setup.CouplingServiceHost, setup.CouplingServicePort, this.Container.ContainerReference.Name, 5),
                                    Message.Format("Initialize coupling service connection"),
                                    Message.Format("An error occurred in FLUENT while setting the coupling service remote connection information"),
                                    true);
                                if (!setup.IsInBatchMode(context))
                                {
                                    // The transcript goes to the working directory; the second
                                    // argument is true for every type other than New.
                                    setup.GetCommunicator(context).StartTranscript(Path.Combine(setup.GetWorkingDirectory(context), setup.SolutionTranscriptName), solutionUpdateType != SolutionUpdateType.New);
                                    transcriptStarted = true;
                                }
                            }
                        }
                    }

                    // The license is acquired only after the session is ready; if it is
                    // unavailable, a batch session is exited, and the exception is wrapped by the
                    // outer catch.
                    setup.GetCommunicator(context).AcquireLicense(context);
                    if (!setup.GetCommunicator(context).IsLicenseAvailable)
                    {
                        if (setup.IsInBatchMode(context))
                        {
                            setup.ExitFluent(context);
                        }
                        throw new InvalidOperationException("CFD Solver license not available.");
                    }
                    // Progress writing is switched on only in pending mode when the component's
                    // solve settings enable polling.
                    if (pendingMode && BaseGetComponentSolveSettingsQuery.GetComponentSolveSettingsDataObject(context, this.Container).EnablePolling)
                    {
                        setup.GetCommunicator(context).EnableProgressWriting(true);
                    }
                    // For Continue, the field is set and the continue flag is sent to the session
                    // before the solve command.
                    if (solutionUpdateType == SolutionUpdateType.Continue)
                    {
                        _continue_calculation = true;
                        string continueCommand = "(wb-set-continue-calculation #t)";
                        SendCommand.InvokeAndWait(setup.Container.ContainerReference, continueCommand);
                    }

                    // The application lock covers solving, saving and the optional snapshot, so
                    // these steps run without interruption from other work that takes the lock.
                    using (GetApplicationLock(context))
                    {
                        // The child monitor takes 90 units of the parent's progress, matching the
                        // 90 units given to BeginTask below.
                        IProgressMonitor progressMonitor = Utilities.GetChildProgressMonitor(context.ProgressMonitor, true, true, 90d);
                        using (context.ContainerReadLock(this.Container.ContainerReference))
                        {
                            // A run number of 0 is sent as 1; for example, UpdateNumber 0 sends 1
                            // and UpdateNumber 3 sends 3.
                            setup.GetCommunicator(context).UpdateRunNumber(UpdateNumber == 0 ? 1 : UpdateNumber);
                        }
                        using (progressMonitor)
                        {
                            progressMonitor.BeginTask(Message.Format("Solve"), 90d, null);
                            progressMonitor.TaskStatus = Message.Format("Solving...");
                            progressMonitor.TaskDetails = Message.Format("Solving...");
                            // The final argument is true only for a Resume update.
                            StartSolutionUpdateCommand.InvokeAndWait(context, progressMonitor, this.Container.ContainerReference, solutionUpdateType == SolutionUpdateType.Resume);
                        }
                        // An error message set during solving is cleared, so the next update
                        // starts clean, and turned into UserReadableFailureException, which the
                        // outer catch wraps.
                        if (!string.IsNullOrEmpty(GetSetupObject(context).GetErrorMessage()))
                        {
                            GetSetupObject(context).SetErrorMessage(string.Empty);
                            throw new UserReadableFailureException();
                        }
                        // Cancellation is turned into CommandCancelledException, which the first
                        // catch rethrows without wrapping.
                        if (progressMonitor.ProgressStatus == ProgressStatus.Cancelled)
                        {
                            throw new CommandCancelledException();
                        }
                        // && binds tighter than ||, so results are saved when a reused background
                        // editor session is in use or when the session was not started internally,
                        // unless this call started a transcript.
                        if (runInBackground && GlobalCommunicatorCache.reuseEditorSessionForDP || !setup.GetCommunicator(context).StartedInternally)
                        {
                            if (!transcriptStarted)
                            {
                                context.ProgressMonitor.TaskDetails = Message.Format("Saving Solution...");
                                setup.GetCommunicator(context).Save();
                            }
                        }
                        // When this feature is enabled and the container's action is
                        // "SaveSnapshot", the field names, zone names and snapshot name are
                        // collected, and the snapshot is saved after the feature is enabled in the
                        // session.
                        if (Melmedex.Utilities.Features.Current.GetFeatureState("DesignXplorer.RomBuilder").IsEnabled)
                        {
                            string romAction = GetDxRomActionInvoker.InvokeAndWait(context, this.Container.ContainerReference);
                            if (romAction == "SaveSnapshot")
                            {
                                string fieldNames = GetDxRomFieldsNamesQuery.InvokeAndWait(context);
                                string zoneNames = GetDxRomZoneNamesQuery.InvokeAndWait(context);
                                string snapshotName = GetDxRomSnapshotNameInvoker.InvokeAndWait(context, this.Container.ContainerReference);
                                setup.GetCommunicator(context).EnableRomFeature();
                                setup.GetCommunicator(context).SaveDxRomSnapshot(snapshotName, fieldNames, zoneNames);
                            }
                        }
                    }

                    // Outputs are signalled only for a non-pending update whose solution status is
                    // Finished; pending results are completed later through UpdatePendingResult.
                    if (!pendingMode && solutionStatus == SolutionStatus.Finished)
                    {
                        using (context.ContainerWriteLock(this.Container.ContainerReference))
                        {
                            this.Container.SignalOutputsGenerated();
                        }
                    }
                }
                catch (CommandCancelledException)
                {
                    throw;
                }
                catch (CortexCommException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    throw new CortexCommException("Update Solution Failed", ex);
                }
            }
            finally
            {
                // In pending mode, the session's launch info is extended for the later run and
                // stored in launchInfoForPending, even when the update failed.
                if (pendingMode)
                {
                    if (GetSetupObject(context).GetCommunicator(context) != null)
                    {
                        // The pending journal is always named SolutionPending.jou and placed in
                        // the working directory.
                        string pendingJournalPath = Path.Combine(GetSetupObject(context).GetWorkingDirectory(context), "SolutionPending.jou");
                        setup.GetCommunicator(context).SetPendingJournalPath(pendingJournalPath);
                        CortexLaunchInfo launchInfo = setup.GetCommunicator(context).LaunchInfo;
                        GetPendingScriptPath(context);
                        if (!string.IsNullOrEmpty(setup.CouplingServiceHost))
                        {
                            // The escaped quotes append a literal backslash-quote around the
                            // container name inside the argument string.
                            launchInfo.AppArguments.Append(" -schost=" + setup.CouplingServiceHost + " -scport=" + setup.CouplingServicePort + " -scname=\\\"" + this.Container.Name + "\\\"");
                        }
                        // Only the file name is passed; for example, the appended text is -i
                        // \"SolutionPending.jou\".
                        launchInfo.AppArguments.Append(" -i \\\"" + Path.GetFileName(pendingJournalPath) + "\\\"");
                        launchInfoForPending = launchInfo;
                    }
                }
                else if (transcriptStarted)
                {
                    setup.GetCommunicator(context).StopTranscript();
                }
                // The editor is closed unless a background run reuses the editor session; in that
                // case only its transcript is stopped.
                if (!runInBackground || !GlobalCommunicatorCache.reuseEditorSessionForDP)
                {
                    GetSetupObject(context).CloseEditorIfNeeded(context);
                }
                else
                {
                    setup.GetCommunicator(context).StopTranscript();
                }
                // Without the IsConnectedToSC connection, the transcript, monitor and image files
                // are moved to the progress directory at the end of every update.
                if (!setup.IsConnectedToSC())
                {
                    HandleProgressFiles(context, true, false);
                }
            }
        }

        #endregion

        #region Monitor images and progress files

        /// <summary>
        /// Renders every convergence chart into a png image in the MonitorFiles folder below the given path.
        /// </summary>
        public void GenerateMonitorCopy(IFullContext context, string path)
        {
            // Both flags must be set; they are read under a read lock and used afterwards without
            // it.
            bool generateImages = false;
            using (context.ContainerReadLock(this.Container.ContainerReference))
            {
                generateImages = GeneratePlotImages && EnableSolutionMonitoring;
            }
            if (!generateImages)
            {
                return;
            }
            // The MonitorFiles folder is created before the monitor file is checked, so it can
            // exist empty when no monitor file is present.
            Directory.CreateDirectory(Path.Combine(path, "MonitorFiles"));
            string monitorFile = Path.Combine(path, "SolutionMonitor.gz");
            if (!File.Exists(monitorFile))
            {
                return;
            }
            // The chart variable data is rebuilt from the monitor file before any chart is drawn.
            CreateAndUpdateChartVariableDataEntitiesFromFile(context, Path.Combine(path, "SolutionMonitor.gz"), false);

            // One 1024 by 1024 offscreen target and one viewport are reused for every chart.
            Offscreen offscreen = new Offscreen(true, new Size(1024u, 1024u));
            NodeFactory factory = new NodeFactory();
            Viewport viewport = factory.Create<Viewport>();
            viewport.Movable = false;
            viewport.Resizable = false;
            viewport.AllowProjectionChange = false;
            viewport.Background = new Melmedex.Utilities.Color(0.94f, 0.94f, 0.94f, 1f);
            viewport.Border = new Melmedex.Utilities.Color(0f, 0f, 0f, 0f);
            // The viewport fills the whole target, measured from the bottom-left corner.
            viewport.Dimensions = RelativeViewport.FromFractionsBottomLeft(0f, 0f, 1f, 1f);

            // The container is looked up through CurrentContext rather than the context passed in.
            DataObjectContainer container = (DataObjectContainer)CurrentContext.AsQueryContext.Project.GetContainerObject(this.Container.ContainerReference, Addin.containerKey);
            ReadOnlyCollection<ConvergenceChartEntity> charts = container.GetDataObjectsByType<ConvergenceChartEntity>();
            string systemDirectoryName = GetUniqueSystemDirectoryNameForContainerQuery.InvokeAndWait(context, this.Container.ContainerReference);
            // Each chart is attached alone with its legend, rendered and then detached and
            // unbound, so no image contains another chart; for example, a system directory "S1"
            // and display text "Residuals" give the title "S1 : Residuals".
            foreach (ConvergenceChartEntity chart in charts)
            {
                UpdateChart(context, chart.SceneGraphChart.Name);
                SceneGraphChartGenerator.Instance.UpdateChartTitle(chart.SceneGraphChart, systemDirectoryName + " : " + chart.DisplayText);
                viewport.Attach(chart.SceneGraphChart);
                viewport.Attach(chart.SceneGraphChartLegend);
                offscreen.Renderer.Bind(viewport, factory.Create<SceneCapabilities>());
                // The image is named after the chart's Name, so charts with equal names overwrite
                // each other's image.
                string imagePath = Path.Combine(path, "MonitorFiles", chart.Name + ".png");
                offscreen.Renderer.SaveImage(imagePath, 1024u, 1024u);
                viewport.Detach(chart.SceneGraphChart);
                viewport.Detach(chart.SceneGraphChartLegend);
                offscreen.Renderer.Unbind();
            }
        }

        /// <summary>
        /// Moves transcript, monitor, image and report files between the working directory and the progress directory.
        /// </summary>
        public void HandleProgressFiles(IFullContext context, bool moveToProgress, bool onlyReportFiles = false)
        {
            // The progress directory path is resolved and registered as the managed "progress"
            // directory before any file is moved.
            string progressDirectory = GetContainerManagedDirectoryQuery.Create("progress", this.Container.ContainerReference, "Fluent", null, true).InvokeAndWait(context);
            context.Project.FileManager.RegisterManagedDirectory("progress", progressDirectory);
            SetupData setup = GetSetupObject(context);
            string workingDirectory = setup.GetWorkingDirectory(context);
            string targetDirectory = progressDirectory;
            // The value marks the kind of file: null for the transcript, this container for the
            // residuals; it later chooses association and file type.
            Dictionary<DataReference, DataContainerReference> files = new Dictionary<DataReference, DataContainerReference>();
            DataReference transcript = null;
            DataReference residuals = null;
            using (context.ContainerReadLock(this.Container.ContainerReference))
            {
                transcript = SolutionTranscript;
                residuals = ResidualsFileReference;
            }
            // Only references that are still alive are moved.
            if (transcript != null && transcript.IsAlive)
            {
                files.Add(transcript, null);
            }
            if (residuals != null && residuals.IsAlive)
            {
                files.Add(residuals, this.Container.ContainerReference);
            }
            // Files go to the progress directory when moveToProgress is true and back to the
            // working directory otherwise.
            if (!moveToProgress)
            {
                targetDirectory = workingDirectory;
            }

            // When only report files are handled, the registered transcript and residuals files
            // are left where they are.
            if (!onlyReportFiles)
            {
                foreach (KeyValuePair<DataReference, DataContainerReference> file in files)
                {
                    string location = (string)GetEntityPropertyQuery.InvokeAndWait(context, file.Key, "Location");
                    string target = Path.Combine(targetDirectory, Path.GetFileName(location));
                    // Files that are missing, or already at the target path, are skipped.
                    if (File.Exists(location) && !location.Equals(target))
                    {
                        SetFileDeletableCommand.InvokeAndWait(file.Key, true);
                        if (file.Value != null)
                        {
                            SourceDataObject.DisAssociateFileWithContainer(context, file.Key, this.Container.ContainerReference);
                        }
                        // The count is read before copying, because each reference is released
                        // separately below.
                        long referenceCount = get_reference_count(context, file.Key);
                        Melmedex.Utilities.FileSystem.CopyFile(location, target, Melmedex.Utilities.DuplicateFileResolvePolicy.Overwrite);
                        // Only the last release deletes the old file; for example, with a count of
                        // 3, indexes 0 and 1 keep it and index 2 deletes it, and a count of 0
                        // releases nothing.
                        for (int index = 0; index < referenceCount; index++)
                        {
                            bool deleteFile = referenceCount - 1L <= index;
                            SourceDataObject.UnRegisterFile(context, file.Key, deleteFile, true);
                        }
                        // The copied file is registered at its new path and the property updated
                        // under the write lock; the residuals file is associated with the
                        // container again.
                        using (context.ContainerWriteLock(this.Container.ContainerReference))
                        {
                            if (file.Value != null)
                            {
                                DataReference residualsRef = SourceDataObject.RegisterFile(context, target, null, FileTypeManager.Instance.GetFileTypeReference(FileType.FluentResidualFile, context));
                                SourceDataObject.AssociateFileRefWithcontainer(context, residualsRef, file.Value);
                                this.SetProperty("ResidualsFileReference", residualsRef);
                            }
                            else
                            {
                                DataReference transcriptRef = SourceDataObject.RegisterFile(context, target, null, FileTypeManager.Instance.GetFileTypeReference(FileType.SolutionTranscript, context));
                                this.SetProperty("SolutionTranscript", transcriptRef);
                            }
                        }
                    }
                }
            }
            files.Clear();

            // Moving back to the working directory takes only Solution.trn and SolutionMonitor.gz
            // from the progress directory, and only if that directory exists.
            if (!moveToProgress && !onlyReportFiles)
            {
                DirectoryInfo progressDir = new DirectoryInfo(progressDirectory);
                if (progressDir.Exists)
                {
                    foreach (FileInfo file in progressDir.GetFiles())
                    {
                        if (file.Exists)
                        {
                            if (file.Name.Equals("Solution.trn") || file.Name.Equals("SolutionMonitor.gz"))
                            {
                                string target = Path.Combine(targetDirectory, file.Name);
                                Melmedex.Utilities.FileSystem.MoveFile(file.FullName, target, Melmedex.Utilities.DuplicateFileResolvePolicy.Overwrite);
                            }
                        }
                    }
                }
            }
            else
            {
                // This branch runs when moving to the progress directory or when only report files
                // are handled, and scans the working directory.
                DirectoryInfo workingDir = new DirectoryInfo(workingDirectory);
                foreach (FileInfo file in workingDir.GetFiles())
                {
                    if (file.Exists)
                    {
                        // Image files and report.xml are always moved, but Solution.trn and
                        // SolutionMonitor.gz only when onlyReportFiles is false.
                        if (file.Extension.Equals(".png") || file.Extension.Equals(".jpg") || file.Extension.Equals(".jpeg")
                            || ((file.Name.Equals("Solution.trn") || file.Name.Equals("SolutionMonitor.gz")) && !onlyReportFiles || file.Name.Equals("report.xml")))
                        {
                            string target = Path.Combine(targetDirectory, file.Name);
                            Melmedex.Utilities.FileSystem.MoveFile(file.FullName, target, Melmedex.Utilities.DuplicateFileResolvePolicy.Overwrite);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Returns the progress_files folder next to the project file.
        /// </summary>
        public string GetProgreeFilesDir(IQueryContext context)
        {
            // For example, a project file /work/pump.ext gives /work/pump_files/progress_files.
            string projectFile = GetProjectFileQuery.InvokeAndWait();
            string projectName = Path.GetFileNameWithoutExtension(projectFile);
            projectFile = Path.GetDirectoryName(projectFile);
            return Path.Combine(projectFile, projectName + "_files", "progress_files");
        }

        #endregion

        #region Pending results and refresh

        /// <summary>
        /// Marks the container refreshed, then lets the setup complete the pending result; the
        /// finally block exits the solver session even if that step fails.
        /// </summary>
        public void UpdatePendingResult(IFullContext context)
        {
            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
                this.Container.SignalRefreshed();
            }
            try
            {
                GetSetupObject(context).UpdatePendingResult(context);
            }
            finally
            {
                GetSetupObject(context).ExitFluent(context);
            }
        }

        /// <summary>
        /// True when an upstream setup or solution was updated after this container.
        /// </summary>
        public bool IsRefreshRequired(IQueryContext context)
        {
            // The query fills the Output wrapper with modified upstream containers keyed by type
            // name.
            Output<SourceContainerDictionary> output = new Output<SourceContainerDictionary>();
            GetModifiedUpstreamContainersQuery.InvokeAndWait(context, this.Container.ContainerReference, output);
            SourceContainerDictionary modifiedContainers = output.Get();
            foreach (KeyValuePair<string, List<DataContainerReference>> entry in modifiedContainers)
            {
                // Only the "FluentSetup" and "FluentSolution" entries count, and only the first
                // container of each list is compared.
                if (entry.Key == "FluentSetup" || entry.Key == "FluentSolution")
                {
                    long ownUpdateTime = context.Project.GetLastUpdateTime(this.Container.ContainerReference);
                    long upstreamUpdateTime = context.Project.GetLastUpdateTime(entry.Value[0]);
                    Console.WriteLine(" Times are {0}, {1}", ownUpdateTime, upstreamUpdateTime);
                    // An upstream container updated later than this one requires a refresh; for
                    // example, own time 100 and upstream time 120 return true.
                    if (upstreamUpdateTime > ownUpdateTime)
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true when the current solution point is not a final solution, reading the list
        /// under a read lock.
        /// </summary>
        public bool IsIntermediateResult(IReadLockContainer context)
        {
            bool isIntermediate;
            using (context.ContainerReadLock(this.Container.ContainerReference))
            {
                isIntermediate = !solutionList.IsFinalSolution(solutionList.CurrentPoint);
            }
            return isIntermediate;
        }

        #endregion

        #region Restart data

        /// <summary>
        /// The restart file is unregistered only if it is still among the project's registered
        /// files; the reference and restart info are cleared in every case.
        /// </summary>
        public void RemoveRestartFile(IFullContext context, bool deleteFile)
        {
            DataReference restartRef = null;
            using (context.ContainerReadLock(this.Container.ContainerReference))
            {
                restartRef = RestartDataReference;
            }
            if (restartRef != null)
            {
                DataReferenceSet registeredFiles = GetCurrentRegisteredFilesQuery.InvokeAndWait(context);
                bool isRegistered = registeredFiles.Contains(restartRef);
                if (isRegistered)
                {
                    SourceDataObject.UnRegisterFile(context, restartRef, deleteFile, true);
                }
            }
            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
                RestartDataReference = null;
                RestartInfoData = null;
            }
        }

        /// <summary>
        /// Returns the file's ReferenceCount property, read under a lock on the file's own
        /// container, or 0 for a null reference.
        /// </summary>
        private long get_reference_count(IFullContext context, DataReference fileRef)
        {
            long referenceCount = 0L;
            if (fileRef != null)
            {
                string location = (string)GetEntityPropertyQuery.InvokeAndWait(context, fileRef, "Location");
                GetFileTypeQuery.InvokeAndWait(context, location);
                using (context.ContainerReadLock(fileRef.Container))
                {
                    referenceCount = (long)context.Project.GetProperty(fileRef, "ReferenceCount");
                }
            }
            return referenceCount;
        }

        /// <summary>
        /// Keeps the current data file as restart data when the mesh is still compatible.
        /// </summary>
        public void SaveCurrentFileForRestart(IFullContext context)
        {
            // The current data file becomes the restart file unless its mesh is incompatible with
            // the setup's mesh.
            DataReference dataFileRef = GetDataFileRef(context);
            DataReference restartRef = null;
            long referenceCount = get_reference_count(context, dataFileRef);
            using (context.ContainerReadLock(this.Container.ContainerReference))
            {
                restartRef = RestartDataReference;
            }
            // When the data file already is the restart file and holds one reference, it is
            // registered again and the count re-read; the block below is then skipped because the
            // references are equal.
            if (referenceCount == 1L && dataFileRef == restartRef)
            {
                string location = (string)GetEntityPropertyQuery.InvokeAndWait(context, restartRef, "Location");
                SourceDataObject.RegisterFile(context, location, null, null);
                referenceCount = get_reference_count(context, dataFileRef);
            }
            // Only a data file that differs from the current restart file is processed.
            if (dataFileRef != null && dataFileRef != restartRef)
            {
                SolutionInfoData solutionInfo = null;
                int currentPoint = GetCurrentSolutionPoint(context);
                SetupData setup = GetSetupObject(context);
                // Solution info is copied only when there is a current solution point greater than
                // 0.
                if (currentPoint > 0)
                {
                    solutionInfo = new SolutionInfoData(SolutionInfo);
                }
                MeshInfoData solutionMesh = null;
                SetupInfoData setupInfo = setup.SetupInfo;
                MeshInfoData setupMesh = setupInfo == null ? null : setupInfo.MeshInfo;
                using (context.ContainerReadLock(this.Container.ContainerReference))
                {
                    solutionMesh = solutionInfo == null ? null : solutionInfo.MeshInfo;
                }
                // Without solution mesh info, or with a compatible mesh, the data file is
                // registered again as a Data file; an incompatible mesh leaves no restart file.
                if (solutionMesh == null || setupMesh.IsMeshCompatible(solutionMesh))
                {
                    string location = (string)GetEntityPropertyQuery.InvokeAndWait(context, dataFileRef, "Location");
                    dataFileRef = SourceDataObject.RegisterFile(context, location, null, FileTypeManager.Instance.GetFileTypeReference(FileType.Data, context));
                }
                else
                {
                    dataFileRef = null;
                }
                // The old restart reference is released without deleting its file before the new
                // one is stored.
                RemoveRestartFile(context, false);
                using (context.ContainerWriteLock(this.Container.ContainerReference))
                {
                    RestartDataReference = dataFileRef;
                    // Restart info is kept only for a point greater than 0 and cleared otherwise.
                    if (currentPoint > 0)
                    {
                        RestartInfoData = solutionInfo;
                    }
                    else
                    {
                        RestartInfoData = null;
                    }
                }
            }
        }

        /// <summary>
        /// The old restart file is released without deletion, and the imported file is registered
        /// as Data with no restart info.
        /// </summary>
        public void SaveImportedDataFileForRestart(IFullContext context, string fileName)
        {
            RemoveRestartFile(context, false);
            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
                RestartDataReference = SourceDataObject.RegisterFile(context, fileName, null, FileTypeManager.Instance.GetFileTypeReference(FileType.Data, context));
                RestartInfoData = null;
            }
        }

        #endregion

        #region Refresh

        /// <summary>
        /// With the IsConnectedToSC connection, upstream update times decide; otherwise the method
        /// returns early unless the container needs a refresh or upstream sources were removed.
        /// </summary>
        public void Refresh(IFullContext context)
        {
            bool refreshRequired = true;
            if (GetSetupObject(context).IsConnectedToSC())
            {
                refreshRequired = IsRefreshRequired(context);
            }
            else
            {
                Melmedex.ProjectSchematic.State state = GetContainerState.InvokeAndWait(this.Container.ContainerReference);
                if (state != Melmedex.ProjectSchematic.State.RefreshRequired && !UpstreamSourcesRemoved)
                {
                    return;
                }
            }
            if (refreshRequired || UpstreamSourcesRemoved)
            {
                // After the refresh, the removed-sources flag is reset and the file number updated
                // before the container is signalled.
                PerformRefresh(context);
                UpstreamSourcesRemoved = false;
                UpdateFileNumber(context);
                SetupData setup = GetSetupObject(context);
                // An open editor receives the run number, with 0 sent as 1.
                if (setup.IsEditorOpen(context))
                {
                    using (context.ContainerReadLock(this.Container.ContainerReference))
                    {
                        setup.GetCommunicator(context).UpdateRunNumber(UpdateNumber == 0 ? 1 : UpdateNumber);
                    }
                }
                // The container is signalled as refreshed and as having modified output, and the
                // run number is switched off, all under one write lock.
                using (context.ContainerWriteLock(this.Container.ContainerReference))
                {
                    context.Project.SignalRefreshed(this.Container.ContainerReference);
                    context.Project.SignalModified(this.Container.ContainerReference, SpecUsage.Output);
                    EnableRunNumber = false;
                }
            }
        }

        /// <summary>
        /// Reloading only reloads the files; no refresh is done here.
        /// </summary>
        public override void Reload(IFullContext context)
        {
            LoadFiles(context);
        }

        /// <summary>
        /// Both refresh entry points go through Refresh, so its early return rules apply here too.
        /// </summary>
        public override void RefreshCell(IFullContext context, bool forceUpdate)
        {
            Refresh(context);
        }

        #endregion
    }
}
