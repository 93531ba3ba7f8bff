/*
 * Holds the persisted state of a solver solution entity: its link to the owning setup entity, its
 * status, the solution point list, monitor chart nodes, and references to the residual,
 * transcript, interpolation and restart files. Cleanup runs through CleanSolution, which Clear
 * also calls. CleanSolution releases chart data and the residual file, deletes generated files
 * through DeleteGeneratedFiles, resets the status under a write lock, unregisters the transcript
 * and interpolation files, and then sweeps unregistered files from the working directory. The
 * setup entity comes from the Setup reference or, when that is null, from a search of setup
 * containers by system reference, and most working-directory and file operations go through it.
 * Solution history goes to a running solver through the setup's communicator: either the current
 * point only while iterating, or every point in numeric order. Fields are read under container
 * read locks and written under write locks.
 */
using Melviren.SceneGraph.Nodes;
using Melmedex.Addins.Infrastructure.Interfaces;
using Melmedex.Addins.Infrastructure.Solving.Data;
using Melmedex.Addins.Infrastructure.Solving.Interfaces;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.Cortex;
using Melmedex.Fluent.External;
using Melmedex.ParameterManager.Queries;
 
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.IO.Compression;
using System.Linq;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Preference.Queries;
using Melmedex.Core.Commands;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.FileManagement;
using Melmedex.Core.FileManagement.Queries;
using Melmedex.Core.FileManagement.Commands;
using Melmedex.Core.Units;


 
using Melmedex.Fluent.Commands;
using Melmedex.Core.DataModel.ProjectSystem;


 


namespace Melmedex.Fluent.Data
{
    [DataEntity("FluentSolutionProperties", Exposure = ExposureLevel.User)]
    public partial class SolutionData : SourceDataObject,
        IFluentResults,
        ISolvableDataObject,
        ISolverErrorProvider,
        ICanStartSolverBackgroundTask,
        ICanStartSolverRsmTask,
        ICustomizeSecInput
    {
        /// <summary>
        /// Same text as the name given in the DataEntity attribute on the class.
        /// </summary>
        public const string EntityName = "FluentSolutionProperties";
        public const string OldEntityName = "SolutionData";
        private const string StatusFileName = "status.txt.gz";
        /// <summary>
        /// Association
        /// </summary>
        [Spec(Label = "Setup", Usage = SpecUsage.InternalOnly, Exposure = ExposureLevel.Internal, Default = null)]
        public DataReference Setup;

        /// <summary>
        /// CleanSolution resets this to NotStarted through SetProperty rather than this setter, and
        /// UpdateSolutionHistory picks its branch on whether the status is Iterating.
        /// </summary>
        [Spec(Label = "Solution Status", Usage = SpecUsage.InternalOnly, Default = SolutionStatus.NotStarted, Exposure = ExposureLevel.Internal)]
        public SolutionStatus solutionStatus
        {
            get { return _solutionStatus; }
            set
            {
                _solutionStatus = value;
            }
        }

        /// <summary>
        /// The constructor starts this as an empty dictionary, and the setter replaces the whole
        /// dictionary rather than merging into it.
        /// </summary>
        [Spec(Usage = SpecUsage.InternalOnly, Exposure = ExposureLevel.Internal)]
        public Dictionary<string, List<Guid>> DataConnections
        {
            get { return _dataConnections; }
            set { _dataConnections = value; }
        }

        /// <summary>
        /// The backing field is initialised to Guid.Empty, so this reads as Guid.Empty until
        /// something assigns a key.
        /// </summary>
        [Spec(Usage = SpecUsage.InternalOnly, Exposure = ExposureLevel.Internal)]
        public Guid InitialConditionConnectionKey
        {
            get { return _initConditionConnectionKey; }
            set { _initConditionConnectionKey = value; }
        }

        [Spec(Usage = SpecUsage.InternalOnly, Exposure = ExposureLevel.Internal)]
        public DataReference InitialConditionEntity
        {
            get { return _initConditionEntity; }
            set { _initConditionEntity = value; }
        }

        /// <summary>
        /// The constructor sets the backing field to 0.
        /// </summary>
        [Spec(Usage = SpecUsage.InternalOnly, Exposure = ExposureLevel.Internal, Default = 0)]
        public int RunNumber
        {
            get { return _runNumber; }
            set { _runNumber = value; }
        }
        [Spec(Exposure = ExposureLevel.Internal)]
        public DataReference InitialConditionFileReference;

        /// <summary>
        /// Created in the constructor, so it is not null on a new instance; GetSolutionList reads
        /// it under the container read lock.
        /// </summary>
        [Spec(Access = SpecAccess.ReadLocked, Usage = SpecUsage.InternalOnly, Exposure = ExposureLevel.Internal)]
        public SolutionListManager solutionList;

        [Spec(Usage = SpecUsage.InternalOnly, Exposure = ExposureLevel.Internal)]
        public SolutionInfoData SolutionInfo;

        /// <summary>
        /// RemoveMonitorCharts keeps the convergence chart whose scene graph chart name equals this
        /// node's Name and deletes the others; the constructor leaves it null.
        /// </summary>
        public Node DefaultChart;
        public Node AttachedSceneChart;
        /// <summary>
        /// Starts as an empty list, not null.
        /// </summary>
        public List<Node> UserMonitorCharts;

        /// <summary>
        /// Wraps _SolutionMonitorFileRef, the residual file that ManageResidualsFile registers and
        /// clears and that DeleteUnregisteredFiles reads for the file's location.
        /// </summary>
        [Spec(Usage = SpecUsage.InternalOnly, Exposure = ExposureLevel.Internal)]
        public DataReference ResidualsFileReference
        {
            get { return _SolutionMonitorFileRef; }
            set { _SolutionMonitorFileRef = value; }
        }



        [Spec(Exposure = ExposureLevel.Internal)]
        public DataReference RestartDataReference;
        [Spec(Exposure = ExposureLevel.Internal)]
        public SolutionInfoData RestartInfoData;
        [Spec(Usage = SpecUsage.InternalOnly, Default = true, Exposure = ExposureLevel.Internal)]
        public bool StartFromExistingData;

        /// <summary>
        /// RemoveMonitorCharts, RemoveDeletedMonitors and ResetMonitorCharts read this under a read
        /// lock, and each does nothing when it is false.
        /// </summary>
        [Spec(Label = "Solution Monitoring", Usage = SpecUsage.InternalOnly, Default = false, Exposure = ExposureLevel.User)]
        public bool EnableSolutionMonitoring;

        [Spec(Usage = SpecUsage.InternalOnly, Exposure = ExposureLevel.Internal)]
        public bool EnableRunNumber = true;

        /// <summary>
        /// CleanSolution first marks this file deletable and later unregisters it; it is null after
        /// construction.
        /// </summary>
        [Spec(Usage = SpecUsage.InternalOnly, Exposure = ExposureLevel.Internal)]
        public DataReference SolutionTranscript;
   
        [Spec(Label = "Generate Solution Monitor Plots for Report", Usage = SpecUsage.InternalOnly, Default = false, Exposure = ExposureLevel.User)]
        public bool GeneratePlotImages;

        [Spec(Label = "Data Interpolation", Usage = SpecUsage.InternalOnly, Default = true, Exposure = ExposureLevel.User)]
        public bool EnableDataInterpolation;

        /// <summary>
        /// CleanSolution disassociates and unregisters the referenced file, then sets this to null
        /// under the write lock.
        /// </summary>
        [Spec(Usage = SpecUsage.InternalOnly, Exposure = ExposureLevel.Internal)]
        public DataReference InterpolationDataFileReference
        {
            get { return _interpolationFileRef; }
            set { _interpolationFileRef = value; }
        }

        [Spec(Usage = SpecUsage.InternalOnly, Exposure = ExposureLevel.Internal)]
        public bool UpstreamSourcesRemoved;

        /// <summary>
        /// A static bool that identifies if UpdateChart is executing.
        /// </summary>
        public static bool inUpdateChart = false;
        private SolutionStatus _solutionStatus;

        private Dictionary<string, List<Guid>> _dataConnections;

        private long _maxIterOrTimeSteps;

        private int _runNumber;
        private DataReference _SolutionMonitorFileRef;
        private DataReference _initConditionEntity;
        private Guid _initConditionConnectionKey = Guid.Empty;
        private DataReference _interpolationFileRef;

        private Melmedex.Fluent.Cortex.CortexLaunchInfo launchInfoForPending = null;

        private SolverTask solverTask = null;

        /// <summary>
        /// Set to true by NeedLazyUpdateForSetup; the constructor does not assign it, so it starts
        /// false.
        /// </summary>
        private bool _call_setup_update = false;
        private bool _user_monitors_created = false;

        private bool _continue_calculation;

        /// <summary>
        /// Creates every collection and the solution list up front, so the getters return non-null
        /// collections on a new instance; Setup is not set here, so GetSetupReference falls back to
        /// its container search until Setup is assigned.
        /// </summary>
        public SolutionData(string name, DataObjectContainer container)
            : base(name, container)
        {
            solutionList = new SolutionListManager();
            SolutionInfo = new SolutionInfoData();
            _maxIterOrTimeSteps = 1;
            _runNumber = 0;
            _dataConnections = new Dictionary<string, List<Guid>>();
            DefaultChart = null;
            AttachedSceneChart = null;
            UserMonitorCharts = new List<Node>();
            _SolutionMonitorFileRef = null;
            _interpolationFileRef = null;
            _user_monitors_created = false;
            UpdateNumber=0;
            SolutionTranscript = null;
        }

        /// <summary>
        /// Deletes all the files generated by the solver. This may include the case file and the data file.
        /// </summary>
        private void DeleteGeneratedFiles(IFullContext context,bool forceDelete = false)
        {
            // GetSetupObject returns null when no setup is found, and the reads of setup.Container
            // below expect a setup to exist.
            SetupData setup = GetSetupObject(context);
            Dictionary<FileType, List<DataReference>> openedFileInI = new Dictionary<FileType, List<DataReference>>();
            // The assignment makes openedFileInI point to the setup's OtherInputFiles dictionary
            // itself, not to a copy, so the empty dictionary created above is discarded.
            using (context.ContainerReadLock(setup.Container.ContainerReference))
            {
                openedFileInI = setup.UserData.OtherInputFiles;
            }

            // Clears every solution point before the setup backup and before the monitor files are
            // unregistered; forceDelete is passed straight through.
            solutionList.ClearAllPoints(context, forceDelete, this.Container.ContainerReference);

            //Backup setup files to ensure the association array is updated properly.
            setup.BackupFiles(context);

            // Only surface monitor, volume monitor and report definition entries are unregistered;
            // every other file type in OtherInputFiles stays registered and stays in the
            // dictionary.
            foreach (FileType fileType in openedFileInI.Keys)
            {
                  //After creating a pending monitor before running the design point, trying to delete monitors directory throws exception.
                 
                                                                                   
                if (fileType == FileType.SurfaceMonitors ||
                   fileType == FileType.VolumeMonitors ||
                   fileType == FileType.ReportDefFiles
                    )
                {
                    foreach (DataReference monitor in openedFileInI[fileType])
                    {
                        // A null entry in a monitor list is skipped instead of being passed to
                        // UnregisterAndDisassociateFile.
                        if (monitor == null) continue;
                        setup.UnregisterAndDisassociateFile(context, monitor, true, false);
                    }
                }
            }
            // The three keys are removed after the loop because openedFileInI is the same
            // dictionary, and changing it while its Keys are being enumerated would throw
            // InvalidOperationException.
            using (context.ContainerWriteLock(setup.Container.ContainerReference))
            {
                setup.UserData.OtherInputFiles.Remove(FileType.SurfaceMonitors);
                setup.UserData.OtherInputFiles.Remove(FileType.VolumeMonitors);
                setup.UserData.OtherInputFiles.Remove(FileType.ReportDefFiles);
               
            }


            // The sweep of unregistered files runs here only when the ClearOldSolutions preference
            // is true; CleanSolution runs the same sweep again unconditionally.
            if ((bool)GetPreferenceValueQuery.InvokeAndWait(context, "ClearOldSolutions"))
            {
                DeleteUnregisteredFiles(context);
            }
        }

        /// <summary>
        /// Only sets _call_setup_update; it starts no update itself.
        /// </summary>
        public void NeedLazyUpdateForSetup()
        {
            _call_setup_update = true;
        }

        /// <summary>
        /// Accessor for the SetupData entity associated with this SolutionData entity.
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public DataReference GetSetupReference(IReadLockContainer context)
        {
            // Setup is read under this container's read lock; the container search below runs
            // without that lock.
            DataReference setupDataReference = null;
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                setupDataReference = Setup;
            }
            // With no stored Setup reference, the owner is found by matching the system reference:
            // this container's system reference is compared with that of each setup container, and
            // the SetupData entity of the first match is returned.
            if (setupDataReference == null)
            {
                DataReference systemDataReference = Utilities.GetSystemReferenceFromContainerReference(
                    Container.ContainerReference, CurrentContext.AsQueryContext);
                // The search uses CurrentContext.AsQueryContext, not the context parameter.
                ReadOnlyCollection<DataContainerReference> containers = CurrentContext.AsQueryContext.Project.GetContainersByType("Melmedex.Fluent.Addin:SetupContainer");
                foreach (DataContainerReference container in containers)
                {
                    DataReference containerSystemDataReference = Utilities.GetSystemReferenceFromContainerReference(
                        container, CurrentContext.AsQueryContext);
                    if (systemDataReference == containerSystemDataReference)
                    {
                        DataReference setupReference = Utilities.GetEntity(container, "SetupData",
                            CurrentContext.AsQueryContext);
                        return setupReference;
                    }
                }
            }
            // Returns null when Setup is null and no setup container shares this container's
            // system reference.
            return setupDataReference;
        }

        // <summary>
        // Get the setup data object associated with this solution
        // </summary>
        // <param name="context"></param>
        // <returns></returns>
        public SetupData GetSetupObject(IQueryContext context)
        {
            DataReference setupDataReference = GetSetupReference(context);
            // Passes a null reference on as null instead of calling GetFluentSetupObject with it.
            if (setupDataReference == null) return null;
            return Utilities.GetFluentSetupObject(setupDataReference.Container, context);
        }

        /// <summary>
        /// A shortcut to get the current solution poinr
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        private SolutionPoint GetCurrentPoint(IQueryContext context)
        {
            // Throws if GetSolutionList returns null; the constructor always assigns solutionList,
            // though its setter can replace it.
            return GetSolutionList(context).GetCurrentPoint();
        }

        /// <summary>
        /// Get the solution list from a solution dataset
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public SolutionListManager GetSolutionList(IQueryContext context)
        {
            SolutionListManager result = null;
            // The lock covers only the read of the field; callers use the returned manager after
            // the lock has been released.
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                result = solutionList;
            }
            return result;
        }

        /// <summary>
        /// Force deleting any un-registered temporary files used for the solution
        /// </summary>
        /// <param name="context"></param>
        private void DeleteUnregisteredFiles(IFullContext context)
        {
            // Builds a list of candidate paths and deletes those that exist and do not exactly
            // match the location of any currently registered file.
            var toBeRemoved = new List<string>();
            var registeredFiles = new List<string>();
            // For example, a container named "Case1" gives the log file name "Case1.log".
            string suffixCaseName = $"{Container.Name}.log";
            var currentRegisteredFiles = GetCurrentRegisteredFilesQuery.InvokeAndWait(context);
            var caseDirectory = GetSetupObject(context).GetWorkingDirectory(context);
            foreach (var fileReference in currentRegisteredFiles)
            {
                // Only live references count; each location is read through
                // GetEntityPropertyQuery, so the protected list holds path strings.
                if (fileReference != null && fileReference.IsAlive)
                    registeredFiles.Add((string)GetEntityPropertyQuery.InvokeAndWait(context, fileReference, "Location")); //Use this to avoid being affected by changes to SolutionData
            }

            SetupData setup = GetSetupObject(context);
            // When fluent is opened, than (for some reason!) the log file will not be properly closed. => do not delete such file set.
            // When fluent is closed, then we would be already backing up our files, fluentLauncher.txt, log, cas, dat, etc.... because file directory will be changed
            if (!setup.IsEditorOpen(context))
            {
                // When the environment variable is unset, only a fixed set of generated files and
                // the case and data file patterns are candidates; when it is set to any value,
                // every file directly in the working directory is a candidate.
                if (Environment.GetEnvironmentVariable("FLUENT_WB_REMOVE ALL_GENERATE_FILES") == null)
                {
                    // These fixed names are combined with the setup's working directory, so files
                    // with the same names elsewhere are not touched.
                    toBeRemoved.Add(Path.Combine(caseDirectory, "fluentLauncher.txt"));
                    toBeRemoved.Add(Path.Combine(caseDirectory, "SolutionPending.jou"));
                    toBeRemoved.Add(Path.Combine(caseDirectory, "SolutionResult.xml"));
                    toBeRemoved.Add(Path.Combine(caseDirectory, suffixCaseName));
                    toBeRemoved.Add(Path.Combine(caseDirectory, "Solution.trn"));
                    // A live residual reference supplies its registered location; otherwise the
                    // default SolutionMonitor.gz in the working directory is tried.
                    if (_SolutionMonitorFileRef != null && _SolutionMonitorFileRef.IsAlive)
                    {
                        toBeRemoved.Add((string)GetEntityPropertyQuery.InvokeAndWait(context, _SolutionMonitorFileRef, "Location"));
                    }
                    else
                    {
                        toBeRemoved.Add(Path.Combine(caseDirectory, "SolutionMonitor.gz"));
                    }
                    // The patterns need text on both sides of the extension, so "run.cas.gz"
                    // matches "*.cas.*" but a bare "run.cas" does not.
                    toBeRemoved.AddRange(Directory.GetFiles(caseDirectory, $"*.cas.*"));
                    toBeRemoved.AddRange(Directory.GetFiles(caseDirectory, $"*.dat.*"));
                    toBeRemoved.AddRange(Directory.GetFiles(caseDirectory, $"*.cdat.*"));
                }
                else
                {
                    toBeRemoved.AddRange(Directory.GetFiles(caseDirectory, $"*"));
                }

                // Paths are compared as exact strings, so a registered file is kept only when its
                // stored Location is written exactly the same way as the path built here.
                toBeRemoved.ForEach(path =>
                {
                    if (File.Exists(path) && !registeredFiles.Contains(path))
                    {
                        DeleteFileCommand.InvokeAndWait(null, path, true, true, true);
                    }
                });
            }
        }

        /// <summary>
        /// Update the solution history in the fluent gui using the solution data of the current solution point.
        /// </summary>
        /// <param name="context"></param>
        public void UpdateSolutionHistoryForCurrent(IFullContext context)
        {
            // When IsConnectedToSC is false the full UpdateSolutionHistory runs; otherwise only
            // the current point is sent, and only while the solver is running and the status is
            // Iterating.
            if (GetSetupObject(context).IsConnectedToSC() == false) // Avoid jeopardizing PADTIPC
            {
                UpdateSolutionHistory(context);
            }
            else
            {
                if (Utilities.IsFluentRunning(context, Container.ContainerReference))
                {
                    // Reads solutionList directly, without the read lock that GetSolutionList
                    // takes.
                    int current = solutionList.GetCurrentSolutionPointId();
                    if (GetSolutionStatus(context) == SolutionStatus.Iterating)
                    {
                        GetSetupObject(context).GetCommunicator(context).
                            UpdateSolutionHistoryData(solutionList.GetOneSolutionPointSchemeString(context, solutionList.GetCurrentSolutionPointId()), current);
                    }
                }
            }
        }

        public void UpdateSolutionHistory(IFullContext context)
        {
            // Nothing is sent unless the solver is running for this container.
            if (Utilities.IsFluentRunning(context, Container.ContainerReference))
            {
                int current = solutionList.GetCurrentSolutionPointId();
                if (GetSolutionStatus(context) == SolutionStatus.Iterating)
                {
                    GetSetupObject(context).GetCommunicator(context).
                        UpdateSolutionHistoryData(solutionList.GetOneSolutionPointSchemeString(context, solutionList.GetCurrentSolutionPointId()), current);
                }
                else
                {
                    // update all soluton history
                    FluentCommunicator communicator = GetSetupObject(context).GetCommunicator(context);
                    // Keys are numeric strings; int.Parse with the invariant culture throws
                    // FormatException on any other key. Sorting the parsed ints orders keys "10",
                    // "2" and "1" as 1, 2, 10, where a string sort would put "10" before "2".
                    Dictionary<string, SolutionPoint> points = solutionList.GetSolutionPoints();
                    List<int> idarray = new List<int>();

                    foreach (string iter in points.Keys)
                    {
                        idarray.Add(int.Parse(iter, CultureInfo.InvariantCulture));
                    }
                    idarray.Sort();

                    // The solver-side history is cleared first, so after the loop it holds exactly
                    // the points in the list, in ascending id order.
                    communicator.ClearSolutionHistoryData();
                    foreach (int id in idarray)
                    {
                        communicator.
                            UpdateSolutionHistoryData(solutionList.GetOneSolutionPointSchemeString(context, id), -2);
                    }

                    // set current solution                    
                    string changeCurrentCommand = "(sm-set-current-solution " + current + ")";
                    // With current point id 3, the message sent is "(sm-set-current-solution 3)".
                    communicator.SendSchemeMessage(changeCurrentCommand);
                }

                // if the point imported from data project, set it to dirty status
                if (solutionList.GetCurrentPoint() != null &&
                    solutionList.GetCurrentPoint().IsImportedFinalData == true)
                {
                    // Runs after either branch, whenever the current point is marked as imported
                    // final data.
                    GetSetupObject(context).GetCommunicator(context).IsFinalDataImported();
                }
            }
        }

        private void SetCurrentSolutionPoint(IFullContext context, int iteration)
        {
            // The list is changed first, so the history sent next already reflects the new current
            // point.
            GetSolutionList(context).SetCurrentSolutionPoint(context, iteration, Container.ContainerReference);
            UpdateSolutionHistory(context);
        }

        public void CleanOldSolution(IProtectedContext context)
        {
            // Delegates to the solution list, passing this container's reference.
            GetSolutionList(context).ClearOldSolutionPoint(context,Container.ContainerReference);
        }

        /// <summary>
        /// Remove the monitor charts for the solution
        /// </summary>
        /// <param name="context"></param>
        private void RemoveMonitorCharts(IFullContext context)
        {
            // The flag is copied under the read lock so that the chart work below runs outside the
            // lock.
            bool monitorFeatureEnabled;
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                monitorFeatureEnabled = EnableSolutionMonitoring;
            }

            if (monitorFeatureEnabled)
            {
                try
                {
                    // Any exception inside the loop, including one from a null DefaultChart, ends
                    // the loop and is discarded by the empty catch, so the charts after the
                    // failing one are kept.
                    foreach (var chart in Container.GetDataObjectsByType<ConvergenceChartEntity>())
                    {
                        if (!string.Equals(chart.SceneGraphChart.Name, DefaultChart.Name))
                        {
                            DeleteMonitorChart.InvokeAndWait(context, chart.GetDataReference());
                        }
                    }
                }
                catch { }
            }
        }

        /// <summary>
        /// Remove chart variables and monitors if any of them are deleted from GUI
        /// </summary>
        private void RemoveDeletedMonitors(IFullContext context, List<string> monitorsAvailable)
        {
            // monitorsAvailable holds the display names of the monitors that still exist; any
            // chart variable whose DisplayText is not in it is removed.
            bool monitorFeatureEnabled;
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                monitorFeatureEnabled = EnableSolutionMonitoring;
            }

            if (monitorFeatureEnabled)
            {
                try
                {
                    // A variable that does not bind to a ChartVariableEntity, or that has a null
                    // DisplayText, is left in place.
                    foreach (var chart in Container.GetDataObjectsByType<ConvergenceChartEntity>())
                    {
                        foreach (var variable in chart.Variables)
                        {
                            ChartVariableEntity chartvariable = null;
                            chartvariable = context.Project.TryBind<ChartVariableEntity>(variable);
                            if (chartvariable != null)
                            {
                                string monitorName = chartvariable.DisplayText;
                                if (monitorName != null && !monitorsAvailable.Contains(monitorName))
                                {
                                    // If the missing monitor is the chart's only variable, the
                                    // whole chart is deleted; otherwise only that variable is. In
                                    // both cases the matching variable data entity, found by the
                                    // variable's Name, is deleted from the container.
                                    if (chart.Variables.Count == 1)
                                    {
                                        DeleteMonitorChart.InvokeAndWait(chart.GetDataReference());
                                        var variableData = Utilities.GetChartVariableDataEntityByName(context, Container.ContainerReference, chartvariable.Name);
                                        if (variableData != null)
                                        {
                                            Container.DeleteDataObject(variableData);
                                        }
                                    }
                                    else
                                    {
                                        DeleteChartVariable.InvokeAndWait(context, chartvariable.GetDataReference());
                                        var variableData = Utilities.GetChartVariableDataEntityByName(context, Container.ContainerReference, chartvariable.Name);
                                        if (variableData != null)
                                        {
                                            Container.DeleteDataObject(variableData);
                                        }
                                    }
                                }
                            }
                        }
                    }

                    // The chart is refreshed once, after all removals; an exception anywhere
                    // before this line skips the refresh.
                    UpdateChart(context);
                }
                catch { }
            }
        }

        
        /// <summary>
        /// Remove the monitor chart variables but keep the chart
        /// </summary>
        /// <param name="context"></param>
        private void ResetMonitorCharts(IFullContext context)
        {
            // Steps run in order: delete every chart variable, delete the variable data entities,
            // release the residual file, then delete residual files for the other design points.
            // Charts stay, and an exception stops the remaining steps.
            bool monitorFeatureEnabled;
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                monitorFeatureEnabled = EnableSolutionMonitoring;
            }
            if (monitorFeatureEnabled)
            {
                try
                {
                    ReadOnlyCollection<ChartVariableEntity> variables = Container.GetDataObjectsByType<ChartVariableEntity>();
                    foreach (var var in variables)
                    {
                        DeleteChartVariable.InvokeAndWait(context, var.GetDataReference());
                    }
                    DeleteChartVariableDataEntities(context);
                    // Passing true releases the current residual file reference; see
                    // ManageResidualsFile for when the reference is kept.
                    ManageResidualsFile(context, true);
                    DeleteResidualFiles(context);
                }
                catch { }
            }
        }

        /// <summary>
        /// Goes through all the Fluent data, i.e, base DP and all other DP's and
        /// deletes all the residual files.
        /// </summary>
        /// <param name="context"></param>
        public void DeleteResidualFiles(IFullContext context)
        {
            // Every live design point except the base design point has its residual file deleted.
            DataReferenceSet results = GetAllDesignPointsQuery.InvokeAndWait(context);
            foreach (DataReference dp in results)
            {
                if(dp!=null && dp.IsAlive && (dp.Name != context.Project.FileManager.BaseDesignPointName))
                {
                    DeleteResidualFileForDesignPoint(context, dp.Name);
                }
            }
        }

        /// <summary>
        /// Deletes residual file for the specified design point
        /// </summary>
        /// <param name="context"></param>
        /// <param name="dp"></param>
        public void DeleteResidualFileForDesignPoint(IFullContext context, string dp)
        {
            bool deleted = false;
            // The folder name is "dp" followed by the given value, so "3" gives "dp3".
            string fluentDir = Utilities.GetFluentWorkingDirectoryPath(context, Container.ContainerReference, "dp" + dp); // if we use dp value instead of dpId, when we copy the entity scDP is not updated. 
            var fluentDirectoryFiles = GetFilesForDirectoryQuery.InvokeAndWait(context, fluentDir);
            // The file is unregistered only when exactly one live file is registered in the
            // working directory; with any other count, nothing is unregistered and the directory
            // is kept.
            if (fluentDirectoryFiles != null && fluentDirectoryFiles.Count == 1 &&
                    fluentDirectoryFiles[0] != null && fluentDirectoryFiles[0].IsAlive)
            {
                // workaround. sometime backup file is still deletable, the first one will fail. 
                // the second time, it will succeed. The file is propertily registered, but its path is wrong. difficult to reproduct it.
                SetFileDeletableCommand.InvokeAndWait(context, fluentDirectoryFiles[0], true);
                UnregisterAndDisassociateFile(context, fluentDirectoryFiles[0], true, false);
                deleted = true;
            }

            // The design point directory path for the same "dp" name.
            string path = context.Project.FileManager.GetDesignPointDirectoryPath("dp" + dp, false);
            var filesInDir = GetFilesForDirectoryQuery.InvokeAndWait(context, path);
            if (Directory.Exists(path))
            {
                // The directory is deleted recursively only if a file was unregistered above and
                // no registered files remain in it; unregistered files inside are removed along
                // with it.
                if (deleted && filesInDir != null && filesInDir.Count == 0)
                {
                    Directory.Delete(path, true);
                }
            }
        }

        /// <summary>
        /// Manages the residual file. This is the file that holds the residual data for each iteration.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="deleteFile"> </param>
        public void ManageResidualsFile(IFullContext context, bool deleteFile)
        {
            // With true, the residual file is released; with false, the SolutionMonitor.gz file in
            // the working directory is registered as the residual file.
            if (deleteFile)
            {
                if (_SolutionMonitorFileRef != null && _SolutionMonitorFileRef.IsAlive)
                {
                    string filepath = (string)GetEntityPropertyQuery.InvokeAndWait(context, _SolutionMonitorFileRef, "Location");
                    string wfolder = context.Project.FileManager.DesignPointWorkDirectoryName;
                    // A residual file whose location does not contain the design point work
                    // directory name is kept, and the reference stays set.
                    if (!filepath.Contains(wfolder))
                        return;

                    // The file is marked deletable before it is unregistered, and the reference is
                    // then nulled so that later calls skip this branch.
                    SetFileDeletableCommand.InvokeAndWait(context, _SolutionMonitorFileRef, true);
                    UnregisterAndDisassociateFile(context, _SolutionMonitorFileRef, true, false);
                    _SolutionMonitorFileRef = null;
                }
            }
            else
            {
                //This is necessary due to the residual files in the base dp.
                //Residual file have to be copied if resuming from an non-base design point. 
                string filePath = Path.Combine(GetSetupObject(context).GetWorkingDirectory(context), "SolutionMonitor.gz");
                // If no SolutionMonitor.gz exists in the working directory, the current reference
                // is left unchanged.
                if (File.Exists(filePath))
                {
                    DataReference refFile = RegisterAndAssociateFile(context, filePath, FileTypeManager.Instance.GetFileTypeReference(FileType.FluentResidualFile, context));
                    // The newly registered file is marked not deletable.
                    SetFileDeletableCommand.InvokeAndWait(context, refFile, false);
                    _SolutionMonitorFileRef = refFile;
                }
            }
        }

        /// <summary>
        /// Delete/Clean the solution in this project node. This call will revert the input files to original state.
        /// 
        /// </summary>
        public void CleanSolution(IFullContext context,bool forceDelete=false)
        {
            // The setup object is fetched here but not used again in this method.
            SetupData setup = GetSetupObject(context);

            DataReference caseDataReference = null;
            DataReference interpolationData = null;

            // The transcript is marked deletable under the read lock, before anything else is
            // cleaned, and only if it is live and registered.
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                DataReference traceFile =  SolutionTranscript;
                if (traceFile != null && traceFile.IsAlive && Melmedex.Core.FileManagement.Queries.IsFileRegisteredQuery.InvokeAndWait(context, traceFile))
                {
                    Melmedex.Core.FileManagement.Commands.SetFileDeletableCommand.InvokeAndWait(traceFile, true);
                }
            }

            // remove all temporary files. Useless temporary checking. Simple delete everything if exist, thanks.
            RemoveRestartFile(context, true);
            // Chart data is cleared and the chart is redrawn before the residual file is released
            // and the generated files are deleted.
            ClearDataFromChartVariableDataEntities(context);
            UpdateChart(context);
            ManageResidualsFile(context, true);

            // forceDelete reaches ClearAllPoints through DeleteGeneratedFiles; Clear passes false.
            DeleteGeneratedFiles(context, forceDelete);

            // The status reset and the output-reset signal happen together under one write lock,
            // along with capturing and nulling the file references that are unregistered after the
            // lock is released.
            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                SetProperty("solutionStatus", (object)SolutionStatus.NotStarted);

                context.Project.SignalOutputsReset(Container.ContainerReference);


                // caseDataReference receives SolutionTranscript, so the transcript is what is
                // unregistered below.
                caseDataReference = SolutionTranscript;
                interpolationData = InterpolationDataFileReference;

                InterpolationDataFileReference = null;
            }

            if (caseDataReference != null && caseDataReference.IsAlive)
            {
                UnRegisterFile(context, caseDataReference, true, true);
            }
            // The interpolation file is disassociated from this container before it is
            // unregistered.
            if (interpolationData != null && interpolationData.IsAlive)
            {
                DisAssociateFileWithContainer(context, interpolationData, Container.ContainerReference);
                UnRegisterFile(context, interpolationData, true, true);
            }
 
            // Runs regardless of the ClearOldSolutions preference, and skips all deletion while
            // the setup's editor is open.
            DeleteUnregisteredFiles(context);
            // Force remove all progress files.
            ClearContainerManagedDirectoryCommand.InvokeAndWait("progress", Container.ContainerReference, "Fluent");
            // The chart variable data is cleared a second time, after all files have been removed.
            ClearDataFromChartVariableDataEntities(context);
        }

        public override void Clear(IFullContext context)
       {
            // Cleans with forceDelete left false.
            CleanSolution(context);
        }

        /// <summary>
        /// Get case file of the current solution point
        /// </summary>
        public DataReference CaseFile
        {
            // Reads solutionList directly, without the read lock that GetSolutionList takes;
            // DataFile below does the same.
            get { return solutionList.GetCurrentCaseFileRef(); }
        }

        /// <summary>
        /// Get data file of the current solution point
        /// </summary>
        public DataReference DataFile
        {
            get { return solutionList.GetCurrentDataFileRef(); }
        }

        // external/external modelsecinput
        List<Melmedex.Addins.Infrastructure.Solving.Sandboxing.TaskFiles.TaskFileInfo> externalInputs = new List<Melmedex.Addins.Infrastructure.Solving.Sandboxing.TaskFiles.TaskFileInfo>();
        HashSet<string> externalUniqueInputs = new HashSet<string>();
        private object thisLock = new object();
    }
}
