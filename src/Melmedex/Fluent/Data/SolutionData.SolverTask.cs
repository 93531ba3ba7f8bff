/*
 * Implements the solver-task callbacks of the Solution data object for running the Fluent solver
 * and bringing its results back, and picks unique run numbers for data files. Before/after-start
 * hooks reset the per-run state that CreateTaskDefinition and RegisterExternalInputWithSolverTask
 * share: launchInfoForPending, externalInputs, externalUniqueInputs and solverTask.
 * CreateTaskDefinition decides which files travel to and from the task, using
 * _continue_calculation, the container's polling settings and the exclusions from
 * GetExclusionsOutput. OnTaskInterrupted sets solutionStatus to Interrupted, and OnTaskReconnect
 * reads it when it later pulls the transcript and monitor data into the project. UpdateFileNumber
 * and GenerateUniqueFileNumber increase the update number until no data file in the working
 * directory uses it.
 */
using Melmedex.Fluent.External;
using Melmedex.Fluent.Commands;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.FileManagement.Queries;
using Melmedex.Fluent.Common;
using Melmedex.Core.Locale;
using Melmedex.Core.DataModel;
using Melmedex.Core.Commands;
using Melmedex.Addins.Infrastructure.Interfaces;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Globalization;
using Melmedex.Addins.Infrastructure.Solving.Data;
using Melmedex.Addins.Infrastructure.Providers.Objects.Interfaces;
using Melmedex.Addins.Infrastructure.Solving.Xml;
using Melmedex.JobManager.Data;
using Melmedex.Addins.Infrastructure.Exceptions;
using Melmedex.Addins.Infrastructure.Solving.Interfaces;
using Melmedex.Addins.Infrastructure.Solving.Queries;
using Melmedex.Addins.Infrastructure.Solving.SolverTaskObjects;
using Melmedex.Addins.Infrastructure.Solving.Sandboxing;
using Melmedex.Addins.Infrastructure.Solving.Sandboxing.TaskFiles;
using Melmedex.Addins.Infrastructure.Solving.Sec;
using Melmedex.Addins.Infrastructure.Solving.TaskDefinitions;
using Melmedex.Utilities;

namespace Melmedex.Fluent
{
    namespace Data
    {
        public partial class SolutionData : SourceDataObject, IFluentResults, ISolvableDataObject, IDataModelObject, ISolverErrorProvider, ICanStartSolverBackgroundTask, ICanStartSolverRsmTask, ICanStartSolverTask, ICustomizeSecInput
        {
            #region Solver Commands

            /// <summary>
            /// Applies a finished or reconnected run to the project. It sets up progress, deletes
            /// the polled status file, applies the pending result, registers Solution.trn as the
            /// SolutionTranscript property, loads chart data from a monitor file if one is found,
            /// then restores progress files. It returns ReconnectResults(false) only on
            /// cancellation and ReconnectResults(true) otherwise, because failures surface as
            /// exceptions.
            /// </summary>
            public ReconnectResults OnTaskReconnect(SolverTask task, CommandCancellationStatus interruptStatus)
            {
                // A cancelled command only publishes the warning and stops, leaving project data
                // and progress untouched.
                if (interruptStatus == CommandCancellationStatus.Cancelled)
                {
                    CommonUtilities.PublishStandardWarning(typeof(Addin).ToString(), Message.Format("Update failed for the Solution component in Fluent. Command was cancelled: Solution Update Cancelled."), Message.Format("Update failed for the Solution component in Fluent. Command was cancelled: Solution Update Cancelled."));
                    return new ReconnectResults(false);
                }

                try
                {
                    // After an interrupt, OnTaskInterrupted has set this status and a progress
                    // task is already running, so providers are repopulated and only the details
                    // text changes. Otherwise a new 100-unit progress task is begun.
                    if (solutionStatus == SolutionStatus.Interrupted)
                    {
                        // update the progress monitor again for updating pending results
                        PopulateProviders(CurrentContext.AsCommandContext);
                        CurrentContext.AsWriteContext.ProgressMonitor.TaskDetails = Message.Format(Message.Format("Updating Solution with Pending Result"));                        
                    }
                    else
                    {
                        CurrentContext.AsWriteContext.ProgressMonitor.BeginTask(Message.Format("Updating Solution with Pending Result"), 100, null);
                    }

                    // StatusFileName is the same name CreateTaskDefinition registers as the polled
                    // progress output, so this removes the copy left in the task's working
                    // directory before results are applied.
                    string progressFilePath = Path.Combine(task.WorkingDirectory, StatusFileName);
                    if (File.Exists(progressFilePath))
                    {
                        File.Delete(progressFilePath);
                    }

                    UpdatePendingResult(CurrentContext.AsWriteContext);

                    string trnFilePath = Path.Combine(task.WorkingDirectory, "Solution.trn");

                    // The transcript is mandatory. A missing file raises a user-readable failure,
                    // which is not a CortexCommException, so it passes the catch below unwrapped.
                    if (File.Exists(trnFilePath))
                    {
                        DataReference dataRef = RegisterFile(CurrentContext.AsWriteContext, trnFilePath, null, FileTypeManager.Instance.GetFileTypeReference(FileType.SolutionTranscript, CurrentContext.AsCommandContext));
                        SetEntityPropertyCommand.InvokeAndWait(CurrentContext.AsWriteContext, GetDataReference(), "SolutionTranscript", dataRef);
                    }
                    else
                    {
                        throw new UserReadableFailureException("Background update of Fluent's Solution has failed. Could not find Solution.trn");
                    }


                    // The monitor file is searched in three places: the Location of the live
                    // monitor file reference, then SolutionMonitor.gz in the task working
                    // directory, then SolutionMonitor.gz in the container's managed "progress"
                    // folder.
                    string filePath = null;

                    if (_SolutionMonitorFileRef != null && _SolutionMonitorFileRef.IsAlive)
                    {
                        filePath = (string)GetEntityPropertyQuery.InvokeAndWait(CurrentContext.AsCommandContext, _SolutionMonitorFileRef, "Location");
                    }
                    else
                    {
                        filePath = Path.Combine(task.WorkingDirectory, "SolutionMonitor.gz");
                    }

                    // Either a null Location or a file missing on disk sends the search to the
                    // "progress" folder. For example, a dead reference and an absent workdir copy
                    // both resolve to that folder.
                    if (filePath == null || !File.Exists(filePath))
                    {
                        string progressFolder = GetContainerManagedDirectoryQuery.InvokeAndWait("progress", this.Container.ContainerReference, "Fluent");
                        filePath = Path.Combine(progressFolder, "SolutionMonitor.gz");
                    }

                    // If no candidate exists, chart data is silently not updated and the reconnect
                    // still succeeds.
                    if (filePath != null && File.Exists(filePath))
                    {
                        CreateAndUpdateChartVariableDataEntitiesFromFile(CurrentContext.AsWriteContext, filePath, false);
                    }
                }
                catch (Cortex.CortexCommException ex)
                {
                    // The setup object's error message is cleared before the communication error
                    // is rethrown as a user-readable update failure. Other exception types
                    // propagate as they are.
                    GetSetupObject(CurrentContext.AsCommandContext).SetErrorMessage(string.Empty);
                    throw new UserReadableUpdateFailureException(Message.Format("Update of the Solution component failed"), ex);
                }

                CurrentContext.AsWriteContext.ProgressMonitor.TaskDetails = Message.Format("Solution Updated");

                // Restore the progress only in a write context.
                if (CurrentContext.IsWriteContext)
                {
                    HandleProgressFiles(CurrentContext.AsWriteContext, true, false);
                }

                return new ReconnectResults(true);
            }

            /// <summary>
            /// Default functionality
            /// </summary>
            public void OnTaskAbandoned(IFullContext context, SolverTask task)
            {
            }

            /// <summary>
            /// Unlike an interrupt, an abort only changes the progress text. It does not touch
            /// solutionStatus, so a later reconnect begins a fresh progress task.
            /// </summary>
            public void OnTaskAborted(IProtectedContext context, SolverTask task, IOwnWorkingDirectory activeWorkingDirectory)
            {
                context.ProgressMonitor.TaskStatus = Message.Format("Aborting Solution Update");
                context.ProgressMonitor.TaskDetails = Message.Format("Aborting Solution Update");
            }

            /// <summary>
            /// Stops the run through the task in the active working directory and records
            /// Interrupted, which makes OnTaskReconnect reuse the existing progress task.
            /// </summary>
            public void OnTaskInterrupted(IProtectedContext context, SolverTask task, IOwnWorkingDirectory activeWorkingDirectory)
            {
                context.ProgressMonitor.TaskStatus = Message.Format("Interrupting Solution Update");
                context.ProgressMonitor.TaskDetails = Message.Format("Interrupting Solution Update");

                task.InterruptSec(activeWorkingDirectory);
                solutionStatus = SolutionStatus.Interrupted;
            }

            public void OnSuccessfulUpdate(SolverTask task, CommandCancellationStatus interruptStatus)
            {
            }

            #endregion Solver Commands

            #region ISolverErrorProvider Members

            public void ThrowCannotReconnectException()
            {
                throw new UserReadableFailureException(Message.Format("The project is not in a valid state to perform a reconnect."));
            }

            public void ThrowApplicationBusyException()
            {
                throw new ApplicationBusyException(Message.Format("The requested operation is not permitted while the FLUENT solver is running."));
            }

            /// <summary>
            /// Returns start info with only shell execution and the error dialog disabled. No file
            /// name or arguments are set.
            /// </summary>
            public ProcessStartInfo CreateProcessStartInfo(SolverTask task, SolverTaskStartTag startTag, ISolutionSettingsEntityProvider solutionSettings)
            {
                // this method should not be called
                return new ProcessStartInfo()
                {
                    ErrorDialog = false,
                    UseShellExecute = false,
                };
            }


            #endregion ISolverErrorProvider Members

            public bool AutoGetComponentSolveSettingsFromTaskContainer(SolverTask task, SolverTaskStartTag startTag)
            {
                return true;
            }

            /// <summary>
            /// Clears per-run launch data and stores the task so that
            /// RegisterExternalInputWithSolverTask can build file infos against it during this run.
            /// </summary>
            public void BeforeStartSolverTask(SolverTask task, SolverTaskStartTag startTag)
            {
                // reset the information
                launchInfoForPending = null;
                externalInputs = new List<TaskFileInfo>();

                solverTask = task;

                // Check for UADP mode while running RSM inside Component
                bool isUadpViaRsm = false;

                // Only a FluentSolverTaskStartTag can carry the UADP-via-RSM flag. Any other tag,
                // or null, leaves it false for the update call below.
                var rsmStartTag = startTag as Melmedex.Fluent.Rsm.FluentSolverTaskStartTag;
                if (rsmStartTag != null)
                {   //Fluent rsm solver task, then check if Uadp is running and populate respective msg.
                    isUadpViaRsm = rsmStartTag.IsUadpViaRsm;
                }

                // Extra update call in case dependencies were not updated earlier
                UpdateOrPretendToUpdateSolutionInvoker.InvokeAndWait(CurrentContext.AsWriteContext, task.Container.ContainerReference, true, isUadpViaRsm, false);

            }

            public ComponentSolveSettingsEntity GetComponentSolveSettingsEntity(SolverTask task, SolverTaskStartTag startTag)
            {
                throw new NotSupportedException("This method should not be called");
            }

            /// <summary>
            /// Resets the same per-run state as BeforeStartSolverTask, clears solverTask, and is
            /// the only place where the name set used for de-duplicating external inputs is
            /// renewed.
            /// </summary>
            public void AfterStartSolverTask(SolverTask task, SolverTaskStartTag startTag, IOwnWorkingDirectory activeWorkingDirectory)
            {
                // reset the information
                launchInfoForPending = null;
                externalInputs = new List<TaskFileInfo>();

                solverTask = null;
                externalUniqueInputs = new HashSet<string>();

                // observed polling flag
                ComponentSolveSettingsEntity componentSolveSettings = BaseGetComponentSolveSettingsQuery.GetComponentSolveSettingsDataObject(CurrentContext.AsQueryContext, this.Container);
                // Polling is started only when enabled in the component solve settings. This
                // matches CreateTaskDefinition, which registers the progress file only in that
                // case.
                if (componentSolveSettings.EnablePolling)
                {
                    task.StartPollingForSpecifiedOutputFiles();
                }
            }

            /// <summary>
            /// Builds the "Workbench_FLUENT" task definition. _continue_calculation decides whether
            /// transcripts and monitor/report-definition files are copied back as filtered output
            /// or excluded from copy-back. For example, with it false, a surface monitor at
            /// C:\w\sm.out yields an exclusion for "sm.out"; with it true, "sm.out" becomes
            /// filtered output.
            /// </summary>
            public TaskDefinitionBase CreateTaskDefinition(SolverTask task, SolverTaskStartTag startTag, SandboxMode sandboxModeToBeUsed)
            {
                List<TaskFileInfo> exclusions = new List<TaskFileInfo>();
                List<TaskFileInfo> filteredOutput = new List<TaskFileInfo>();
                if (_continue_calculation)
                {
                    filteredOutput.Add(TaskInfoFactory.CreateTaskFileInfo(task, "*.trn"));
                }
                else
                {
                    exclusions.Add(TaskInfoFactory.CreateExclusionTaskFileInfo(task, "*.trn"));
                }
                // This file is not required to be copied back to client 
                exclusions.Add(TaskInfoFactory.CreateExclusionTaskFileInfo(task, "hosts.txt"));

                AdvancedTaskDefinitionOutputData advancedTaskDefinitionOutputData = null;

                ComponentSolveSettingsEntity componentSolveSettings = BaseGetComponentSolveSettingsQuery.GetComponentSolveSettingsDataObject(CurrentContext.AsQueryContext, this.Container);
                // Required for reconnect as progress entity will be updated during reconnect
                TaskFileInfo progressInfo = null;
                if (componentSolveSettings.EnablePolling)
                {
                    // The polling interval is converted to seconds and truncated by the int cast,
                    // so 2.5 s becomes 2.
                    InquireFileInfo inquireFileInfo = new InquireFileInfo("progress", (int)componentSolveSettings.PollingInterval.GetConvertedValue("s"));
                    progressInfo = TaskInfoFactory.CreateTaskFileInfo(task, StatusFileName, Melmedex.JobManager.FileType.Progress, inquireFileInfo);
                }

                List<TaskFileInfo> list = GetExclusionsOutput(task);
                // Filtered Output = transcript + surface monitor + volume monitor + report definitions
                IEnumerable<TaskFileInfo> parameterReferencingFiles = (progressInfo != null) ? ListOperations.Create(progressInfo) : null;

                SetupData setupData = GetSetupObject(CurrentContext.AsQueryContext);
                Dictionary<FileType, List<DataReference>> otherInputFiles = new Dictionary<FileType, List<DataReference>>();
                // The read lock covers only fetching the setup's OtherInputFiles dictionary.
                using (CurrentContext.AsQueryContext.ContainerReadLock(setupData.Container.ContainerReference))
                {
                    otherInputFiles = setupData.UserData.OtherInputFiles;
                }

                foreach (KeyValuePair<FileType, List<DataReference>> fileTypeAndReferences in otherInputFiles)
                {
                    // Only surface monitors, volume monitors and report definitions are treated
                    // here. Other input file types, such as UDF libraries, are handled in
                    // GetExclusionsOutput.
                    if (fileTypeAndReferences.Key == FileType.SurfaceMonitors ||
                        fileTypeAndReferences.Key == FileType.VolumeMonitors ||
                        fileTypeAndReferences.Key == FileType.ReportDefFiles)
                    {
                        List<DataReference> references = otherInputFiles[fileTypeAndReferences.Key];
                        foreach (DataReference reference in references)
                        {
                            if (reference != null)
                            {
                                // Only the file name is kept, so the file is matched by name
                                // inside the task directory, not by its client path.
                                string path = Path.GetFileName((string)GetEntityPropertyQuery.InvokeAndWait(reference, "Location"));
                                if (_continue_calculation)
                                {
                                    filteredOutput.Add(TaskInfoFactory.CreateTaskFileInfo(task, path));
                                }
                                else
                                {
                                    // Create exclusions for above defined files, so that their copy back is not required. They are generally input files, so no issue
                                    exclusions.Add(TaskInfoFactory.CreateExclusionTaskFileInfo(task, path));
                                }
                            }
                        }
                    }
                }

                // Always adding transcript as output file
                filteredOutput.Add(TaskInfoFactory.CreateSolverTranscriptTaskFileInfo(task, "Solution.trn"));

                // The input side carries the external inputs gathered by
                // RegisterExternalInputWithSolverTask plus the exclusions. The output side carries
                // the progress file, the filtered outputs (which always include Solution.trn) and
                // the exclusions from GetExclusionsOutput.
                AdvancedTaskDefinitionInputData advancedTaskDefinitionInputData = new AdvancedTaskDefinitionInputData(null, externalInputs, null, exclusions);
                advancedTaskDefinitionOutputData = new AdvancedTaskDefinitionOutputData(null, parameterReferencingFiles, filteredOutput, list);
                return new AdvancedTaskDefinition(task, "Workbench_FLUENT", advancedTaskDefinitionInputData, advancedTaskDefinitionOutputData);
            }


            public CommandsXmlFileWrapper CreateCommandsXmlFile(SolverTask task, SolverTaskStartTag startTag, ISolutionSettingsEntityProvider solutionSettings)
            {
                // return a dummy commandsXmlFile, since there's no solver command line (only seccommands).
                return new EmptyCommandsXmlFile("Fluent", solutionSettings);
            }

            #region Rsm Legacy

            public bool UseDirectArgumentWriting
            {
                get { return true; }
            }

            /// <summary>
            /// Writes launchInfoForPending.Arguments as one argument string. Both start hooks reset
            /// launchInfoForPending to null, so it must be assigned before this is called.
            /// </summary>
            public void WriteArguments(SolverTask task, SolverTaskStartTag startTag, bool isComponentRsmUpdate, Action<string> writeArgumentFunction)
            {
                //all arguments are already passed as one string here
                writeArgumentFunction(launchInfoForPending.Arguments);
            }

            /// <summary>
            /// Always writes the SystemCouplingParticipant modifier, "Fluent" with coupling and
            /// "None" without. MPI type and interconnect are written only when advanced solver
            /// options are shown and the update option is Interactive or Batch.
            /// </summary>
            public void AddAdditionalSecInputs(SolverTask task, SolverTaskStartTag startTag,
                                               AddinSecInputWriter secInputWriter,
                                               ISolutionSettingsEntityProvider solutionSettings,
                                               ExpertProperties expertProperties,
                                               IUadpInformationProvider uadpInformationProvider)
            {
                IFullContext context = CurrentContext.AsWriteContext;
                var setupData = Utilities.GetFluentSetupObject(Setup.Container, context);
                string participantValue = "None";
                if (setupData.WithCoupling)
                    participantValue = "Fluent";

                secInputWriter.WriteModifier("SystemCouplingParticipant", participantValue);

                if (Utilities.CanShowAdvancedSolverOptions(context) && (solutionSettings.UpdateOption == SolverCommand.SolutionOptions.Interactive || solutionSettings.UpdateOption == SolverCommand.SolutionOptions.Batch) /*non-component*/)
                {
                    var runSettingsList = Container.GetDataObjectsByType<RunSettings>();
                    var runSettings = ListOperations.First(runSettingsList);
                    // A setting is passed only when it differs from "default" and the user has not
                    // already defined it in the expert properties. The interconnect check looks at
                    // modifiers, while the MPI type check looks at inputs.
                    if (runSettings.MpiType != "default" && !expertProperties.IsInputDefined("FluentMpiType"))
                    {
                        secInputWriter.WriteInputData("FluentMpiType", runSettings.MpiType);
                    }

                    if (runSettings.Interconnect != "default" && !expertProperties.IsModifierDefined("FluentInterconnect"))
                    {
                        secInputWriter.WriteInputData("FluentInterconnect", runSettings.Interconnect);
                    }
                }
            }

            #endregion Rsm Legacy

            /// <summary>
            /// Returning false means every nonzero solver exit code is treated as an error.
            /// </summary>
            public bool ShouldIgnoreNonzeroExitCode(SolverErrorProviderShouldIgnoreData data)
            {
                return false;
            }

            public void ThrowDescriptiveErrorForExitCode(int exitCode)
            {
            }

            #region "Private Methods"
            /// <summary>
            /// Collects output exclusions. For each live UDF library reference whose Location ends
            /// in ".dll" or ".so" (case-sensitive), the directory three levels above the library is
            /// excluded by its name. hosts.txt and cleanup-fluent-*.sh are added at the end.
            /// </summary>
            internal List<TaskFileInfo> GetExclusionsOutput(SolverTask task)
            {
                // Create list of directory names
                HashSet<String> directoryNames = new HashSet<string>();

                List<TaskFileInfo> exclusions = new List<TaskFileInfo>();
                SetupData setupData = GetSetupObject(CurrentContext.AsQueryContext);

                // Without a setup object the list comes back empty, without even the hosts.txt and
                // cleanup exclusions.
                if (setupData == null)
                {
                    return exclusions;
                }

                IFullContext context = CurrentContext.AsWriteContext;
                Dictionary<FileType, List<DataReference>> otherInputFiles = new Dictionary<FileType, List<DataReference>>();
                using (context.ContainerReadLock(setupData.Container.ContainerReference))
                {
                    otherInputFiles = setupData.UserData.OtherInputFiles;
                }

                foreach (FileType key in otherInputFiles.Keys)
                {
                    List<DataReference> references = otherInputFiles[key];
                    foreach (DataReference dataRef in references)
                    {
                        if (dataRef != null && dataRef.IsAlive)
                        {
                            if (key == FileType.Udflib)
                            {
                                string dataFileUDF;
                                using (context.ContainerReadLock(dataRef.Container))
                                {
                                    dataFileUDF = (string)context.Project.GetProperty(dataRef, "Location");
                                }

                                // Example: /w/libudf/lnamd64/2d/libudf.so climbs to /w/libudf, so
                                // the directory "libudf" is excluded. A path ending ".DLL" is
                                // skipped by the ordinal comparison.
                                if (dataFileUDF.EndsWith(".dll", StringComparison.Ordinal) || dataFileUDF.EndsWith(".so", StringComparison.Ordinal))
                                {
                                    // Directory three levels above the library file
                                    string dirPath = Path.GetDirectoryName(Path.GetDirectoryName(Path.GetDirectoryName(dataFileUDF)));
                                    // GetDirectoryName returns null once the root is passed, so
                                    // too shallow a path adds nothing. The hash set keeps several
                                    // libraries under one root from adding the same exclusion
                                    // twice.
                                    if (dirPath != null && directoryNames.Add(dirPath))
                                    {
                                        DirectoryInfo info = new DirectoryInfo(dirPath);
                                        exclusions.Add(TaskInfoFactory.CreateExclusionTaskDirectoryInfo(task, info.Name));
                                    }
                                }
                            }
                        }
                    }
                }

                exclusions.Add(TaskInfoFactory.CreateExclusionTaskFileInfo(task, "hosts.txt"));
                exclusions.Add(TaskInfoFactory.CreateExclusionTaskFileInfo(task, "cleanup-fluent-*.sh"));
                return exclusions;
            }

            /// <summary>
            /// Records a path as an external input of the current solverTask. Null or empty paths
            /// are ignored, and a path that is neither an existing directory nor an existing file
            /// is dropped.
            /// </summary>
            internal void RegisterExternalInputWithSolverTask(string path)
            {
                if (string.IsNullOrEmpty(path))
                {
                    return;
                }

                //check and register directory
                if (Directory.Exists(path))
                {
                    TaskFileInfo taskDirectoryInfo = TaskInfoFactory.CreateTaskDirectoryInfo(solverTask, path);
                    // A directory is added whenever it is external to the task.
                    if (taskDirectoryInfo.IsExternal)
                    {
                        DirectoryInfo info = new DirectoryInfo(path);
                        // De-duplication is by final name, not full path. For example, /a/data and
                        // then /b/data keeps only /a/data until AfterStartSolverTask renews the
                        // set.
                        if (externalUniqueInputs.Add(info.Name))
                        {
                            externalInputs.Add(taskDirectoryInfo);
                        }
                    }
                }
                //check and register file if the file path is not reachable from client side
                else if (File.Exists(path))
                {
                    TaskFileInfo taskFileInfo = TaskInfoFactory.CreateTaskFileInfo(solverTask, path);
                    // if the file path is not reachable from client side, 
                    // then pass it to solver task as external input
                    if (taskFileInfo.IsExternal && !taskFileInfo.ExistsInWorkingDirectory())
                    {
                        FileInfo info = new FileInfo(path);
                        if (externalUniqueInputs.Add(info.Name))
                        {
                            externalInputs.Add(taskFileInfo);
                        }
                    }
                }
            }
            /// <summary>
            /// Sets the Initialization property of the container's FluentLauncherSettings entity to
            /// SolverControlled.
            /// </summary>
            private void SetICEDefaults(IFullContext context)
            {
                Dictionary<string, object> dict = new Dictionary<string, object>();
                dict["Initialization"] = RunSettings.InitializationMethods.SolverControlled;
                SetEntityPropertiesCommand.InvokeAndWait(context, Utilities.GetReferenceByType(context, Container.ContainerReference, "FluentLauncherSettings"), dict);
            }


            /// <summary>
            /// Returns the number for the next update's data files. Without run numbering,
            /// UpdateNumber is returned unchanged. The first numbered update turns 0 into 1 without
            /// scanning files. Later updates take the value from IncreaseFileNumberLocked and make
            /// it unique against the working directory's "*.dat.*" files.
            /// </summary>
            public int UpdateFileNumber(IFullContext context)
            {
                if (!EnableRunNumber)
                {
                    return UpdateNumber;
                }

                if (UpdateNumber == 0)
                {
                    UpdateNumber = 1;
                    return UpdateNumber;
                }

                int value = IncreaseFileNumberLocked(context);

                List<String> files = new List<string>();
                SetupData setup = GetSetupObject(context);
                String workDir = (setup == null) ? null : setup.GetWorkingDirectory(context);
                // Only the top level of the setup's working directory is searched.
                files.AddRange(Directory.GetFiles(workDir, "*.dat.*", SearchOption.TopDirectoryOnly));

                // A zero result triggers exactly one more increase, so the candidate passed on is
                // normally not 0.
                if (value == 0)
                {
                    value = IncreaseFileNumberLocked(context);
                }

                return GenerateUniqueFileNumber(context, files, value);
            }

            /// <summary>
            /// Returns a file number, starting at initialNumber, that none of the given
            /// data files already carries in its name; the number is increased until it is unused.
            /// </summary>
            public int GenerateUniqueFileNumber(IFullContext context, List<String> files, int initialNumber)
            {
                // Each collision replaces the candidate with a fresh IncreaseFileNumberLocked
                // value and restarts the scan from the first file. The loop ends only after a full
                // pass finds no file carrying the candidate.
                bool nameIsUnique = true;
                int fileNumber = initialNumber;

                do
                {
                    nameIsUnique = true;

                    foreach (string currentFile in files)
                    {
                        // the name is "?-*#*.dat.*", we need to parse the 
                        // file number from "?" character
                        string fileName = Path.GetFileNameWithoutExtension(currentFile);
                        int start = fileName.IndexOf("-") + 1;
                        int end = fileName.IndexOf("-", start);
                        // Names without a second dash after the first are never compared.
                        if (end != -1)
                        {
                            int number = Int32.MaxValue;
                            bool result = false;
                            do
                            {
                                string test = fileName.Substring(start, end - start);
                                // NumberStyles.Any with the installed UI culture also accepts
                                // signs, spaces and group separators. A failed parse sets number
                                // to 0.
                                result = Int32.TryParse(test, NumberStyles.Any, CultureInfo.InstalledUICulture, out number);
                                start = fileName.IndexOf("-", end) + 1;
                                end = fileName.IndexOf("-", start);
                                // When no further dash exists, the loop stops with the value of
                                // the last segment actually parsed. For "a-x-y-z", "x" and "y"
                                // both fail, so number ends as 0 and "z" is never parsed.
                                if (end == -1)
                                {
                                    // this is the last parameter, just copy this count to the end
                                    result = true;
                                }
                            }
                            while (!result);

                            // A match means the candidate is taken. The inner break ends this pass
                            // so the new candidate is checked against every file again.
                            if (number == fileNumber)
                            {
                                fileNumber = IncreaseFileNumberLocked(context);
                                nameIsUnique = false;
                                break;
                            }
                        }
                    }
                }
                while (!nameIsUnique);
                return fileNumber;
            }

            #endregion "Private Methods"

            #region IDataModelObject

            /// <summary>
            /// The explicit interface member forwards to the base class reference.
            /// </summary>
            DataReference IDataModelObject.GetDataReference()
            {
                return base.GetDataReference();
            }


            #endregion
        }
    }

}
