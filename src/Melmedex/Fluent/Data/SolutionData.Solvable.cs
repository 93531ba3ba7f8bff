/*
 * Keeps a solution's monitor-chart variable entities, solution points, file registrations and run
 * status in step with an external solver process. HandleEvent is the central dispatcher: solver
 * events arrive as string dictionaries keyed by "EventName" and change chart entities, setup
 * flags, registered files and the solution status, mostly under container read or write locks.
 * Chart data flows from a gzip monitor or status file through FluentDataFileScanner into
 * ChartVariableDataEntity objects matched by name, and UpdateMonitorChart is invoked afterwards.
 * LoadSolutionPoint and RetrieveData read from the solution list and push file references onto
 * transfer data objects. OnTaskProgress turns a status file written during a run into chart
 * updates or progress text, while state such as solutionList, _user_monitors_created, thisLock and
 * _interpolationFileRef is shared across these paths.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Xml;

using Melmedex.Core.Commands;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.FileManagement.Commands;
using Melmedex.Core.FileManagement.Queries;
using Melmedex.Core.Locale;
using Melmedex.Core.Preference.Queries;
using Melmedex.Fluent.Commands;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.External;
using Melmedex.Fluent.Query;
using Melmedex.Addins.Infrastructure.Interfaces;
using Melmedex.Addins.Infrastructure.Solving.Data;
using Melmedex.Addins.Infrastructure.Solving.Queries;
using Melmedex.Fluent.Cortex;
using Melmedex.ProjectSchematic;
using Melmedex.JobManager.Data;

using DataModel = Melmedex.Core.DataModel;

namespace Melmedex.Fluent.Data
{
    /// <summary>
    /// This is the main data entity for the solution.
    /// </summary>
    public partial class SolutionData : SourceDataObject, IFluentResults, ICustomizeSecInput
    {
        /// <summary>
        /// Refreshes only chart variable entities that already exist and creates none. An empty
        /// path is resolved first from the live _SolutionMonitorFileRef's "Location" property, then
        /// from SolutionMonitor.gz in the working directory, then from the container-managed
        /// "progress" directory. Entities whose names do not appear in the file keep the data they
        /// already had.
        /// </summary>
        public void UpdateChartVariableDataEntitiesFromFile(IProtectedContext context, string residualsFile)
        {
            // Only an exactly empty string triggers the lookup; a null path skips it, and
            // File.Exists(null) returns false, so in that case the method does nothing.
            if (String.Equals(residualsFile, String.Empty))
            {
                if (_SolutionMonitorFileRef != null && _SolutionMonitorFileRef.IsAlive)
                {
                    residualsFile = (String)GetEntityPropertyQuery.InvokeAndWait(context, _SolutionMonitorFileRef, "Location");
                }
                else
                {
                    residualsFile = Path.Combine(GetSetupObject(context).GetWorkingDirectory(context), "SolutionMonitor.gz");

                    // When no monitor file exists in the working directory, the same file name in
                    // the managed "progress" directory is tried instead; that second candidate is
                    // not checked here, and the File.Exists test below decides whether anything is
                    // read.
                    if (residualsFile == null || !File.Exists(residualsFile))
                    {
                        String residualsFileLocalized = Melmedex.Core.FileManagement.Queries.GetContainerManagedDirectoryQuery.InvokeAndWait("progress", this.Container.ContainerReference, "Fluent");
                        residualsFile = Path.Combine(residualsFileLocalized, "SolutionMonitor.gz");
                    }
                }
            }
            // If no candidate file exists, no entity is touched and no chart refresh is requested.
            if (File.Exists(residualsFile))
            {
                FluentDataFileScanner scanner = new FluentDataFileScanner(residualsFile);

                // Matching is by exact entity Name against the scanner's keys; for example, an
                // entity named "continuity" receives only the series stored under "continuity",
                // and other keys in the file are ignored.
                ReadOnlyCollection<ChartVariableDataEntity> entityList = Container.GetDataObjectsByType<ChartVariableDataEntity>();
                foreach (ChartVariableDataEntity chartVariableDataEntity in entityList)
                {
                    if (scanner.VariablesData.ContainsKey(chartVariableDataEntity.Name))
                    {
                        chartVariableDataEntity.SetVariableData(scanner.VariablesData[chartVariableDataEntity.Name]);
                    }
                }
                UpdateMonitorChart.InvokeAndWait(context, this.Container.ContainerReference, null);
                // The scanner is disposed only after every matching entity has received its data
                // and the synchronous chart update has returned.
                scanner.Dispose();
            }
        }

        /// <summary>
        /// Resolves an empty path like UpdateChartVariableDataEntitiesFromFile but without the
        /// "progress" directory fallback, then creates the entities before filling them. When
        /// isOldResidualFile is true, the entities are built from the variable names alone;
        /// otherwise they are built from the richer VariablesInfo the scanner reads.
        /// </summary>
        public void CreateAndUpdateChartVariableDataEntitiesFromFile(IFullContext context, string residualsFile, bool isOldResidualFile)
        {
            if (String.Equals(residualsFile, String.Empty))
            {
                if (_SolutionMonitorFileRef != null && _SolutionMonitorFileRef.IsAlive)
                {
                    residualsFile = (String)GetEntityPropertyQuery.InvokeAndWait(context, _SolutionMonitorFileRef, "Location");
                }
                else
                {
                    residualsFile = Path.Combine(GetSetupObject(context).GetWorkingDirectory(context), "SolutionMonitor.gz");
                }
            }

            if (File.Exists(residualsFile))
            {
                var scanner = new FluentDataFileScanner(residualsFile);
                if (isOldResidualFile)
                {
                    // Need to create the variables since they do not exist (from a older version)
                    CreateChartVariablesDataEntitiesForCompatibility(context,
                        new List<String>(scanner.VariablesData.Keys));
                }
                else
                {
                    // Entities for current-format files are created from the per-variable
                    // information, and the fill loop below then matches them by name.
                    CreateChartVariablesDataEntities(context, scanner.VariablesInfo);
                }
                ReadOnlyCollection<ChartVariableDataEntity> entityList = Container.GetDataObjectsByType<ChartVariableDataEntity>();
                foreach (ChartVariableDataEntity chartVariableDataEntity in entityList)
                {
                    if (scanner.VariablesData.ContainsKey(chartVariableDataEntity.Name))
                    {
                        chartVariableDataEntity.SetVariableData(scanner.VariablesData[chartVariableDataEntity.Name]);
                    }
                }
                UpdateMonitorChart.InvokeAndWait(context, this.Container.ContainerReference, null);
                scanner.Dispose();
            }
        }

        public void DeleteChartVariableDataEntities(IFullContext context)
        {
            // The entity list is fetched before the write lock is taken, and all of those entities
            // are deleted in a single call while the lock is held.
            ReadOnlyCollection<ChartVariableDataEntity> entityList = Container.GetDataObjectsByType<ChartVariableDataEntity>();
            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
                this.Container.DeleteDataObjects(entityList);
            }
        }

        /// <summary>
        /// Nulls the data on every chart variable entity but keeps the entities, so they can be
        /// refilled later by name; no container lock is taken here.
        /// </summary>
        public void ClearDataFromChartVariableDataEntities(IProtectedContext context)
        {
            ReadOnlyCollection<ChartVariableDataEntity> entityList = Container.GetDataObjectsByType<ChartVariableDataEntity>();
            foreach (ChartVariableDataEntity chartVariableDataEntity in entityList)
            {
                chartVariableDataEntity.SetVariableData(null);
            }
        }

        /// <summary>
        /// Invoked when the given event occurs.
        /// </summary>
        /// <param name="eventInfo">Event information</param>
        /// <param name="context">Context of command</param>
        public void HandleEvent(IFullContext context, Dictionary<string, string> eventInfo)
        {
            // Dictionaries without "EventName" are dropped entirely, which also skips the
            // current-point registration at the end of this method.
            if (!eventInfo.ContainsKey("EventName"))
            {
                return;
            }

            string eventName = eventInfo["EventName"];
            // The setup object is looked up once and shared by every branch below.
            SetupData setupData = GetSetupObject(context);

            if (eventName == "SolutionStatusUpdate")
            {
                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    // Status updates and grid checks are both handed to SolutionInfo under this
                    // container's write lock.
                    SolutionInfo.HandleSolutionStatusData(context, eventInfo);
                }
            }
            else if (eventName == "SolutionGridCheck")
            {
                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    SolutionInfo.HandleSolutionStatusData(context, eventInfo);
                }
            }
            else if (eventName == "SolutionInitialized")
            {
                bool unsteadyFlow;
                // The unsteady flag is read under the setup container's read lock and copied to
                // SolutionInfo only when it differs, so an unchanged flag causes no property
                // write.
                using (context.ContainerReadLock(setupData.Container.ContainerReference))
                {
                    unsteadyFlow = setupData.SetupInfo.MeshInfo.Unsteady;
                }
                if (!SolutionInfo.UnsteadyFlow.Equals(unsteadyFlow))
                {
                    SolutionInfo.UnsteadyFlow = unsteadyFlow;
                }
                LoadSavedSolutionCommand.InvokeAndWait(context, this.Container.ContainerReference, -1);
            }
            else if (eventName == "SolutionMonitorHeaders")
            {
                // Removing "Root" and "EventName" mutates the caller's dictionary in place and
                // leaves only the monitor header keys, which drive both entity creation and the
                // removal of monitors no longer listed.
                eventInfo.Remove("Root");
                eventInfo.Remove("EventName");

                CreateChartVariablesDataEntities(context, eventInfo);
                // Remove user deleted Monitors
                var VariablesList = new List<string>(eventInfo.Keys);
                RemoveDeletedMonitors(context, VariablesList);
                // Until headers have been processed once, ResidualsInfo events still store samples
                // but never queue a chart refresh.
                _user_monitors_created = true;
            }
            else if (eventName == "ResidualsInfo")
            {
                // Lock to prevent update while data is being updated
                lock (thisLock)
                {
                    // The whole ResidualsInfo branch runs under thisLock. Only the metadata keys
                    // are removed, so axis keys such as "Iteration", "FlowTime" and "TimeStep"
                    // remain next to the variable values.
                    eventInfo.Remove("Root");
                    eventInfo.Remove("EventName");
                    ReadOnlyCollection<ChartVariableDataEntity> entityList = Container.GetDataObjectsByType<ChartVariableDataEntity>();

                    foreach (ChartVariableDataEntity chartVariableDataEntity in entityList)
                    {
                        if (eventInfo.ContainsKey(chartVariableDataEntity.Name))
                        {
                            // Values use the invariant culture, so "1.5e-3" parses the same in
                            // every locale; a malformed value throws out of HandleEvent while
                            // thisLock is released by the lock statement.
                            double variableValue = Double.Parse(eventInfo[chartVariableDataEntity.Name],
                                                    CultureInfo.InvariantCulture);

                            // Each sample is stored against the iteration when one is present, and
                            // against flow time or time step only for UserDefined entities. For
                            // example, with Iteration "12" and FlowTime "0.5", a UserDefined
                            // entity gets (v, 12) and (v, 0.5), and any other type gets only (v,
                            // 12).
                            if (eventInfo.ContainsKey("Iteration"))
                            {
                                chartVariableDataEntity.AddIterationData(variableValue,
                                    Double.Parse(eventInfo["Iteration"], CultureInfo.InvariantCulture));
                            }

                            if ((eventInfo.ContainsKey("FlowTime")) && chartVariableDataEntity.VariableType == MonitorChartType.UserDefined)
                            {
                                chartVariableDataEntity.AddFlowTimeData(variableValue,
                                    Double.Parse(eventInfo["FlowTime"], CultureInfo.InvariantCulture));
                            }

                            if ((eventInfo.ContainsKey("TimeStep")) && chartVariableDataEntity.VariableType == MonitorChartType.UserDefined)
                            {
                                chartVariableDataEntity.AddTimeStepData(variableValue,
                                Double.Parse(eventInfo["TimeStep"], CultureInfo.InvariantCulture));

                            }
                        }
                    }
                    // inUpdateChart is read under the container read lock; while a chart update is
                    // already running, no new one is queued, and the new samples appear with a
                    // later update.
                    bool inInvokingUpdateChart = false;
                    using (context.ContainerReadLock(this.Container.ContainerReference))
                    {
                        inInvokingUpdateChart = inUpdateChart;
                    }
                    if (_user_monitors_created && !inInvokingUpdateChart)
                    {
                        UpdateMonitorChart.InvokeAsync(context, this.Container.ContainerReference, null);
                    }
                }
            }
            else if (eventName == "CALCULATION-START")
            {
                // The -1 and false defaults survive when a key is missing or malformed, because
                // the exception is caught. Parsing stops at the first failure, so a bad
                // "MaxIterOrTimeStep" leaves usingSolutionStrategy false even when its own value
                // is valid.
                int maxSolutionFiles = -1;
                long maxIterOrTimeSteps = -1;
                bool usingSolutionStrategy = false;
                try
                {
                    maxSolutionFiles = int.Parse(eventInfo["MaxAllowedSolutionFiles"],
                                                 CultureInfo.InvariantCulture);
                    maxIterOrTimeSteps = long.Parse(eventInfo["MaxIterOrTimeStep"], CultureInfo.InvariantCulture);
                    usingSolutionStrategy = bool.Parse(eventInfo["UsingSolutionStrategy"]);
                }
                catch (Exception)
                {
                }

                // Completeness is measured before and after the flags and providers change, so the
                // outputs-generated signal below fires only on the transition from incomplete to
                // complete.
                bool initialSetupComplete = setupData.IsSetupComplete(context);

                using (context.ContainerWriteLock(setupData.Container.ContainerReference))
                {
                    // Any positive count counts as specified iterations; both 0 and the
                    // missing-value default of -1 give false.
                    setupData.UserData.IterationsSpecified = maxIterOrTimeSteps > 0;
                    setupData.UserData.InitializationValid = true;
                    setupData.UserData.UsingSolutionStrategy = usingSolutionStrategy;
                    
                }

                setupData.PopulateProviders(context);

                bool finalSetupComplete = setupData.IsSetupComplete(context);

                if (finalSetupComplete && !initialSetupComplete)
                {
                    using (context.ContainerWriteLock(setupData.Container.ContainerReference))
                    {
                        setupData.Container.SignalOutputsGenerated();
                    }
                }

                // A value of -1 skips this block and leaves the limits and later files untouched.
                // A count of 0 is stored as 1 and 500 stays 500, while the solution-file limit is
                // stored as parsed, and files after the current point are cleared outside the
                // lock.
                if (maxIterOrTimeSteps > -1)
                {
                    using (context.ContainerWriteLock(this.Container.ContainerReference))
                    {
                        _maxIterOrTimeSteps = maxIterOrTimeSteps > 0 ? maxIterOrTimeSteps : 1;
                        solutionList.MaxAllowed = maxSolutionFiles;
                    }
                    solutionList.ClearPostCurrentFiles(context, this.Container.ContainerReference);
                }

                State startContainerState = GetContainerState.InvokeAndWait(Container.ContainerReference);

                // The run number is sent only while the container is Updating; a file number of 0
                // is sent as 1.
                if (startContainerState == State.Updating)
                {
                    int runNumber = this.UpdateFileNumber(context);
                    setupData.GetCommunicator(context).UpdateRunNumber(runNumber == 0 ? 1 : runNumber);
                }

                if (setupData.AppHasRefreshedMesh(context))
                {
                    using (context.ContainerWriteLock(this.Container.ContainerReference))
                    {
                        this.Container.SignalRefreshed();
                    }
                }

                // The project modification signal with SpecUsage.Beta and the Iterating status are
                // set together under one write lock, before the asynchronous view refresh.
                using (context.ContainerWriteLock(this.Container.ContainerReference))
                {
                    context.Project.SignalModified(this.Container.ContainerReference, SpecUsage.Beta);
                    SetProperty("solutionStatus", SolutionStatus.Iterating);
                }

                Utilities.ForceViewRefreshAsync(context, "Refresh View: Solution Started");
            }
            else if (eventName == "CALCULATION-COMPLETE")
            {
                // Completion processing handles the residuals file and providers first, then
                // registers Solution.trn as non-deletable only if it exists. When the file is
                // absent, SolutionTranscript keeps its previous reference.
                ManageResidualsFile(context, false);
                PopulateProviders(context);
                
                var transcriptFile = Path.Combine(setupData.GetWorkingDirectory(context), "Solution.trn");
                DataReference transcriptReference = null;
                if (File.Exists(transcriptFile))
                {
                    transcriptReference = RegisterFile(context, transcriptFile, null, null);
                    SetFileDeletableCommand.InvokeAndWait(transcriptReference, false);
                }
                using (context.ContainerWriteLock(this.Container.ContainerReference))
                {
                    // Finished status, transcript assignment, re-enabling the run number and the
                    // outputs-generated signal are all applied under one write lock.
                    this.SetProperty("solutionStatus", SolutionStatus.Finished);
                    if (transcriptReference != null)
                    {
                        this.SolutionTranscript = transcriptReference;
                    }
                    this.EnableRunNumber = true;
                    this.Container.SignalOutputsGenerated();
                }

                // ICE: Copy FEEDBACK_FILE deetails to be used by PRIREZA later
                if (setupData.IsFluentPrireza2WayCouplingEnabled(context))
                {
                    setupData.CopyFeedbackFileToEM(context);
                }

                // Update Solution History to save updates made in Fluent
                UpdateSolutionHistoryForCurrent(context);

                //send the trigger to grpahics manager to save the images.
                setupData.SendMessage(context, "(send graphics-manager save-images)", true);

                using (context.ContainerWriteLock(setupData.Container.ContainerReference))
                {
                    // The upstream-mesh flag is cleared under the setup container's lock once
                    // completion handling has run, and progress files are handled afterwards.
                    setupData.IsUpstreamMeshModified = false;
                }
                HandleProgressFiles(context, true, true);
            }
            else if (eventName == "CALCULATION-INTERRUPTED")
            {

                // An interruption marks the container modified and sets the status through the
                // field, unlike the SetProperty calls in the start and complete branches. It also
                // clears the global update-in-progress flag, but sends no outputs-generated
                // signal.
                using (context.ContainerWriteLock(this.Container.ContainerReference))
                {
                    this.Container.SignalModified();
                    solutionStatus = SolutionStatus.Interrupted;
                }
                GlobalCommunicatorCache.isUpdateInProgress = false;
                PopulateProviders(context);

                if (setupData.IsFluentPrireza2WayCouplingEnabled(context))
                {
                    setupData.CopyFeedbackFileToEM(context);
                }

                // Update Solution History to save updates made in Fluent
                UpdateSolutionHistory(context);

                /* Update .trn for Message window*/
                var transcriptFile = Path.Combine(setupData.GetWorkingDirectory(context), "Solution.trn");
                DataReference transcriptReference = null;
                // Here the residuals file is handled just before the transcript is registered, and
                // the transcript is assigned under its own write lock only when registration
                // happened.
                ManageResidualsFile(context, false);

                if (File.Exists(transcriptFile))
                {
                    transcriptReference = RegisterFile(context, transcriptFile, null, null);
                    SetFileDeletableCommand.InvokeAndWait(transcriptReference, false);
                }
                if (transcriptReference != null)
                {
                    using (context.ContainerWriteLock(this.Container.ContainerReference))
                    {
                        this.SolutionTranscript = transcriptReference;
                    }
                }

                using (context.ContainerWriteLock(setupData.Container.ContainerReference))
                {
                    setupData.IsUpstreamMeshModified = false;
                }
                //send the trigger to grpahics manager to save the images.
                setupData.SendMessage(context, "(send graphics-manager save-images)", true);
                HandleProgressFiles(context, true, true);
            }
            else if (eventName == "UpdateFinalDataInfo")
            {
                // The defaults -1, 0 and 0 survive a missing or malformed key, and parsing stops
                // at the first failure. For example, a missing "CurrentTimeStep" keeps the parsed
                // iteration and flow time but passes 0 as the time step, and the long iteration is
                // narrowed to int for the solution list.
                long iteration = -1;
                float flowTime = 0;
                int tsStep = 0;
                // make sure that we can get an integer
                try
                {
                    iteration = long.Parse(eventInfo["CurrentIteration"], CultureInfo.InvariantCulture);
                    flowTime = float.Parse(eventInfo["CurrentFlowTime"], CultureInfo.InvariantCulture);
                    tsStep = int.Parse(eventInfo["CurrentTimeStep"], CultureInfo.InvariantCulture);

                }
                catch (Exception)
                {
                }

                solutionList.UpdateCurrentSolutionPoint((int)iteration, flowTime, tsStep);
            }
            else if (eventName == "InterpolationDataFile")
            {
                // The new interpolation file is registered before the previous reference is
                // released. If the old reference is still alive, it is disassociated from this
                // container and unregistered, and only then is the new reference associated.
                string fileName = eventInfo["FileName"];
                string location = Path.Combine(GetSetupObject(context).GetWorkingDirectory(context), fileName);
                DataReference prevReference = _interpolationFileRef;
                _interpolationFileRef = RegisterFile(context, location, null, FileTypeManager.Instance.GetFileTypeReference(FileType.InterpolateDataFile, context));

                // If file has been re-written, the old Core reference will still remain. In this case the original file's association with the Solution will now be severed.
                if (prevReference != null && prevReference.IsAlive)
                {
                    DisAssociateFileWithContainer(context, prevReference, Container.ContainerReference);
                    UnRegisterFile(context, prevReference, true, true);
                }
                AssociateFileRefWithcontainer(context, _interpolationFileRef, Container.ContainerReference);
            }
            else if (eventName == "FileOverWriting" && setupData.GetCommunicator(context).ConnectionMode == CommunicatorMode.Batch)
            {
                // This branch is reached only in Batch connection mode. An existing file that the
                // file manager has not registered is deleted before the solver writes over it,
                // while registered files are left alone.
                string fileName = eventInfo["FileName"];
                string fileToBeOverwritten = Path.Combine(GetSetupObject(context).GetWorkingDirectory(context), fileName);

                if (File.Exists(fileToBeOverwritten) && !IsFileRegisteredQuery.InvokeAndWait(null, fileToBeOverwritten))
                {
                    //if the file is not registered and it exists, then delete the file being requested to overwritten.
                    DeleteFileCommand.InvokeAndWait(null, fileToBeOverwritten, true, true, true);
                }
            }
            else if (eventName == "FileAppend")
            {
                // In any connection mode, an existing unregistered file is backed up through the
                // project's file manager before the solver appends to it.
                string fileName = eventInfo["FileName"];
                string fileToBeAppended = Path.Combine(GetSetupObject(context).GetWorkingDirectory(context), fileName);
                if (File.Exists(fileToBeAppended) && !IsFileRegisteredQuery.InvokeAndWait(null, fileToBeAppended))
                {
                    //Backup file
                    context.Project.FileManager.BackupFile(fileToBeAppended);
                }
            }
            else if (eventName == "UpdateFinished" && setupData.IsEditorOpen(context))
            {
                // This branch runs only while the setup editor is open, and reply events are
                // flushed only when the communicator was started internally.
                if (setupData.GetCommunicator(context).StartedInternally == true)
                {
                    setupData.GetCommunicator(context).FlushReplyEvents();
                }
            }
            // When a current solution is first created set the case/data file in it
            if (GetCurrentPoint(context) == null)
            {
                // This block runs after every event that carries an "EventName", whatever its
                // value. When no current point exists yet, the setup's case and data files are
                // registered with zero counters, and each file is registered only when its name is
                // non-null.
                string caseFile = GetSetupObject(context).GetCaseFileName(context);
                string dataFile = GetSetupObject(context).GetDataFileName(context);
                if (caseFile != null)
                {
                    RegisterCaseFile(context, caseFile, 0, 0, 0, 0);
                }

                if (dataFile != null)
                {
                    RegisterDataFile(context, dataFile, null, 0, 0, 0, 0);
                }
            }
        }

        /// <summary>
        /// Interrupt Fluent.  This starts the process of breaking out of iteration
        /// </summary>
        /// <param name="context">Context of command</param>
        public void InterruptFluent(IQueryContext context)
        {
            // The interrupt is sent only while iterating. CortexNotAvailableException and
            // CommandCancelledException do not propagate, so the call returns normally when the
            // connection is gone or the command is cancelled.
            if (GetSolutionStatus(context) == SolutionStatus.Iterating)
            {
                try
                {
                    GetSetupObject(context).GetCommunicator(context).Interrupt();
                }
                catch (CortexNotAvailableException)
                { }
                catch (CommandCancelledException)
                { }
            }
        }

        /// <summary>
        /// Stops Fluent by killing the Fluent process. Currently, this function is only used in compatibility situations where
        /// the write execution context cannot be acquired and other methods of saving the Fluent case file prevent shutdown
        /// (e.g. when a case file is needed by a remote solve and SetupData.SaveTempFilesOnProject is not sufficient).
        /// </summary>
        /// <param name="context">Context in which this is executed</param>
        public void StopFluent(IFullContext context)
        {
            // The status is set to Aborted before the process is stopped, and this happens even
            // when no setup object is found.
            SetupData setupData = GetSetupObject(context);
            _solutionStatus = SolutionStatus.Aborted;
            // kill Fluent
            if (setupData != null)
            {
                setupData.StopFluent(context);
            }
        }

        /// <summary>
        /// Duplicate the file base name if the base file name was changed, because that
        /// would inadvertently delete the old solution file, i.e. the parent design point.
        /// </summary>
        /// <param name="context">transport context</param>
        /// <param name="oldBaseName">old base file name</param>
        /// <param name="newBaseName">new base file name</param>
        public void DuplicateFiles(IFullContext context, string oldBaseName, string newBaseName)
        {

        }

        /// <summary>
        /// Retrieves the number of the current solution iteration.
        /// </summary>
        /// <param name="context">Context of the call</param>
        /// <returns>Number</returns>
        public int GetCurrentSolutionPoint(IQueryContext context)
        {
            // Sets the progress text as a side effect, then reads the list's current point under
            // the container read lock; the initial -1 is always replaced by that value.
            int currentPoint = -1;
            context.ProgressMonitor.TaskDetails = Message.Format("Loading Current Solution");

            using (context.ContainerReadLock(Container.ContainerReference))
            {
                SolutionListManager list = solutionList;
                currentPoint = list.CurrentPoint;
            }

            return currentPoint;
        }

        public void LoadSolutionPoint(IFullContext context, int iteration)
        {
            SetupData setupData = GetSetupObject(context);
            string caseFileLocation = null;
            string dataFileLocation = null;

            // Without a setup object the call returns silently and nothing is reset or loaded.
            if (setupData == null)
            {
                return;
            }

            SolutionListManager currentList = GetSolutionList(context);

            // An iteration of -1 resets instead of loading. Generated files go first, then the
            // restart file according to the ClearOldSolutions preference, then chart data is
            // nulled and the chart is updated with null, and finally the residuals file is
            // handled.
            if (iteration == -1)
            {
                DeleteGeneratedFiles(context, false);

                // Remove era file before clearing out solution point
                bool clearOld = (bool)GetPreferenceValueQuery.InvokeAndWait(context, "ClearOldSolutions");
                RemoveRestartFile(context, clearOld);

                ClearDataFromChartVariableDataEntities(context);
                UpdateChart(context, null);
                ManageResidualsFile(context, true);
                using (context.ContainerWriteLock(this.Container.ContainerReference))
                {
                    // This is the case where solution is initialized to none after solution is interrupted second time
                    // We want to emit a clean event at this point
                    using (context.ContainerReadLock(setupData.Container.ContainerReference))
                    {
                        if (setupData.IsICESystem != 1)//ACP: SD takes care by itself
                        {
                            context.Project.SignalModified(this.Container.ContainerReference);
                        }
                    }
                }
                UpdateSolutionHistory(context);
                Utilities.ForceViewRefreshAsync(context, "Refresh View: Solution Initialized");
                return;
            }

            bool useRemoteDataLocation;
            // The application lock is held across the whole case and data read, and Cluster
            // connection mode selects remote file locations. When no case file location is found,
            // nothing is read and the current point is unchanged; a missing data file still lets
            // the current point be set after the case is read.
            using (IDisposable appLock = GetApplicationLock(context))
            {
                useRemoteDataLocation = setupData.GetCommunicator(context).ConnectionMode ==
                                                    CommunicatorMode.Cluster;
                caseFileLocation =
                    Utilities.UpdateAndGetLocation(context, currentList.GetCaseFile(context, iteration), useRemoteDataLocation, this);

                if (caseFileLocation != null)
                {
                    context.ProgressMonitor.TaskDetails = Message.Format("Loading Solution Data");

                    setupData.ReadCase(context, caseFileLocation);
                    dataFileLocation = Utilities.UpdateAndGetLocation(context, currentList.GetDataFile(context, iteration),
                                                                      useRemoteDataLocation, this);

                    if (dataFileLocation != null)
                    {
                        setupData.ReadData(context, dataFileLocation);
                    }
                    SetCurrentSolutionPoint(context, iteration);
                }
            }
        }

        /// <summary>
        /// Deletes the solution at the specified point.
        /// </summary>
        /// <param name="context">Context of call</param>
        /// <param name="iteration">The iteration to delete</param>
        /// <param name="deleteFiles">Flag indicating whether to delete files</param>
        public void DeleteSolutionPoint(IProtectedContext context, int iteration, bool deleteFiles)
        {
            // A null list manager makes the deletion a no-op.
            SolutionListManager solutionListManager = GetSolutionList(context);

            if (solutionListManager != null)
            {
                solutionListManager.DeleteSolutionPoint(context, iteration, deleteFiles);
            }
        }

        /// <summary>
        /// Retrieve data using the specified connection key and source domain.
        /// </summary>
        /// <param name="context">the context in which data retrieval takes place</param>
        /// <param name="connectionKey">the unique key for a specific connection for data transfer</param>
        /// <param name="dataType">the domain from which to retrieve the data</param>
        /// <returns></returns>
        public DataReference RetrieveData(IFullContext context, Guid connectionKey, string dataType)
        {
            // DataConnections is read under the read lock. The call throws
            // InvalidOperationException when the data type is unknown or the key is not listed for
            // that type.
            Dictionary<string, List<Guid>> dataConnections = null;
            using (context.ContainerReadLock(this.Container.ContainerReference))
            {
                dataConnections = DataConnections;
            }
            if (!dataConnections.ContainsKey(dataType))
            {
                throw new InvalidOperationException("Data Transfer: Attempt to retrieve data failed, data type not supported" + dataType);
            }
            if (!dataConnections[dataType].Contains(connectionKey))
            {
                throw new InvalidOperationException("Data Transfer: Attempt to retrieve data failed, key not found: " + connectionKey);
            }

            // When the solver is running but not iterating, the setup is saved and providers are
            // repopulated before file references are copied. ApplicationBusyException skips only
            // the save, and PopulateProviders still runs.
            if (Utilities.IsFluentRunning(context, Container.ContainerReference))
            {
                SolutionStatus status = GetSolutionStatus(context);
                if (status != SolutionStatus.Iterating) // Added as a part of Monitor changes. Do not save if Solver is running
                {
                    try
                    {
                        var setup = GetSetupObject(context);
                        setup.Save(context);
                    }
                    catch (ApplicationBusyException)
                    {
                        // Case is being modified, or this solution is still loading
                    }

                    PopulateProviders(context);
                }
            }

            DataObject desiredPoint = null;

            // "FluentSolution" requests return null while the current point is 0 or -1, for
            // example straight after a reset.
            if (dataType == "FluentSolution" && GetCurrentSolutionPoint(context) <= 0)
            {
                return null;
            }

            // The first data object of the requested type is used, in whatever order the container
            // returns them.
            foreach (DataObject dp in this.Container.GetDataObjectsByType(dataType))
            {
                desiredPoint = dp;
                break;
            }

            // SYNC . Make sure Data transer entity has the correct file references
            {
                // Under the write lock of that object's container, "FluentSolution" receives the
                // case, data and interpolation references, and "FluentCase" receives the case file
                // as its TransferFile. Any other type is returned without changes.
                using (context.ContainerWriteLock(desiredPoint.Container.ContainerReference))
                {
                    if (dataType == "FluentSolution")
                    {
                        context.Project.SetProperty(desiredPoint.GetDataReference(), "CaseFile", this.CaseFile);
                        context.Project.SetProperty(desiredPoint.GetDataReference(), "DataFile", this.DataFile);
                        context.Project.SetProperty(desiredPoint.GetDataReference(), "InterpolationDataFileReference", this.InterpolationDataFileReference);
                    }
                    else if (dataType == "FluentCase")
                    {
                        // This is what the Outline "Case File" links to!
                        context.Project.SetProperty(desiredPoint.GetDataReference(), "TransferFile", this.CaseFile);
                    }
                }
                return desiredPoint.GetDataReference();
            }
        }

        internal ComponentSolveSettingsEntity GetComponentSolveSettingsEntity(IFullContext context)
        {
            ComponentSolveSettingsEntity solveSettingsEntity;
            // The solve settings entity is looked up under this container's read lock and returned
            // after the lock is released.
            using (context.ContainerReadLock(this.Container.ContainerReference))
            {
                solveSettingsEntity = BaseGetComponentSolveSettingsQuery.GetComponentSolveSettingsDataObject(context, this.Container);
            }
            return solveSettingsEntity;
        }

        #region ISolvableDataObject Members

        public void OnTaskProgress(EventArgs eventArgs, SolverTask task)
        {
            // Nothing happens until the status file exists in the task's working directory; a
            // callback context is then created from the current write context.
            string statusFile = Path.Combine(task.WorkingDirectory, StatusFileName);
            if (File.Exists(statusFile))
            {
                IFullContext context = CurrentContext.AsWriteContext.CreateCallbackContext();
                bool monitoringEnabled;
                using (context.ContainerReadLock(this.Container.ContainerReference))
                {
                    monitoringEnabled = this.EnableSolutionMonitoring;
                }

                // The status file is copied, overwriting any earlier copy, and only the copy is
                // read; both branches delete the copy after reading it.
                string tempStatusFile = Path.Combine(task.WorkingDirectory, ".status.txt.gz");
                Dictionary<string, string> eventInfo = new Dictionary<string, string>();

                // DBU-9151 - The temp file written out by Fluent while the file is still busy - Hence make a copy
                File.Copy(statusFile, tempStatusFile, true);
                // With monitoring on, a default residual chart is ensured, entities are created
                // and filled from the copy, and an asynchronous chart update is started for that
                // chart's name. In this branch eventInfo stays empty, so no progress text is
                // produced below.
                if (monitoringEnabled)
                {
                    var convEntity = CreateDefaultResidualMonitorChartifNeeded(context);
                    CreateAndUpdateChartVariableDataEntitiesFromFile(context, tempStatusFile, false);
                    // Delete temp file
                    File.Delete(tempStatusFile);
                    UpdateMonitorChart.InvokeAsync(context, this.Container.ContainerReference, convEntity.Name);
                }
                else
                {
                    XmlDocument tsPointsDoc = new XmlDocument();
                    // With a null XmlResolver, Load does not fetch external resources referenced
                    // by the document.
                    tsPointsDoc.XmlResolver = null;
                    tsPointsDoc.Load(tempStatusFile);
                    File.Delete(tempStatusFile);
                    XmlNode rootNode = tsPointsDoc.FirstChild;

                    if (rootNode.Name == "pending-run-status")
                    {
                        foreach (XmlNode childNode in rootNode.ChildNodes)
                        {
                            // Each child's name maps to its first child's value; for example,
                            // <IterationNumber>40</IterationNumber> becomes "IterationNumber" =
                            // "40".
                            eventInfo[childNode.Name] = childNode.FirstChild.Value;
                        }
                    }
                }

                string usingSolutionStrategy = null;
                if (eventInfo.ContainsKey("UsingSolutionStrategy"))
                {
                    usingSolutionStrategy = eventInfo["UsingSolutionStrategy"];
                }

                // Progress text is written only when "UsingSolutionStrategy" parses as false, and
                // bool.Parse accepts "True" or "False" in any letter case. For example,
                // IsUnsteadyFlow "False", IterationNumber "40" and MaxIteration "100" give
                // "Completed 40 iterations out of 100".
                if (usingSolutionStrategy != null && !bool.Parse(usingSolutionStrategy))
                {
                    string taskDetails = "";
                    string isUnsteadyFlowString = eventInfo["IsUnsteadyFlow"];
                    if (isUnsteadyFlowString != null && bool.Parse(isUnsteadyFlowString))
                    {
                        taskDetails = "Completed " + eventInfo["TimeStep"] + " time steps out of " + eventInfo["MaxTimeSteps"];
                    }
                    else
                    {
                        taskDetails = "Completed " + eventInfo["IterationNumber"] + " iterations out of " + eventInfo["MaxIteration"];
                    }

                    CurrentContext.AsCommandContext.ProgressMonitor.TaskDetails = Message.Format(taskDetails);
                }
            }
        }

        #endregion
    }
}
