using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Melviren.Core;
using Melviren.Core.Attributes;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.Events;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataSpecs;
using Melviren.Core.Commands;
using Melviren.Core.Commands.Standard;
using Melviren.Core.Download;
using Melviren.Core.Events;
using Melviren.Core.FileManagement;
using Melviren.Core.FileManagement.Commands;
using Melviren.Core.FileManagement.Queries;
using Melviren.Core.Licensing;
using Melviren.Core.Locale;
using Melviren.Core.ProgressMonitoring;
using Melviren.Core.Resources;
using Melviren.Core.DataModel.Environment;
using Melviren.Core.Runtime.Logging;
using Melviren.Core.Utilities;
using Melviren.Fluent.Cortex;
using Melviren.Fluent.Cortex.CortexObjectData;
using Melviren.Fluent.Commands;
using Melviren.Fluent.Common;
using Melviren.Fluent.Viewer;
using Melviren.Fluent.Query;
using Melviren.Fluent.External;
using Melviren.Fluent.Utility;
using Melviren.ProjectSchematic;
using Melviren.ProjectSchematic.Commands;
using Melviren.ProjectSchematic.Queries;
using Melviren.Utilities;
using Monitor = Melviren.Utilities.Monitor;
// For Compound Components
using Melviren.Core.DataModel.ProjectSystem.CompoundComponents;


namespace Melviren.Fluent.Data 
{
	/// <summary>
	/// The entity is registered under the same string the EntityName constant holds, while
	/// OldEntityName is the name PopulateProviders gives to a results provider it has to create
	/// because the container has none.
	/// </summary>
	[DataEntity("FluentSolutionProperties", Exposure = ExposureLevel.Enterprise)]
    public class SolutionData : SourceDataObject, IFluentResults
    {
        #region Constants

        public const string EntityName = "FluentSolutionProperties";

        public const string OldEntityName = "SolutionData";

        #endregion

        #region Specs

        /// <summary>
        /// Reference to the setup data object, stored by SetSetupConnection and copied out by
        /// GetSetupReference; every GetSetupObject call resolves through it, so it must be set
        /// before any solver operation here runs.
        /// </summary>
        [Spec(Label = "Setup", Usage = SpecUsage.Internal, Exposure = ExposureLevel.Normal)]
        public DataReference Setup;

        /// <summary>
        /// Ordered record of solution points and their files; its current point decides what
        /// CaseFile, DataFile, GetCaseFileName and GetDataFileName return and which point
        /// LoadCurrentSolution reads back into the solver.
        /// </summary>
        [Spec(Access = SpecAccess.ReadWrite, Usage = SpecUsage.Internal, Exposure = ExposureLevel.Normal)]
        public SolutionListManager solutionList;

        [Spec(Usage = SpecUsage.Internal, Exposure = ExposureLevel.Normal)]
        public SolutionInfoData SolutionInfo;

        /// <summary>
        /// Set to NotStarted by CleanSolution, Iterating on CALCULATION-START, Finished on
        /// CALCULATION-COMPLETE or when a case file is read while Interrupted, and Interrupted on
        /// CALCULATION-INTERRUPTED; InterruptFluent acts only while it is Iterating, and
        /// RetrieveData saves and repopulates providers only when it is not NotStarted.
        /// </summary>
        [Spec(Label = "Solution Status", Usage = SpecUsage.Internal, Default = SolutionStatus.NotStarted, Exposure = ExposureLevel.Normal)]
        public SolutionStatus solutionStatus
        {
            get { return _solutionStatus;}
            set { _solutionStatus = value;}
        } 

        /// <summary>
        /// Connection keys handed to downstream consumers, grouped by requested data type;
        /// RetrieveData rejects a request whose type has no entry or whose key is not in that
        /// type's list.
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Exposure = ExposureLevel.Normal)]
        public Dictionary<string, List<Guid>> DataConnections
        {
            get { return _dataConnections; }
            set { _dataConnections = value; }
        } 

        /// <summary>
        /// Key returned by the upstream solution's AcquireDataConnection; the release path compares
        /// it against Guid.Empty to decide whether a connection is currently held.
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Exposure = ExposureLevel.Normal)]
        public Guid InitialConditionConnectionKey
        {
            get { return _initConditionConnectionKey; }
            set { _initConditionConnectionKey = value; }
        }

        /// <summary>
        /// Upstream FluentSolution object that the key above belongs to; the two are written
        /// together when a connection is made and cleared together when it is released.
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Exposure = ExposureLevel.Normal)]
        public DataReference InitialConditionEntity
        {
            get { return _initConditionEntity; }
            set { _initConditionEntity = value; }
        }

        /// <summary>
        /// Registered copy of the upstream setup file; when it is set, Initialize reads it into the
        /// solver instead of running a plain initialization, and OnDPChange swaps it for the design
        /// point's copy.
        /// </summary>
        [Spec(Exposure = ExposureLevel.Normal)]
        public DataReference InitialConditionFileReference;

        /// <summary>
        /// When true, InitializeOrLoadCurrentData tries the current data file and then the restart
        /// file before initializing, and Update may return early without solving.
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Default = true, Exposure = ExposureLevel.Enterprise)]
        public bool StartFromExistingData;

        /// <summary>
        /// Pushed to the solver through UpdateRunNumber after initial, restart or intermediate data
        /// is read, so run numbering continues from the stored value rather than from whatever the
        /// loaded file carries.
        /// </summary>
        [Spec(Usage = SpecUsage.Internal,Default = 0, Exposure = ExposureLevel.Normal)]
        public int RunNumber
        {
             get { return _runNumber; }
             set { _runNumber = value; }
        }

        /// <summary>
        /// Data file registered by SaveCurrentFileForRestart so it stays reachable after the
        /// solution points are cleared; RemoveRestartFile unregisters it and sets it back to null.
        /// </summary>
        [Spec(Exposure = ExposureLevel.Normal)]
        public DataReference RestartDataReference;

        /// <summary>
        /// Copy of SolutionInfo taken together with the restart file when the current point is
        /// above zero, otherwise null; InitializeOrLoadCurrentData compares its mesh info with the
        /// setup mesh before using the restart file.
        /// </summary>
        [Spec(Exposure = ExposureLevel.Normal)]
        public SolutionInfoData RestartInfoData;

        private SolutionStatus _solutionStatus;

        private Dictionary<string, List<Guid>> _dataConnections;

        private Guid _initConditionConnectionKey = Guid.Empty;

        private DataReference _initConditionEntity;

        /// <summary>
        /// Divisor for the progress percentage in HandleFileOperation; each assignment in this
        /// class leaves it at one or more (the constructor and ResetSolution set one, and
        /// CALCULATION-START maps a limit of zero to one), so the division there never divides by
        /// zero.
        /// </summary>
        private long _maxIterOrTimeSteps;

        private int _runNumber;

        /// <summary>
        /// Copies Setup while holding this container's read lock, so the caller gets one consistent
        /// value and does not keep the lock afterwards.
        /// </summary>
        public DataReference GetSetupReference(IQueryContext context)
        {
            DataReference setupRef;
            
            using (context.ContainerReadLock(Container.ContainerReference))
                setupRef = Setup;

            return setupRef;
        }

        /// <summary>
        /// Resolves the setup object from the container that the Setup reference points to, then
        /// lets the shared helper look it up there; callers use the result for its communicator,
        /// working directory and launch and stop operations.
        /// </summary>
        public SetupData GetSetupObject(IQueryContext context)
        {
            DataReference setupRef = GetSetupReference(context);       
            return Utilities.GetFluentSetupObject(setupRef.Container, context);
        }

        /// <summary>
        /// Asks the solution list for its current point; HandleEvent treats a null result as no
        /// point registered yet and HandleFileOperation writes auxiliary files onto whatever point
        /// is returned.
        /// </summary>
        private SolutionPoint GetCurrentPoint(IQueryContext context)
        {
            return GetSolutionList(context).GetCurrentPoint();
        }

        /// <summary>
        /// Copies the solution list field under the read lock; the manager is then used outside the
        /// lock by every caller.
        /// </summary>
        private SolutionListManager GetSolutionList(IQueryContext context)
        {
            SolutionListManager slm;
            using (context.ContainerReadLock(Container.ContainerReference))
                slm = solutionList;
            return slm;
        }

        /// <summary>
        /// Sends the solver the whole list of solution points as a scheme string plus the current
        /// point ID, so the solver's history matches this cell; when the solver is not running for
        /// this container nothing is sent, which lets LoadSolutionPoint and the event handlers call
        /// it without a live solver.
        /// </summary>
        public void UpdateSolutionHistory(CommandContext context)
        {
            if (!Utilities.IsFluentRunning(context, Container.ContainerReference))
                return;

            SetupData setup = GetSetupObject(context);
            ICortexCommunication com = setup.GetCommunicator(context);
            com.UpdateSolutionHistoryData(solutionList.GetSolutionPointsSchemeString(context), solutionList.GetCurrentSolutionPointID());
        }

        /// <summary>
        /// The current point is moved first and history pushed second, so the ID sent to the solver
        /// is already the new point.
        /// </summary>
        private void SetCurrentSolutionPoint(CommandContext context, int iteration)
        {
            GetSolutionList(context).SetCurrentSolutionPoint(context, iteration, Container.ContainerReference);
            UpdateSolutionHistory(context);
        }

        /// <summary>
        /// Removes all results of this cell: the solver is stopped, the restart file and every
        /// solution point are dropped, status returns to NotStarted with outputs signalled as
        /// reset, surface and volume monitor files are backed up and deleted, and the transcript
        /// file is removed if present.
        /// </summary>
        public void CleanSolution(CommandContext context)
        {
            SetupData setup = GetSetupObject(context);

            Dictionary<FileType, List<DataReference>> otherFiles = new Dictionary<FileType, List<DataReference>>();
            List<string> filesToBeDeleted = new List<string>();
            // Only the map of other input files is copied under the setup container's lock; each
            // monitor file's location is read later under the lock of its own container.
            using (context.ContainerReadLock(setup.Container.ContainerReference))
                otherFiles = setup.UserData.OtherInputFiles;

            // The solver is stopped before the restart file, solution points and monitor files are
            // touched.
            setup.StopFluent(context);

            RemoveRestartFile(context);

            // Passes true, whereas ClearAllPoints and LoadSolutionPoint pass false to the same
            // list method.
            solutionList.ClearAllPoints(context, true);

            // The status reset and the outputs-reset signal happen inside one write lock on this
            // container.
            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                SetProperty("solutionStatus", SolutionStatus.NotStarted);
                context.Project.SignalOutputsReset(Container.ContainerReference);
            }

            string filename;
            foreach(FileType type in otherFiles.Keys)
            {
                filename = null;

                // Only surface and volume monitor entries are collected; every other file type
                // listed in OtherInputFiles stays on disk.
                if (type == FileType.SurfaceMonitors || type == FileType.VolumeMonitors)
                {
                    foreach (DataReference ref1 in otherFiles[type])
                    {
                        using (context.ContainerReadLock(ref1.Container))
                            filename = (string)context.Project.GetProperty(ref1, "Location");
                        filesToBeDeleted.Add(filename);
                    }
                }
            }

            // Collected files are first handed to the file manager for backup under this system's
            // ID and the add-in name, and deleted only afterwards; when nothing was collected
            // neither step runs.
            if (filesToBeDeleted.Count > 0)
            {
                string systemID = Melviren.ProjectSchematic.Queries.GetSystemIDForContainer.InvokeAndWait(context, setup.Container.ContainerReference);
                context.Project.FileManager.BackupAddInFiles(systemID, "Fluent", filesToBeDeleted);

                foreach (string fileToDelete in filesToBeDeleted)
                {
                    File.Delete(fileToDelete);
                }
            }

            // Also delete the trn
            try
            {
                // Solution.trn in the setup's working directory is removed best effort: any error,
                // including one from resolving the working directory, is swallowed so the cleanup
                // still finishes.
                string trn = Path.Combine(setup.GetWorkingDirectory(context), "Solution.trn");
                if (File.Exists(trn))
                    File.Delete(trn);
            }
            catch { /* be quiet */ }
        }

        /// <summary>
        /// Reads straight from the solution list without taking a lock; RetrieveData reads it while
        /// it already holds this container's write lock.
        /// </summary>
        public DataReference CaseFile
        {
            get { return solutionList.GetCurrentCaseFileRef(); }
        }

        /// <summary>
        /// Same as CaseFile, but for the current point's data file reference.
        /// </summary>
        public DataReference DataFile
        {
            get { return solutionList.GetCurrentDataFileRef(); }
        }
        #endregion

        #region Constructors and Destructor

        /// <summary>
        /// A new cell starts with an empty solution list, empty solution info, run number zero, no
        /// data connections and a progress divisor of one, so HandleFileOperation can compute
        /// progress before any CALCULATION-START event arrives.
        /// </summary>
        public SolutionData(string name, DataObjectContainer container)
            : base(name, container)
        {
            solutionList = new SolutionListManager();
            SolutionInfo = new SolutionInfoData();
            _maxIterOrTimeSteps = 1;
            _runNumber = 0;

            _dataConnections = new Dictionary<string, List<Guid>>();
        }

        #endregion // Constructors and Destructor

        #region Behavior methods

        /// <summary>
        /// Returns the cell to an unsolved state: the initial condition file is dropped,
        /// CleanSolution stops the solver and removes results, all parameters are deleted, run
        /// settings go back to their spec defaults while keeping the setup's dimension, and the
        /// first results provider and case object in the container are reset.
        /// </summary>
        public void ResetSolution(CommandContext context)
        {
            RemoveInitialConditionFile(context);

            CleanSolution(context);
            DeleteAllParametersCommand.InvokeAndWait(context, Container.ContainerReference);

            RunSettings rs = Utilities.GetRunSettings(Container.ContainerReference, context);
            // Run settings and the case dimension are fetched before this container's write lock
            // is taken; the dimension comes from the setup object.
            CaseDimension dim = GetSetupObject(context).GetDimension(context);

            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                rs.SetProperties((Dictionary<string, object>)rs.TypeSpec.Default);
                // Upstream launcher settings are switched on after the defaults are applied, so
                // this value overrides whatever the default dictionary holds for that key.
                rs.SetProperty("UseUpstreamLauncherSettings", true);
                rs.Dimension = dim;

                List<string> mustRetainedProperties = new List<string>(new string[] { "RunNumber", "StartFromExistingData", "RestartDataReference", "solutionStatus" });
                Dictionary<string, object> propsToReset = ((Dictionary<string, object>)this.TypeSpec.Default);
                Dictionary<string, object> finalPropsToReset = new Dictionary<string, object>();
                foreach (string key in propsToReset.Keys)
                {
                    if (mustRetainedProperties.Contains(key))
                    {
                        finalPropsToReset[key] = propsToReset[key];
                    }
                }
                this.SetProperties(finalPropsToReset);
                // The progress divisor goes back to one, the same starting value the constructor
                // uses.
                _maxIterOrTimeSteps = 1;
                // Reset solution and case provider

                FluentResultsProvider solution = null;
                // Each loop resets the first matching object and then breaks; when the container
                // has no object of that type the local stays null and nothing is reset.
                foreach (DataObject obj in Container.GetDataObjectsByType("FluentSolution"))
                {
                    solution = (FluentResultsProvider)obj;
                    solution.Reset();
                    break;
                }

                FluentCase fluentCase = null;
                foreach (DataObject obj in Container.GetDataObjectsByType("FluentCase"))
                {
                    fluentCase = (FluentCase)obj;
                    fluentCase.Reset();
                    break;
                }
            }
        }

        /// <summary>
        /// Asking for the communicator serves as a probe: CortexNotAvailableException means no
        /// solver is attached, and only in that case is the solver launched through the setup
        /// object; any other exception leaves this method.
        /// </summary>
        public void LaunchFluentAndRead(CommandContext context, bool batchMode, bool internallyStarted)
        {
            // if there is no communicator yet
            try
            {
                GetSetupObject(context).GetCommunicator(context);
            }
            catch (CortexNotAvailableException)
            {
                GetSetupObject(context).LaunchFluentAndRead(context, batchMode, true, Container.ContainerReference, internallyStarted);
            }

            // Whether the solver was already attached or just launched, the run calculation page
            // opens only for the Solved, Initial, StartingFluent and StartingFluentWithDisplay
            // states of the setup cell.
            Melviren.ProjectSchematic.Queries.CellState setupState = Melviren.Fluent.Query.GetSetupStatusQuery.InvokeAndWait(context, GetSetupReference(context).Container);
            if (setupState.State == State.Solved || setupState.State == State.Initial ||
                    setupState.State == State.StartingFluent || setupState.State == State.StartingFluentWithDisplay)
            {
                // open the RunCalculation page if the state of setup is Solved or Initial, launching the initialization interview
                GetSetupObject(context).GetCommunicator(context).OpenRunCalculationPage();
            }
        }

        /// <summary>
        /// Lock object owned by the setup; callers dispose it through using blocks wrapped around
        /// reading data, initializing and solving.
        /// </summary>
        private IDisposable GetApplicationLock(IQueryContext context)
        {
            return GetSetupObject(context).GetApplicationLock(context);
        }

        /// <summary>
        /// Goes through GetProperty under the read lock, so it sees the SetProperty writes made by
        /// SetSolutionStatus, CleanSolution and the event handlers.
        /// </summary>
        public SolutionStatus GetSolutionStatus(IQueryContext context)
        {
            SolutionStatus status;
            using (context.ContainerReadLock(Container.ContainerReference))
                status = (SolutionStatus)GetProperty("solutionStatus");

            return status;
        }

        public void SetSolutionStatus(CommandContext context, SolutionStatus status)
        {
            using (context.ContainerWriteLock(Container.ContainerReference))
                SetProperty("solutionStatus", status);
        }

        /// <summary>
        /// Asks the solution list while holding this container's read lock, so the list cannot
        /// change during the lookup.
        /// </summary>
        public bool IsCaseFileRegistered(ICommandContext context, string caseFile)
        {
            bool fileRegistered;
            using (context.ContainerReadLock(Container.ContainerReference))
                fileRegistered = solutionList.IsCaseFileRegistered(context, caseFile);
            return fileRegistered;
        }

        /// <summary>
        /// Launching FLUENT for the it iteration following the scheme-"Normal" procedures
        /// </summary>
        private void LaunchFluentForUpdate(CommandContext context, State state)
        {
            // The setup object is fetched once and reused by both branches below.
            SetupData setup = GetSetupObject(context);
            //506900 - in case that solution is updated but no setup has been performed yet (this could actually be caused by using drill through)
            // The solution cell should not change status in this case, so no process 'Fluent.Launch' needs to be launched.
            if(state == State.Initial ||state == State.EditedSinceLastSave)
            {
                // Here in fact the default working folder (project name\Fluent_Files) will be used as the working folder for FLUENT
                using (IProgressMonitor childMonitor = Utilities.GetChildProgressMonitor(context.ProgressMonitor, false, false, 2))
                {
                    // The child monitor spans two units of the parent's progress, and the launch
                    // command reports into it.
                    childMonitor.BeginTask(Message.Format("Start FLUENT"), 2, null);
                    childMonitor.TaskDetails = Message.Format("Starting FLUENT.....");
                    LaunchFluentCommand.InvokeAndWait(context, childMonitor, Container.ContainerReference, true, true);
                }

                // 506975 After fluent getting launched, send <SetupSaveNeeded> to FLUENT to let FLUENT regenerate setup.cas file for restart
                setup.GetCommunicator(context).SendSetupSaveNeeded(false);
                // After launch the current point is read back into the solver; if the list's
                // current point is -1, LoadSolutionPoint clears the points instead of reading
                // files.
                LoadCurrentSolution(context);

                return;
            }

            else
            {
                // For every other setup state the points are cleared first (the current data
                // becomes the restart file) and the initial condition is refreshed, then the
                // solver is launched in batch mode and reads the setup.
                Refresh(context);

                setup.LaunchFluentAndRead(context, true, false, Container.ContainerReference, true);

                // The container is signalled as refreshed before any initial data is loaded or
                // initialization runs.
                using (context.ContainerWriteLock(Container.ContainerReference))
                    Container.SignalRefreshed();

                using (GetApplicationLock(context))
                {
                    // Loading or initializing happens while the setup's application lock is held.
                    InitializeOrLoadCurrentData(context);
                }

                return;
            }
        }

        /// <summary>
        /// Decides what the solver starts from. Without StartFromExistingData it initializes. With
        /// it, the current data file is used when the solution's mesh info matches the setup's;
        /// failing that, the restart file is used when it exists and its mesh info matches or is
        /// missing; otherwise it initializes. Example: a current data file whose mesh differs from
        /// the setup, plus a restart file saved without mesh info, leads to the restart file's
        /// location being read.
        /// </summary>
        public void InitializeOrLoadCurrentData(CommandContext context)
        {
            bool restartIsEnabled = false;

            using (context.ContainerReadLock(Container.ContainerReference))
            {
                restartIsEnabled = StartFromExistingData;
            }

            if (restartIsEnabled)
            {
                //Note: assuming correct association of the existing files is carried out in Query.GetRunningStateQuery
                string filename = GetDataFileName(context);

                SetupInfoData setupInfo = GetSetupObject(context).SetupInfo;
                // A setup with no SetupInfo yields a null mesh info, which rules out both the
                // current data file and the restart file below.
                MeshInfoData setupMeshInfo = setupInfo == null ? null : setupInfo.MeshInfo;

                if (filename != null)
                {
                    MeshInfoData solutionMeshInfo = null;
                    using (context.ContainerReadLock(Container.ContainerReference))
                    {
                        solutionMeshInfo = SolutionInfo == null ? null : SolutionInfo.MeshInfo;
                        // Missing mesh info on either side counts as incompatible, so the current
                        // data file is dropped.
                        if(solutionMeshInfo == null || setupMeshInfo == null || !setupMeshInfo.IsMeshCompatible(solutionMeshInfo))
                            filename = null;
                    }
                }

                // An empty name is treated like no name, so the restart file is tried next.
                if (filename == null || filename == "")
                {
                    DataReference restartRef = null;
                    MeshInfoData restartMeshInfo = null;
                    using (context.ContainerReadLock(Container.ContainerReference))
                    {
                        restartRef = RestartDataReference;
                        restartMeshInfo = RestartInfoData == null ? null : RestartInfoData.MeshInfo;
                    }

                    // The restart file is only considered when the setup has mesh info to compare
                    // against.
                    if (restartRef != null && setupMeshInfo != null )
                    {
                        // Unlike the current data file, a restart file without stored mesh info is
                        // accepted as compatible.
                        if(restartMeshInfo == null || setupMeshInfo.IsMeshCompatible(restartMeshInfo) )
                            filename = (string)GetEntityPropertyQuery.InvokeAndWait(context, restartRef, "Location");
                    }
                }
                if (filename != null) // InitialConditionFileReference == null does not apply when the fmd file was once loaded and then deleted
                {
                    context.ProgressMonitor.TaskDetails = Message.Format("Loading Initial Solution Data");
                    GetSetupObject(context).GetCommunicator(context).ReadInitData(filename);

                    // The stored run number is pushed after the data is read, so the solver keeps
                    // numbering from this cell's value.
                    int startRunNumber = 0;
                    using (context.ContainerReadLock(Container.ContainerReference))
                    {
                        startRunNumber = RunNumber;
                    }

                    GetSetupObject(context).GetCommunicator(context).UpdateRunNumber(startRunNumber);
                }
                else
                {
                    Initialize(context);               
                }
            }
            else
            {
                Initialize(context);
            }
        }

        /// <summary>
        /// Brings the solution up to date. With restart enabled, a solved setup and existing
        /// output, it may only refresh the initial condition and signal outputs, returning early
        /// when the setup container is not among the modified upstream containers. Otherwise it
        /// makes sure the solver is running and loaded or initialized, checks the solver license,
        /// solves under the application lock, saves, and signals outputs. Cancellation and
        /// communication errors pass through unchanged, any other error is wrapped in
        /// CortexCommException, and the setup editor is closed if needed on every exit.
        /// </summary>
        public void Update(CommandContext context, bool resumeSolution)
        {
            try
            {
                // The first cell returned for this container is taken as the setup cell, and its
                // component state steers every branch below.
                DataReference setupRef =
                    Melviren.ProjectSchematic.Queries.GetCellsForContainer.InvokeAndWait(context,
                                                                 Container.ContainerReference, false).First();
                State setupState =
                    Melviren.ProjectSchematic.Queries.GetComponentStateQuery.InvokeAndWait(context, setupRef).State;

                bool restartIsEnabled = false;

                using (context.ContainerReadLock(Container.ContainerReference))
                {
                    restartIsEnabled = StartFromExistingData;
                }

                // Added for Auto-Setup-Solution
                if( restartIsEnabled &&  // Go or No-go  in editing setup cell(interview page) (and change default value initial fluid field, restart file field or custom field)
                    setupState == State.Solved      && // Update unrequired or still RETRY(load FLUENT) first time failed, and Update first execution
                    Melviren.Fluent.Query.ContainerHasOutput.InvokeAndWait(context, Container.ContainerReference)
                    )
                {
                    // Even without any change in interview page (except rename solution cell and changing description), if we update, "InitializeOrLoadCurrentData()" will be called
                    // which will set the upstream dependent data transfers as modified ("RefreshInitialCondition()" defined within "InitializeOrLoadCurrentData()"). 
                    // So next code block 
                    // with condition "Solved" and "StartFromExistingData is true" will not be executed if reopening, re-editting, without changing default value within 
                    // interview page. So we need to add more condition into the "if" block above to judge whether setup cell really gets (re-)solved, to differentiate 
                    // "modified status" (after being solved) from "state" (there is no "edited") after reopening, re-editting, without changing default value within interview 
                    // page.

                    System.Collections.Generic.List<DataContainerReference> upstreamContainerNames = null;
                    // Called with a null output argument, so only the returned list of containers
                    // is used here, whereas isRefreshRequired reads the grouped dictionary.
                    upstreamContainerNames =
                        GetModifiedUpstreamContainersQuery.InvokeAndWait(context, Container.ContainerReference, null);

                    // Prob: a user defines a valid restart-existing-data folder and update solution cells, and at the first time CFD-Post not updated yet, then he does 
                    // update once again, but in editing setup cell changes any existing data, currently in the context of custom field: from valid existing data to > 
                    // invalid one. Then GFD Setup editor will not reflect the change (Nov., 10, 2009)
                    if (!upstreamContainerNames.Contains(GetSetupReference(context).Container))
                    {
                        // first check to see if initial condition need to be refreshed
                        RefreshInitialConditionIfModified(context);

                        // Both signals are raised before the early return, so the cell reports
                        // refreshed output without the solver running a solve.
                        using (context.ContainerReadLock(Container.ContainerReference))
                        {
                            Container.SignalRefreshed();
                            Container.SignalOutputsGenerated();
                        } 

                    // Returns without launching the solver, checking the license or solving.
                    return;
                    }
                }
                
                SetupData setup = GetSetupObject(context);

                // if fluent hasn't been launched yet
                if (!Utilities.IsFluentRunning(context, Container.ContainerReference))
                    LaunchFluentForUpdate(context, setupState);

                else //fluent already launched, but no solution data yet
                {
                    // to handle the case which setup has been updated but update of solution component has not been performed yet
                    // and Fluent has been launched by starting up the GUI
                    if (setupState != State.Initial && setup.GetCommunicator(context).StartedInternally)
                    {
                        // Clears points, refreshes the initial condition and then loads or
                        // initializes, the same steps the batch launch path takes.
                        Refresh(context);
                        InitializeOrLoadCurrentData(context);
                    }
                    else
                    {
                        // Otherwise the solver state is saved first, and initialization only
                        // follows when restart is off and the setup is neither Initial nor
                        // EditedSinceLastSave.
                        setup.GetCommunicator(context).Save();

                        if (!restartIsEnabled && setupState != State.Initial && setupState != State.EditedSinceLastSave)
                        {
                            using (GetApplicationLock(context))
                            {
                                    Initialize(context);
                            }
                        }
                    }
                }

                // The license is requested after startup and before solving; without one, a
                // batch-mode solver is exited and an ApplicationException is thrown, which the
                // general catch below wraps in CortexCommException.
                setup.GetCommunicator(context).AcquireLicense();
                if(!setup.GetCommunicator(context).IsLicenseAvailable)
                {
                    // 436740 Exit FLUENT console if Fluent was launched internally
                    if(setup.inBatchMode == true)
                        setup.ExitFluent(context);

                    throw new ApplicationException("CFD Solver license not available.");
                }

                IProgressMonitor childProgressMonitor;

                using (GetApplicationLock(context))
                {
                    // No interruption on the Solution_Update command
                    childProgressMonitor = Utilities.GetChildProgressMonitor(context.ProgressMonitor, true, true, 90.0);

                    using (childProgressMonitor)
                    {
                        // Task name, status and details are set before the solve command starts so
                        // the monitor shows them for the whole run.
                        childProgressMonitor.BeginTask(Message.Format("Solve"), 90, null);
                        childProgressMonitor.TaskStatus = Message.Format("Solving...");
                        childProgressMonitor.TaskDetails = Message.Format("Solving...");
 
                        StartSolutionUpdateCommand.InvokeAndWait(context, childProgressMonitor, Container.ContainerReference, resumeSolution);

                    }

                    // 436746 if the command is cancelled, don't overwrite canceled status
                    if(childProgressMonitor.ProgressStatus == ProgressStatus.Cancelled )
                        throw new CommandCancelledException();

                    // The solver state is saved after a completed solve while the application lock
                    // is still held.
                    context.ProgressMonitor.TaskDetails = Message.Format ("Saving Solution...");
                    setup.GetCommunicator(context).Save();
                }

                // Outputs are signalled only after every step above succeeded; any exception skips
                // this line.
                using (context.ContainerWriteLock(Container.ContainerReference))
                    Container.SignalOutputsGenerated();
            }
            catch (CommandCancelledException)
            {
                // Rethrown as is so the general handler below does not wrap it.
                throw;
            }
            catch (CortexCommException)
            {
                throw;
            }
            catch (Exception e)
            {
                // adding an exception around the core axail communication components
                throw new CortexCommException("Update Solution Failed", e);
            }
            finally
            {
                // Runs after success, after the early return and on every exception path.
                GetSetupObject(context).CloseEditorIfNeeded(context);
            }
        }

        /// <summary>
        /// Looks for a modified upstream container registered under FluentSetup and compares last
        /// update times; it returns true only when that upstream container was updated later than
        /// this one. Only the first container under the key is compared. Example: local time 100
        /// and upstream time 120 give true, equal times give false, and no FluentSetup entry gives
        /// false.
        /// </summary>
        public bool isRefreshRequired(CommandContext context)
        {
            Output<Dictionary<string, List<DataContainerReference>>> upstreamContainers = new Output<Dictionary<string, List<DataContainerReference>>>();
            GetModifiedUpstreamContainersQuery.InvokeAndWait(context, Container.ContainerReference, upstreamContainers);

            Dictionary<string, List<DataContainerReference>> upstreamList = upstreamContainers.Get();
            foreach (KeyValuePair<string, List<DataContainerReference>> kvp in upstreamList)
            {
                if (kvp.Key == "FluentSetup")
                {
                    long localUpdateTime = context.Project.GetLastUpdateTime(Container.ContainerReference);
                    long remoteUpdateTime = context.Project.GetLastUpdateTime(kvp.Value[0]);
                    Console.WriteLine(" Times are {0}, {1}", localUpdateTime, remoteUpdateTime);
                    if (remoteUpdateTime > localUpdateTime)
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// A result counts as intermediate when the solution list does not mark its current point
        /// as final; LoadSolutionPoint uses this to decide whether to push the run number and start
        /// a new run.
        /// </summary>
        public bool isIntermediateResult(IQueryContext context)
        {
            bool isIntermediate;
            using (context.ContainerReadLock(Container.ContainerReference))
                isIntermediate = !solutionList.IsFinalSolution(solutionList.CurrentPoint);

            return isIntermediate;
        }

        /// <summary>
        /// Unregisters the restart data file when one is set, then clears both the reference and
        /// the info copy, even when no file was set.
        /// </summary>
        public void RemoveRestartFile(CommandContext context)
        {
            DataReference restartReference = null;

            using (context.ContainerReadLock(Container.ContainerReference))
                restartReference = RestartDataReference;

            if (restartReference != null)
                UnregisterFileCommand.InvokeAndWait(context, restartReference, false, true);

            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                RestartDataReference = null;
                RestartInfoData = null;
            }
        }

        /// <summary>
        /// Turns the current data file into the restart file so it survives clearing the solution
        /// points. An earlier restart file is unregistered first, the same path is registered again
        /// as a Data file, and that reference replaces the old one. Solution info is copied only
        /// when the current point is above zero; at zero or -1 the restart info is null, which
        /// InitializeOrLoadCurrentData accepts as compatible. Without a current data file nothing
        /// changes.
        /// </summary>
        public void SaveCurrentFileForRestart(CommandContext context)
        {
            DataReference dataRef = GetDataFileRef(context);

            if (dataRef != null)
            {
                RemoveRestartFile(context);

                string filename = (string)GetEntityPropertyQuery.InvokeAndWait(context, dataRef, "Location");
                dataRef = RegisterFileCommand.InvokeAndWait(context, filename, FileTypeManager.Instance.GetFileTypeReference(FileType.Data, context));

                // GetCurrentSolutionPoint also sets the monitor detail text to loading the current
                // solution.
                int iteration = GetCurrentSolutionPoint(context);
                
                GetSetupObject(context);

                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    RestartDataReference = dataRef;
                    if (iteration > 0)
                    {
                        RestartInfoData = new SolutionInfoData(SolutionInfo);
                    }
                    else
                    {
                        RestartInfoData = null;
                    }
                }
            }
        }

        /// <summary>
        /// Prepares the cell for a new run against a possibly changed setup: points are cleared
        /// while the current data is kept as the restart file, mesh and model info are read again
        /// only when the solver has not refreshed the mesh itself and the editor is open, the
        /// initial condition is refreshed if upstream changed, and the container is signalled
        /// refreshed and modified.
        /// </summary>
        public void Refresh(CommandContext context)
        {
                bool check = true;
                if (check)
                {
                    ClearAllPoints(context);

                    SetupData setup = GetSetupObject(context);
                    if (!setup.AppHasRefreshedMesh(context))
                    {
                        // 630596 ViewTableSystemStateQuery.InvokeAndWait(context); adds connection to RMA, which is not desirable for batch mode launching. 
                        // So we make sure the below two functions get called only when FLUENT has already been launched
                        if (setup.IsEditorOpen(context))
                        {
                            setup.ReadMeshAndModelInfo(context);
                            setup.GetCommunicator(context).UpdatetoNewRun();
                        }
                    }

                    RefreshInitialConditionIfModified(context);

                    using (context.ContainerWriteLock(Container.ContainerReference))
                    {
                        context.Project.SignalRefreshed(Container.ContainerReference);
                        context.Project.SignalModified(Container.ContainerReference);
                    }
                }
        }

        /// <summary>
        /// The restart copy must be taken before the list is cleared, because the current data file
        /// reference comes from the point that the clear removes.
        /// </summary>
        public void ClearAllPoints(CommandContext context)
        {
                SaveCurrentFileForRestart(context);

                GetSolutionList(context).ClearAllPoints(context, false);
        }

        /// <summary>
        /// Makes sure the container holds a results provider and a case object, creating each under
        /// a write lock when missing. A context without write permission is rejected before
        /// anything is created; a writable context that is not a CommandContext leaves cc null, so
        /// nothing is created.
        /// </summary>
        public override void PopulateProviders(ICommandContext context)
        {
            // only want to run this codes within solutiondata (not FluentResultsProvider)
            FluentResultsProvider resultsMgr = null;
            foreach (DataObject obj in Container.GetDataObjectsByType("FluentSolution"))
            {
                resultsMgr = (FluentResultsProvider)obj;
                break;
            }

            CommandContext cc = null;
            if( context.AllowDataWrite )
                cc = context as CommandContext;
            else
                throw new ApplicationException("PopulateProviders passed a context without write permissions.");
            
            // compatibility code
            if (resultsMgr == null && cc != null)
            {    
                using (cc.ContainerWriteLock(Container.ContainerReference))
                    resultsMgr = new FluentResultsProvider(OldEntityName, Container);
            }

            FluentCase fluentCase = null;
            foreach (DataObject obj in Container.GetDataObjectsByType("FluentCase"))
            {
                fluentCase = (FluentCase)obj;
                break;
            }

            if (fluentCase == null && cc != null)
            {
                using (cc.ContainerWriteLock(Container.ContainerReference))
                    fluentCase = new FluentCase("FluentCase", Container);
            }
            
        }

        /// <summary>
        /// Links this solution and its setup in both directions. Without a given reference, the
        /// first SetupData source is used; with no sources the method returns without linking, and
        /// exceptions from the lookup are swallowed. The reference is stored here first, then the
        /// setup object records this object's reference under a write lock on the setup's
        /// container.
        /// </summary>
        public void SetSetupConnection(CommandContext context, DataReference setupRef)
        {          
            if (setupRef == null)
            {
                try
                {
                    List<DataReference> refList = GetSourceReferences(new[] { "SetupData" }, context);
                    if (refList.Count == 0) return;

                    setupRef = refList[0];
                }
                catch { }
            }

            using (context.ContainerWriteLock(Container.ContainerReference))
                Setup = setupRef;

            SetupData sdo = GetSetupObject(context);

            // After saving this solutionData reference, save a solutionData reference in the setup object
            using (context.ContainerWriteLock(setupRef.Container))
                sdo.SetSolutionReference(context, GetDataReference());
        }

        // so that SolutionData knows about the setup-to-solution data connection
        public void UpdateInitialConditionUpstreamConnection(CommandContext context, Dictionary<string, List<DataContainerReference>> dataSources)
        {
            // Any previous connection is released before a new one is sought, so at most one key
            // is held, and with no upstream FluentSolution source the cell ends with no
            // connection.
            ReleaseInitialConditionUpstreamDataConnection(context);

                string initCondDataType = "FluentSolution";

                if (dataSources.ContainsKey(initCondDataType))
                {
                    // More than one upstream solution container is rejected; with exactly one, the
                    // first FluentSolution object found in it is used.
                    if (dataSources[initCondDataType].Count > 1)
                        throw new ApplicationException("Solution doesn't support more than one incoming initial condition.");

                    DataReference initCondDataRef = null;
                    DataContainerReference containerRef = dataSources[initCondDataType][0];

                    // find the upstream data object this component is connected to
                    using (context.ContainerReadLock(containerRef))
                        foreach (DataReference objRef in context.Project.GetDataReferencesByType(containerRef, initCondDataType))
                        {
                            initCondDataRef = objRef;
                            break;
                        }

                    if (initCondDataRef != null)
                    {
                        // The upstream object fills pairedKey through the Output wrapper while its
                        // AcquireDataConnection method runs.
                        Output<Guid> pairedKey = new Output<Guid>();
                        CommandManager.ArgDictionary args = new CommandManager.ArgDictionary();
                        args.Add("ConnectionKey", pairedKey);
                        context.InvokeMethodAndWait(initCondDataRef, "AcquireDataConnection", args);

                        bool changedConnection = false;
                        // seprate statement so as to not hold a write lock when making a cortex call
                        using (context.ContainerWriteLock(Container.ContainerReference))
                        {
                            InitialConditionConnectionKey = pairedKey.Get();
                            InitialConditionEntity = initCondDataRef;
                            if (InitialConditionConnectionKey == Guid.Empty)
                                throw new ApplicationException("Data connection to initial results failed: no key returned");
                            changedConnection = true;
                         }
                        // Once a connection is in place the setup's InitializationValid flag is
                        // set, and it is written only when it is currently false.
                        if (changedConnection)
                        {
                            // ----- 506163 set InitializationValid to true here to make setup stay solved if connection is reacquired -----
                            SetupData sdo = GetSetupObject(context);
                            using (context.ContainerWriteLock(sdo.Container.ContainerReference))
                            {
                                if ((bool)sdo.GetProperty("InitializationValid") == false)
                                {
                                    sdo.SetProperty("InitializationValid", true);
                                }
                            }
                        }

                    }
                }
        }
            
        /// <summary>
        /// Nothing happens when no key is held; otherwise the key is released on the upstream
        /// entity before both fields are cleared under this container's write lock.
        /// </summary>
        public void ReleaseInitialConditionUpstreamDataConnection(CommandContext context)
        {
            Guid pairedKey = Guid.Empty;
            DataReference entityRef = null;

            using (context.ContainerReadLock(Container.ContainerReference))
            {
                pairedKey = InitialConditionConnectionKey;
                entityRef = InitialConditionEntity;
            }

            if (pairedKey != Guid.Empty)
            {
                ArgDictionary args = new ArgDictionary();
                args.Add("ConnectionKey", pairedKey);
                context.InvokeMethodAndWait(entityRef, "ReleaseDataConnection", args);

                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    InitialConditionConnectionKey = Guid.Empty;
                    InitialConditionEntity = null;
                }
            }
        }

        /// <summary>
        /// Detaches the file from this container before unregistering it, and clears the field even
        /// when it was already null.
        /// </summary>
        public void RemoveInitialConditionFile(CommandContext context)
        {
            DataReference ICFile = null;
            using (context.ContainerReadLock(Container.ContainerReference))
                ICFile = InitialConditionFileReference;
            if (ICFile != null)
            {
                DisassociateFileWithContainerCommand.InvokeAndWait(context, ICFile, Container.ContainerReference);
                UnregisterFileCommand.InvokeAndWait(context, ICFile, false, false);
            }

            using (context.ContainerWriteLock(Container.ContainerReference))
                InitialConditionFileReference = null;

        }

        /// <summary>
        /// Replaces the initial condition file with what the upstream solution currently provides:
        /// the old file is removed, RetrieveData is invoked on the upstream entity with the stored
        /// key, and the returned object's DataFile is registered again by its location, associated
        /// with this container and stored. No entity or a null result leaves the cell without an
        /// initial condition file.
        /// </summary>
        public void RefreshInitialCondition(CommandContext context)
        {
            DataReference entity;
            Guid pairedKey;

            RemoveInitialConditionFile(context); // clean up

            using (context.ContainerReadLock(Container.ContainerReference))
            {
                entity = InitialConditionEntity;
                pairedKey = InitialConditionConnectionKey;
            }

            if (entity != null)
            {
                // retrieve data
                Output<DataReference> retrieveData = new Output<DataReference>();
                CommandManager.ArgDictionary retrieveDataArgs = new CommandManager.ArgDictionary();
                retrieveDataArgs.Add("ConnectionKey", pairedKey);
                retrieveDataArgs.Add("Data", retrieveData);
                context.InvokeMethodAndWait(entity, "RetrieveData", retrieveDataArgs);

                if (retrieveData.Get() != null)
                {
                    DataReference dataRef = (DataReference)retrieveData.Get();

                    // extract setup file and register it.
                    DataReference setupFileRef = (DataReference)GetEntityPropertyQuery.InvokeAndWait(context, dataRef, "DataFile");
                    string setupFile = (string)GetEntityPropertyQuery.InvokeAndWait(context, setupFileRef, "Location");
                    DataReference setupFileTypeRef = (DataReference)GetEntityPropertyQuery.InvokeAndWait(context, setupFileRef, "FileType");
                    DataReference setupCopyFileRef = RegisterFileCommand.InvokeAndWait(context, setupFile, setupFileTypeRef);

                    // associate the file with this container
                    AssociateFileWithContainerCommand.InvokeAndWait(context, setupCopyFileRef, Container.ContainerReference);

                    using (context.ContainerWriteLock(Container.ContainerReference))
                        InitialConditionFileReference = setupCopyFileRef;
                }
            }
        }

        // Handling of the initial condition got simpler.  This should maybe stay temporarily so that
        // we clean up a lot of data transfer notification stuff.
        // We should be left with a single Solution -> Setup data transfer link.
        public void RefreshInitialConditionIfModified(CommandContext context)
        {
            // The query fills the Output with modified upstream containers grouped by data type.
            Output<Dictionary<string, List<DataContainerReference>>> upstreamContainers = new Output<Dictionary<string, List<DataContainerReference>>>();
            GetModifiedUpstreamContainersQuery.InvokeAndWait(context, Container.ContainerReference, upstreamContainers);

            Dictionary<string, List<DataContainerReference>> upstreamList = upstreamContainers.Get();

            string initCondDataType = "FluentSolution";

            // Refreshes only when the FluentSolution entry exists and lists at least one
            // container; a missing key or empty list leaves the current file in place.
            if ( upstreamList.ContainsKey(initCondDataType) && upstreamList[initCondDataType].Count > 0)
            {
                RefreshInitialCondition(context);
            }

        }

        /// <summary>
        /// Under the application lock, tells the solver to start a new run, then either reads the
        /// initial condition file, changes to the setup's working directory and pushes the stored
        /// run number, or runs a plain solver initialization when no such file is registered.
        /// </summary>
        public void Initialize(CommandContext context)
        {
                using (GetApplicationLock(context))
                {
                    SetupData setup = GetSetupObject(context);

                    DataReference RefSetupFileRef = null;
                    using (context.ContainerReadLock(Container.ContainerReference))
                        RefSetupFileRef = InitialConditionFileReference;

                    // 511788 - this fix helps to maintain the solver settings when the update button is clicked after the setup update.
                    //   only reset the settings to defaults when there's no saved case/data file according to Solution -> Data Connections
                    setup.GetCommunicator(context).UpdatetoNewRun();


                    // if reference to read setup file is not null do not initialize just load the setup file and the data file.
                    // This happens in two scenarios: 1. When data transfer connection is connected/disconnected from initial condition interview.
                    //                                2. When the solution data saved in Fluent and launche back.

                    if (RefSetupFileRef != null)
                    {
                        context.ProgressMonitor.TaskDetails = Message.Format("Loading Initial Solution Data");

                        // read the setup file into fluent
                        string FluentReadSetupFile = (string)GetEntityPropertyQuery.InvokeAndWait(context, RefSetupFileRef, "Location");
                        setup.GetCommunicator(context).ReadInitData(FluentReadSetupFile);
                        setup.GetCommunicator(context).ChangeDirectory(setup.GetWorkingDirectory(context));

                        // For run numbering: restart file may be from a later run if file is overwritten, use this to fix the run number.
						int startRunNumber = 0;
                        using (context.ContainerReadLock(Container.ContainerReference))
                        {
                            startRunNumber = RunNumber;
                        }

                        setup.GetCommunicator(context).UpdateRunNumber(startRunNumber);
                    }

                    else // initialize the setup
                    {
                        context.ProgressMonitor.TaskDetails = Message.Format("Initializing Solution");
                        setup.GetCommunicator(context).Initialize();
                    }
                }

        }

        /// <summary>
        /// Hands a fresh key to a downstream consumer and records it under its data type, creating
        /// the list on first use; each call adds a new key, so a consumer calling twice holds two
        /// keys.
        /// </summary>
        public Guid AcquireSolutionConnection(CommandContext context, string dataType)
        {
            Guid key = Guid.NewGuid();

            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                if (!DataConnections.ContainsKey(dataType))
                    DataConnections[dataType] = new List<Guid>();

                DataConnections[dataType].Add(key);
            }

            return key;
        }

        /// <summary>
        /// Unknown types or keys are ignored, and an emptied list stays in the dictionary, so a
        /// later RetrieveData with a released key fails with the key-not-found message rather than
        /// the unsupported-type one.
        /// </summary>
        public void ReleaseSolutionConnection(CommandContext context, Guid connectionKey, string dataType)
        {
            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                if (DataConnections.ContainsKey(dataType) && DataConnections[dataType].Contains(connectionKey))
                    DataConnections[dataType].Remove(connectionKey);
            }
        }

        public void OnSystemRename(ICommandContext context, string oldBaseName, string newBaseName)
        {
        }
     
        /// <summary>
        /// Swaps the initial condition and restart references for the design point's copies,
        /// passing null references through unchanged, writes both back under one write lock, and
        /// then lets the solution list adjust its own file references.
        /// </summary>
        public void OnDPChange(CommandContext context)
        {
            DataReference initialConditionRef = null;
            DataReference restartDataRef = null;
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                  initialConditionRef = InitialConditionFileReference;
                  restartDataRef = RestartDataReference;
            }

            if (initialConditionRef != null)
                initialConditionRef = GetDesignPointFileQuery.InvokeAndWait(context, initialConditionRef, null);
 
            if(restartDataRef != null)
                restartDataRef = GetDesignPointFileQuery.InvokeAndWait(context, restartDataRef, null);

            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                InitialConditionFileReference = initialConditionRef;
                RestartDataReference = restartDataRef;
            }



            GetSolutionList(context).FixFileReferenceOnDPChange(context);
        }

        #region fileops

        /// <summary>
        /// A read must name a case file the solution list already knows and also turns an
        /// Interrupted status into Finished; a write registers the file, pushes history and then
        /// makes its iteration the current point. Any other operation string throws.
        /// </summary>
        private void HandleCaseFileOperation(CommandContext context, string fileName, string operation, int iteration, float flowTime, int timeStep)
        {
            if (operation == "read")
            {
                // case file must be registered
                if (!GetSolutionList(context).IsCaseFileRegistered(context, fileName))
                    throw new ApplicationException("Cannot load a case file not registered with this cell");

                RegisterCaseFile(context, fileName, iteration, flowTime, timeStep);

                if (GetSolutionStatus(context) == SolutionStatus.Interrupted)
                {
                    SetSolutionStatus(context, SolutionStatus.Finished);
                }
            }
            else if (operation == "write")
            {
                RegisterCaseFile(context, fileName, iteration, flowTime, timeStep);
                UpdateSolutionHistory(context);
                GetSolutionList(context).SetCurrentSolutionPoint(context, iteration, Container.ContainerReference);
            }
            else
                throw new ApplicationException("Unknown file operation");
        }

        /// <summary>
        /// Detaches the current data file and, when still alive, the current case file from this
        /// container, records the new case file in the solution list, and attaches whatever the
        /// list then reports as the current case file; no data file is attached again here.
        /// </summary>
        private void RegisterCaseFile(CommandContext context, string fileName, int iteration, float flowTime, int timeStep)
        {              
            DataReference curCaseRef = GetCaseFileRef(context);
            DataReference curDataRef = GetDataFileRef(context);

            if (curDataRef != null)
            {
                DisassociateFileWithContainerCommand.InvokeAndWait(context, curDataRef, Container.ContainerReference);
            }
            if (curCaseRef != null && curCaseRef.IsAlive)
            {
                DisassociateFileWithContainerCommand.InvokeAndWait(context, curCaseRef, Container.ContainerReference);
            }

                GetSolutionList(context).RegisterCaseFile(context, fileName, iteration, flowTime, timeStep);

                curCaseRef = GetCaseFileRef(context);
                AssociateFileWithContainerCommand.InvokeAndWait(context, curCaseRef, Container.ContainerReference);
        }

        /// <summary>
        /// Same pattern for data files: detach the current one, register the new one in the list,
        /// and attach the list's new current data file.
        /// </summary>
        private void RegisterDataFile(CommandContext context, string fileName, int iteration, float flowTime, int timeStep)
        {
                DataReference curDataRef = GetDataFileRef(context);

                if (curDataRef != null)
                {
                    DisassociateFileWithContainerCommand.InvokeAndWait(context, curDataRef, Container.ContainerReference);
                }

                GetSolutionList(context).RegisterDataFile(context, fileName, iteration, flowTime, timeStep);

                curDataRef = GetDataFileRef(context);
                AssociateFileWithContainerCommand.InvokeAndWait(context, curDataRef, Container.ContainerReference);
        }
      
        /// <summary>
        /// A read must name a data file already known to the list; any other operation string than
        /// read or write throws.
        /// </summary>
        private void HandleDataFileOperation(CommandContext context, string fileName, string operation, int iteration, float flowTime, int timeStep)
        {
            if (operation == "read")
            {
                // data file must already be registered with cell.
                if (!GetSolutionList(context).IsDataFileRegistered(context, fileName))
                    throw new ApplicationException("Cannot load a data file not registered with this cell");

                RegisterDataFile(context, fileName, iteration, flowTime, timeStep);
            }
            else if (operation == "write")
            {
                // Before a written data file is registered, the list drops files after the current
                // point and the restart file is removed.
                GetSolutionList(context).ClearPostCurrentFiles(context);
                RemoveRestartFile(context);

                RegisterDataFile(context, fileName, iteration, flowTime, timeStep);
                UpdateSolutionHistory(context);
                GetSolutionList(context).SetCurrentSolutionPoint(context, iteration, Container.ContainerReference);
            }
            else
                throw new ApplicationException("Unknown file operation");
        }

        /// <summary>
        /// Routes a file reported by the solver by its type: case and data files go through the
        /// registration helpers, auxiliary files are attached to the current solution point,
        /// boundary condition files are accepted without action, and mesh, unknown and unlisted
        /// types throw.
        /// </summary>
        public void HandleFileOperation(CommandContext context, string fileName, FileType fileType, string operation, int iteration, float flowTime, int timeStep)
        {
            switch (fileType)
            {
                case FileType.Mesh:
                    throw new ApplicationException("Cannot load a new mesh");

                case FileType.Case:
                    HandleCaseFileOperation(context, fileName, operation, iteration, flowTime, timeStep);
                    break;

                case FileType.Data:
                    HandleDataFileOperation(context, fileName, operation, iteration, flowTime, timeStep);
                    // Progress comes from the reported position after the data file is registered.
                    // Unsteady uses flow time as a float: 1.0 of a limit of 3 gives about 33.3.
                    // Steady uses whole-number arithmetic: iteration 1 of 3 gives 100 / 3 = 33,
                    // and iteration 50 of 200 gives 25.
                    bool unsteady = GetCurrentPoint(context).Unsteady;

                    // Here it follows the FLUENT Scheme file reader, see reader.scm
                    // For unsteady solution:  (sprintf "updating progress %d" (+ 10 (/ (cx-floor (* FLOWTIME-ADJ 100)) MAXTS)))
                    // For steady solution:    (sprintf "updating progress %d" (+ 10 (/ (cx-floor (* index-ADJ 100)) MXIE))) 
                    float percentDone = 0;
                    using (context.ContainerReadLock(Container.ContainerReference))
                    {
                        if (unsteady)
                            percentDone = flowTime * 100 / _maxIterOrTimeSteps;
                        else
                            percentDone = iteration * 100 / _maxIterOrTimeSteps;
                    }

                    // The monitor is only updated while running, so a cancelled or finished
                    // monitor keeps its state.
                    if (context.ProgressMonitor.ProgressStatus == ProgressStatus.Running)
                        context.ProgressMonitor.UpdateTask((int)percentDone);

                    break;

                case FileType.Pdf:
                    // These auxiliary types are attached to whichever point is current when the
                    // solver reports the file.
                    solutionList.GetCurrentPoint().SetPdfFile(context, fileName);
                    break;

                case FileType.S2s:
                    solutionList.GetCurrentPoint().SetS2sFile(context, fileName);
                    break;

                case FileType.Flamelet:
                    solutionList.GetCurrentPoint().SetFlameletFile(context, fileName);
                    break;

                case FileType.Wave:
                    solutionList.GetCurrentPoint().SetWaveFile(context, fileName);
                    break;

                case FileType.Dtrm:
                    solutionList.GetCurrentPoint().SetDtrmFile(context, fileName);
                    break;

                case FileType.Udf:                                                                       
                    solutionList.GetCurrentPoint().SetUdfFile(context, fileName);                        
                    break;                                                                               
                                                                                                         
                case FileType.Udflib:                                                                    
                    solutionList.GetCurrentPoint().SetUdfLib(context, fileName);                         
                    break;

                case FileType.SurfaceMonitors:
                    solutionList.GetCurrentPoint().SetSurfaceMonitors(context, fileName);
                    break;

                case FileType.VolumeMonitors:
                    solutionList.GetCurrentPoint().SetVolumeMonitors(context, fileName);
                    break;

                case FileType.ParticleInjections:
                    solutionList.GetCurrentPoint().SetParticleInjections(context, fileName);
                    break;

                case FileType.Bc:
                    // Boundary condition files are accepted so they do not reach the throwing
                    // default case.
                    break;

                case FileType.Unknown:
                default:
                    throw new ApplicationException("Unable to handle filetype" + fileType.ToString());
            }
        }
        #endregion

        /// <summary>
        /// These getters copy the list under lock and ask it for the current point's file; the name
        /// getters pass the context to the list, the reference getters do not.
        /// </summary>
        public DataReference GetCaseFileRef(IQueryContext context)
        {
            return GetSolutionList(context).GetCurrentCaseFileRef();
        }

        public DataReference GetDataFileRef(IQueryContext context)
        {
            return GetSolutionList(context).GetCurrentDataFileRef();
        }

        public string GetCaseFileName(IQueryContext context)
        {
            return GetSolutionList(context).GetCurrentCaseFile(context);
        }

        public string GetDataFileName(IQueryContext context)
        {
            return GetSolutionList(context).GetCurrentDataFile(context);
        }
        #endregion // Behavior methods

        #region cortex event handlers
        /// <summary>
        /// Dispatches a solver event by its EventName; an event without that key is ignored
        /// entirely, while unknown names skip the branches and only reach the file registration
        /// check at the end.
        /// </summary>
        public void HandleEvent(CommandContext context, Dictionary<string, string> eventInfo)
        {
            if (!eventInfo.ContainsKey("EventName"))
                return;
            string eventName = eventInfo["EventName"];


            SetupData sdo = GetSetupObject(context);

            if (eventName == "SolutionStatusUpdate")
            {
                // Status updates and grid check events both feed the event data into SolutionInfo
                // under this container's write lock.
                using (context.ContainerWriteLock(Container.ContainerReference))
                    SolutionInfo.HandleSolutionStatusData(context, eventInfo);
            }
            else if (eventName == "SolutionGridCheck")
            {
                using (context.ContainerWriteLock(Container.ContainerReference))
                    SolutionInfo.HandleSolutionStatusData(context, eventInfo);
            }
            else if (eventName == "SolutionInitialized")
            {    
                LoadSavedSolutionCommand.InvokeAndWait(context, Container.ContainerReference, -1);
            }
            else if (eventName == "CALCULATION-START")
            {
                int maxAllowedSolutionFiles = -1;
                long maxIterOrTimeSteps = -1;
                bool usingSolutionStrategy =false;
                // The three values are parsed in order inside one try, so a failure keeps the
                // failed value and those after it at their defaults; for example, a missing
                // MaxIterOrTimeStep keeps the limit at -1 and the strategy flag false while an
                // already parsed file limit is kept.
                try
                {
                    // this event has only been implemented in 11.1
                    // this value sets how many solution files are kept, -1/0 means unlimited/all will be kept
                    maxAllowedSolutionFiles = int.Parse(eventInfo["MaxAllowedSolutionFiles"], CultureInfo.InvariantCulture);

                    maxIterOrTimeSteps = long.Parse(eventInfo["MaxIterOrTimeStep"], CultureInfo.InvariantCulture);

                    usingSolutionStrategy = bool.Parse(eventInfo["UsingSolutionStrategy"]);
                }
                catch(Exception)
                { }

                // Completeness is sampled before and after the setup's providers are populated, so
                // the setup's outputs are signalled only on the step from incomplete to complete.
                bool setupIsPreviouslyComplete = sdo.isSetupComplete(context);
                using (context.ContainerWriteLock(sdo.Container.ContainerReference))
                {
                    // A limit of zero or -1 marks iterations as not specified.
                    sdo.UserData.IterationsSpecified = (maxIterOrTimeSteps > 0);

                    // 381168 - make sure the product initialization validity flag is true
                    // before calling PopulateProviders()
                    sdo.UserData.InitializationValid = true;

                    // indicate if solution status should be shown as running 488155
                    sdo.UserData.UsingSolutionStrategy = usingSolutionStrategy;
                }

                sdo.PopulateProviders(context);
                bool setupIsComplete = sdo.isSetupComplete(context);

                if (setupIsComplete && !setupIsPreviouslyComplete)
                {
                    using (context.ContainerWriteLock(sdo.Container.ContainerReference))
                    {
                        sdo.Container.SignalOutputsGenerated();
                    }
                }

                // A limit of -1 means none was parsed and leaves the divisor, file limit and later
                // files untouched; a limit of zero is stored as one so the progress division stays
                // valid, and files after the current point are then cleared.
                if (maxIterOrTimeSteps > -1)
                {
                    using (context.ContainerWriteLock(Container.ContainerReference))
                    {
                        _maxIterOrTimeSteps = (maxIterOrTimeSteps > 0) ? maxIterOrTimeSteps : 1;
                        solutionList.MaxAllowed = maxAllowedSolutionFiles;
                    }
                    //lets blow away everything except current data point
                    solutionList.ClearPostCurrentFiles(context);
                }
                

                // clears mesh
                if (sdo.AppHasRefreshedMesh(context))
                {
                    // The container is signalled refreshed only when the setup reports that the
                    // solver refreshed the mesh.
                    using (context.ContainerWriteLock(Container.ContainerReference))
                        Container.SignalRefreshed();
                }

                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    context.Project.SignalModified(Container.ContainerReference);

                    // forcing these to save the state for cleaning the data model after FLUENT closes
                    // without this the databases are never saved in the project, and so there is no saved data if the user goes into DM again before saving 
                    SetProperty("solutionStatus", SolutionStatus.Iterating);
                }

                Utilities.ForceViewRefreshAsync(context, "Refresh View: Solution Started");
            }
            else if (eventName == "CALCULATION-COMPLETE")
            {
                // Status is set to Finished before providers are populated and history is sent,
                // and outputs are signalled last.
                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    SetProperty("solutionStatus", SolutionStatus.Finished);
                }

                PopulateProviders(context);

                UpdateSolutionHistory(context);

                // signals postprocess to read current solution
                using (context.ContainerWriteLock(Container.ContainerReference))
                    Container.SignalOutputsGenerated();
            }
            else if ( eventName == "CALCULATION-INTERRUPTED" )
            {
                // Same order as completion, with Interrupted as the stored status; reading a case
                // file later moves it to Finished.
                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    solutionStatus = SolutionStatus.Interrupted;
                }

                PopulateProviders(context);

                UpdateSolutionHistory(context);

                // signals postprocess to read current solution
                using (context.ContainerWriteLock(Container.ContainerReference))
                    Container.SignalOutputsGenerated();
            }

            // 499795, after launching fluent and calculation initialization, the case and data files are registered to link to CFD-post update
            if (GetCurrentPoint(context) == null)
            {
                // fileName holds the setup's case file and filename its data file; each one that
                // is not null is registered at iteration zero with zero flow time and time step.
                string fileName = sdo.GetCaseFileName(context);
                string filename = sdo.GetDataFileName(context);

                if (fileName != null)
                    RegisterCaseFile(context, fileName, 0, 0.0f, 0);

                if (filename != null)
                    RegisterDataFile(context, filename, 0, 0.0f, 0);
            } 

        }

        #endregion // cortex event handlers

        #region cortex commands


        /// <summary>
        /// Acts only while the status is Iterating; a missing solver or a cancelled command ends
        /// the call quietly.
        /// </summary>
        public void InterruptFluent(ICommandContext context)
        {
            if (GetSolutionStatus(context) == SolutionStatus.Iterating)
            {
                try
                {
                    SetupData sdo = GetSetupObject(context);
                    ICortexCommunication cc = sdo.GetCommunicator(context);
                    cc.Interrupt();
                }
                catch (CortexNotAvailableException)
                {
                }
                catch (CommandCancelledException)
                {
                    // ignore
                }
            }
        }

        public void StopFluent(CommandContext context)
        {
            SetupData setup = GetSetupObject(context);
            // A null setup object leaves the solver untouched.
            if (setup != null)
                setup.StopFluent(context);
        }
        #endregion


        public void DuplicateFiles(CommandContext context, string oldBaseName, string newBaseName)
        {
        }

        /// <summary>
        /// Besides returning the list's current point, this sets the monitor detail text, so
        /// callers such as SaveCurrentFileForRestart and RetrieveData change that text too.
        /// </summary>
        public int GetCurrentSolutionPoint(CommandContext context)
        {
               int curPoint = -1;
                context.ProgressMonitor.TaskDetails = Message.Format("Loading Current Solution");
                using (context.ContainerReadLock(Container.ContainerReference))
                {
                    SolutionListManager slm = solutionList;
                    curPoint = slm.CurrentPoint;
                }
   
            return curPoint;
        }

        public void LoadCurrentSolution(CommandContext context)
        {
            // Reads back whichever point the list holds as current, and a current point of -1
            // clears the points.
            LoadSolutionPoint(context, GetCurrentSolutionPoint(context));
        }

        /// <summary>
        /// Loads one stored point into the solver. With -1 it clears all points, signals the cell
        /// modified, sends history and refreshes the view without reading files. Otherwise, under
        /// the application lock, the point's case file is read, then its data file if present, the
        /// point becomes current, and for an intermediate point the stored run number is pushed and
        /// a new run started. A point without a case file changes nothing.
        /// </summary>
        public void LoadSolutionPoint(CommandContext context, int iteration)
        {
            SetupData setup = GetSetupObject(context);

            string caseFile = null;
            string dataFile = null;

            if (setup == null)
                return;

            SolutionListManager slm = GetSolutionList(context);

            if (iteration == -1)
            {
                slm.ClearAllPoints(context, false);
                using (context.ContainerWriteLock(Container.ContainerReference))
                    context.Project.SignalModified(Container.ContainerReference);
               
                UpdateSolutionHistory(context);
                Utilities.ForceViewRefreshAsync(context, "Refresh View: Solution Initialized");
                return;
            }

            using (GetApplicationLock(context))
            {
                caseFile = slm.GetCaseFile(context, iteration);
                if (caseFile != null)
                {
                    context.ProgressMonitor.TaskDetails = Message.Format("Loading Solution Data");
                    setup.ReadCase(context, caseFile);

                    dataFile = slm.GetDataFile(context, iteration);
                    if (dataFile != null)
                        setup.ReadData(context, dataFile);

                    SetCurrentSolutionPoint(context, iteration);

                    // For run numbering: restart file may be from a later run if file is overwritten, use this to fix the run number.
                    int startRunNum = 0;
                    if (isIntermediateResult(context))
                    {
                        using (context.ContainerReadLock(Container.ContainerReference))
                        {
                            startRunNum = RunNumber;
                        }
                        setup.GetCommunicator(context).UpdateRunNumber(startRunNum);
                        setup.GetCommunicator(context).UpdatetoNewRun();
                    }
                }
            }
        }

        public void DeleteSolutionPoint(CommandContext context, int iteration, bool deleteFiles)
        {
            // A null solution list is skipped, otherwise the list itself handles the point and its
            // files.
            SolutionListManager slm = GetSolutionList(context);
            if (slm != null)
                slm.DeleteSolutionPoint(context, iteration, deleteFiles);
        }

        /// <summary>
        /// Serves a downstream consumer holding a key from AcquireSolutionConnection. Type and key
        /// are checked first; with the solver running and a solution started, the setup is saved,
        /// tolerating a busy application, and providers are repopulated. A FluentSolution request
        /// at point zero or below returns null; otherwise the first provider of the requested type
        /// receives the current case and data references, or for FluentCase the case as its mesh
        /// file, and its reference is returned.
        /// </summary>
        public DataReference RetrieveData(CommandContext context, Guid connectionKey, string dataType)
        {
            Dictionary<string, List<Guid>> dataConnections = null;
            using (context.ContainerReadLock(Container.ContainerReference))
                dataConnections = DataConnections;

            // Only the dictionary reference is copied under the read lock; the type and key checks
            // run after the lock is released.
            if (!dataConnections.ContainsKey(dataType))
                throw new ApplicationException("Data Transfer: Attempt to retrieve data failed, data type not supported" + dataType);
            if (!(dataConnections[dataType].Contains(connectionKey)))
                throw new ApplicationException("Data Transfer: Attempt to retrieve data failed, key not found: " + connectionKey.ToString());

            if (Utilities.IsFluentRunning(context, Container.ContainerReference))
            {
                SolutionStatus status = GetSolutionStatus(context);

                if (status != SolutionStatus.NotStarted)
                {
                    // ensure that file references are up to date in the results provider and in this container
                    try
                    {
                        SetupData setup = GetSetupObject(context);
                        setup.Save(context);
                    }
                    catch (ApplicationBusy) { }                    

                    PopulateProviders(context);
                }
            }

            DataObject dataProvider = null;
            // At point zero or -1 a FluentSolution request returns null before any provider is
            // touched, while a FluentCase request still goes on to the provider lookup.
            if (dataType == "FluentSolution" && GetCurrentSolutionPoint(context) <= 0)
            {
                return null;
            }

            foreach (DataObject provider in Container.GetDataObjectsByType(dataType))
            {
                dataProvider = provider;
                break;
            }

            // Provider properties are written while holding the write lock on the provider's
            // container, which is this container because the provider was found in it.
            using (context.ContainerWriteLock(dataProvider.Container.ContainerReference))
            {
                if (dataType == "FluentSolution")
                {
                    context.Project.SetProperty(dataProvider.GetDataReference(), "CaseFile", CaseFile);
                    context.Project.SetProperty(dataProvider.GetDataReference(), "DataFile", DataFile);
                }
                else if (dataType == "FluentCase")
                {
                    context.Project.SetProperty(dataProvider.GetDataReference(), "MeshFile", CaseFile);
                }
            }

            return dataProvider.GetDataReference();
        }
    }
}
