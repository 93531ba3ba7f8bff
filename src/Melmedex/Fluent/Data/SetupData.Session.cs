/*
 * Launches, feeds and shuts down an external solver session for a setup cell, with all traffic
 * going through the shared _communicator field. A non-null _communicator means this object already
 * holds a session: LaunchFluent and UpdatePendingResult refuse to run while it is set, and their
 * failure paths clear it. LaunchFluent takes a live communicator from a per-system cache or
 * creates a new one, writes a launcher file from the run settings, then starts the process. After
 * that it opens a transcript in batch mode, acquires a license, initializes the session, and sends
 * the base name, preferences, startup scheme file and container info before activating observers.
 * The other methods build key/value command tables or file paths from container properties under
 * read locks and pass them to the communicator. ShutDownSession exits whichever communicator is
 * attached or cached and clears the field.
 */
using System;
using System.IO;
using Melmedex.Core.DataSpecs;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using Melmedex.Core.Units;
using System.Resources;
using Melmedex.Core.Locale;
using Melmedex.Core.Messaging;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataModel.DataObjects;

using Melmedex.Fluent.Common;
using Melmedex.Fluent.Cortex;
using Melmedex.Fluent.Commands;
using Melmedex.Fluent.Query;
using System.Xml.Serialization;
using System.Runtime.CompilerServices;
namespace Melmedex.Fluent.Data
{
    /// <summary>
    /// SetupData class is the data model used for the FLUENT setup cell.
    /// </summary> 
    public partial class SetupData : SourceDataObject, IFluentApp, ICortexDrivenApp
    {
        #region communicator management functions
        /// <summary>
        /// This method launches the FLUENT application, creates a communicator,
        /// connects it to the FLUENT session through tcp, servers and loads setup 
        /// information
        /// </summary>
        /// <param name="context">IFullContext associated the current thread.</param>
        /// <param name="batchMode">boolean value. Passed to FLUENT to control if
        /// FLUENT will be invoked with graphics.</param>
        /// <param name="fromContainer">the DataContainerReference of the cell that the 
        /// the FLUENT session will be created in.</param>
        /// <param name="startedInternally">boolean value. Specifies if FLUENT is started
        /// when the user clicks on the edit on a cell, otherwise this flag would have the
        /// same value as the batchMode</param>
        /// <param name="pendingMode">boolean value. True if setup cell is initialized when
        /// a solution fails to start and is running as pending process</param>
        /// <param name="mesherMode">boolean value. True if setup cell is initialized when
        /// fluent mesher cell is open in editor mode</param>
        /// <param name="IsUadpViaRsm">Is persistent clustering option chosen for solution</param>
        /// <param name="IsSetupUpdate">True if Update is called on Setup</param>
        /// <param name="solution_resume">True if update option "Reset Solution is resumed"</param>
        public void LaunchFluent(IFullContext context, bool batchMode, DataContainerReference fromContainer, bool startedInternally, bool pendingMode, bool mesherMode, bool IsUadpViaRsm, bool IsSetupUpdate, bool solution_resume)
        {
            // Runs before the early return, so the base name is set even when IsEditorOpen stops
            // the launch.
            SetBaseName(context);
            if (IsEditorOpen(context))
            {
                return;
            }

            // An attached communicator only produces an error message and a return, so the catch
            // blocks below never clear a communicator that belongs to an earlier launch.
            if (_communicator != null)
            {
                CommonUtilities.PublishStandardError(typeof(Addin).ToString(), "Another FLUENT Session is editing this cell",
                    "Another FLUENT Session is already connected to this cell. Unable to edit the cell again");
                return;
            }

            try
            {
                string dir;
                // The unique system directory is both the backup target for the addin files and
                // the name shown in the cache warning below, and the backup happens before any
                // process is started.
                dir = Melmedex.ProjectSchematic.Queries.GetUniqueSystemDirectoryNameForContainerQuery.InvokeAndWait(context, Container.ContainerReference);
                List<string> addinfileList = GetBackupAddinFileNames(context, null);
                context.Project.FileManager.BackupAddinFiles(dir, "Fluent", addinfileList);
                // The system's UniqueSystemDirectoryName property replaces the reference name and
                // becomes the key for GlobalCommunicatorCache lookups here and in ShutDownSession.
                DataReference rootref = Utilities.GetSystemReferenceFromContainerReference(Container.ContainerReference, context);
                string uniquename = rootref.Name;
                if (rootref != null)
                {
                    using (context.ContainerReadLock(rootref.Container))
                    {
                        uniquename = (string)context.Project.GetProperty(rootref, "UniqueSystemDirectoryName");
                    }
                }
                // A cached communicator is reused only while IsEditorAlive reports true; a dead
                // one only raises a warning, so _communicator stays null and a new communicator is
                // created just below.
                if (GlobalCommunicatorCache.reuseEditorSessionForDP)
                {
                    FluentCommunicator cachedComm = GlobalCommunicatorCache.GetGlobalCommunicator(uniquename);
                    if (cachedComm != null)
                    {
                        if (cachedComm.IsEditorAlive)
                        {
                            _communicator = cachedComm;
                        }
                        else
                        {
                            string cacheCommmsg = "Reuse of Fluent session for [" + dir + "]: Restarting Fluent. Fluent abnormally exited in previous DP update";
                            CommonUtilities.PublishStandardMessage(MessageType.Warning, "Warning", Name, cacheCommmsg, "", "", "", MessageType.Warning);
                        }
                    }
                }
                if (_communicator == null)
                {
                    _communicator = new FluentCommunicator(this, context);
                }
                // Set on both reused and new communicators, so the flag always reflects this call.
                _communicator.StartedInternally = startedInternally;
                string launcherFileName;
                string workingDirectory = GetWorkingDirectory(context);
                // In pending mode the launcher file has a fixed name in the working directory, and
                // any leftover copy is deleted first; it is also exempt from the deletion after
                // start, so it stays on disk.
                if (pendingMode)
                {
                    launcherFileName = Path.Combine(workingDirectory, "fluentLauncher.txt");
                    if (File.Exists(launcherFileName))
                    {
                        File.Delete(launcherFileName);
                    }
                }
                else
                {
                    launcherFileName = Melmedex.Utilities.ApplicationConfiguration.DefaultConfiguration.GetTempFileName(false);
                }

                // check if it comes from a fluent mesher cell
                RunSettings runSettingData = null;
                // For a mesher cell, run settings come from the setup object of the mesher's
                // container. Parallel settings are copied only when the mesher runs in parallel,
                // and MeshingMode is forced true until WriteToFile has used it.
                if (Utilities.IsFluentTGridContainer(fromContainer, context))
                {
                    TGridData fluentMesherData = Utilities.GetFluentTGridObject(fromContainer,context);
                    DataContainerReference fluentMesherContainer = fluentMesherData.GetSetupDataObject(context).Container.ContainerReference;
                    runSettingData = Utilities.GetRunSettings(fluentMesherContainer, context);
                    _communicator.SetCellType(CellType.TGrid);

                    // this is for fluent mesher:
                    // Though we don't set run settings for fluent mesher cell, we should enable it if it is enabled in mesher cell
                    bool parallelMesher;
                    using (context.ContainerReadLock(Container.ContainerReference))
                    {
                        parallelMesher = fluentMesherData.RunParallel;
                        int numberOfProcMesher = fluentMesherData.NumberOfProcs;
                    }
                    using (context.ContainerWriteLock(runSettingData.Container.ContainerReference))
                    {
                        if (parallelMesher)
                        {
                            runSettingData.RunParallel = fluentMesherData.RunParallel;
                            runSettingData.NumberOfProcessorsMeshing = fluentMesherData.NumberOfProcs;
                        }
                        runSettingData.MeshingMode = true;
                    }
                }
                else
                {
                    // for setup/solution, run setting cell is just one upstream of analysis cell
                    if (fromContainer.Name == "Setup")
                    {
                        _communicator.SetCellType(CellType.Setup);
                    }
                    else
                    {
                        _communicator.SetCellType(CellType.Solution);
                    }
                        runSettingData = Utilities.GetRunSettings(fromContainer, context);
                }

                // On Unix, a serial run always switches the remote shell command to SSH, whatever
                // value was stored.
                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    if (runSettingData.RunParallel == false)
                    {
                        runSettingData.RemoteRshCommand = RunSettings.RshSpecification.SSH;
                    }
                }

                // Stays false for non-solution containers; for a solution container any one of the
                // three options (argument, RSM option or portal option) makes it true.
                bool iUadpMeshUpdate = false;
                //We want to use uadp if solution container exists downstream, irrespective of the option
                if (Utilities.IsFluentSolutionContainer(fromContainer, context))
                {
                    iUadpMeshUpdate = IsUadpViaRsm ||
                    Utilities.IsRSMUpdateOptionSelected(context, fromContainer) ||
                    Utilities.IsPortalUpdateOptionSelected(context, fromContainer);
                }

                // The write lock covers the launcher file because writing it also changes
                // PrePostOnly and MeshingMode on the run settings object.
                using (context.ContainerWriteLock(runSettingData.Container.ContainerReference))
                {
                    using (StreamWriter fluentLauncherFile = new StreamWriter(launcherFileName))
                    {
                        if (startedInternally == true)
                        {
                            runSettingData.PrePostOnly = false; //If the flag is set to true, fluent is waiting for commands and the setup cell will never signal the output as ready.
                        }       

                        // Only a pending launch with this update mode uses the remote-submit
                        // format; that branch leaves MeshingMode unchanged, while the other branch
                        // resets it to false after writing.
                        if (iUadpMeshUpdate && pendingMode == true)
                        {
                            runSettingData.WriteToFileForSubmitToRemoteSolveManager(fluentLauncherFile);
                        }
                        else
                        {
                            runSettingData.WriteToFile(fluentLauncherFile);

                            runSettingData.MeshingMode = false; // default is false, reset every time. Only when fluent mesher cell calls, it is set to true
                        }
                        fluentLauncherFile.Close();
                    }
                }
                
                // The scheduler is used only on Unix, with UseJobScheduler set, and with one of
                // three scheduler kinds. The job id starts as the placeholder "NOT-ASSIGNED" and
                // is queried after the process has started.
                RunSettings.SchedulerSpecification js = runSettingData.JobScheduler;
                bool useJobScheduler = Environment.OSVersion.Platform == PlatformID.Unix &&
                                       runSettingData.UseJobScheduler == true &&
                                       (js == RunSettings.SchedulerSpecification.SGE ||
                                       js == RunSettings.SchedulerSpecification.LSF ||
                                       js == RunSettings.SchedulerSpecification.PBSPro);
                if (useJobScheduler)
                {
                    _communicator.SetSchedulerJobId("NOT-ASSIGNED");
                    string schedulerName = null;
                    switch (js)
                    {
                        case RunSettings.SchedulerSpecification.LSF:
                            schedulerName = "LSF";
                            break;
                        case RunSettings.SchedulerSpecification.PBSPro:
                            schedulerName = "PBSPro";
                            break;
                        case RunSettings.SchedulerSpecification.SGE:
                            schedulerName = "SGE";
                            break;
                    }
                    _communicator.SetSchedulerName(schedulerName);
                }

                //  Add FLUENT environment
                Dictionary<string, string> environment = new Dictionary<string, string>();
               

                if ((IsSetupUpdate))  // solution starts only when same fluent setup is available and setup does not have changes
                {
                    if (iUadpMeshUpdate) // only when same fluent is available for solver            
                    {
                        environment.Add("FLUENT_LM_CHECK_DISABLE", "1");
                    }
                }

                // Three start paths. Without a coupling host, the plain or mesher start runs
                // unless a live cached communicator exists, in which case no start call is made at
                // all. A pending launch without a licensing host uses the plain start. Every other
                // case uses the coupling start.
                if (string.IsNullOrEmpty(CouplingServiceHost))
                {
                    if (!(GlobalCommunicatorCache.reuseEditorSessionForDP == true &&
                      GlobalCommunicatorCache.GetGlobalCommunicator(uniquename) != null &&
                      GlobalCommunicatorCache.GetGlobalCommunicator(uniquename).IsEditorAlive == true))
                    {
                        if (mesherMode)
                        {
                            _communicator.StartFluentInMesherMode(launcherFileName, workingDirectory, batchMode,
                                                                  pendingMode, environment);
                        }
                        else
                        {
                            _communicator.StartFluent(launcherFileName, workingDirectory, batchMode, pendingMode,
                                                      environment);
                        }
                    }   
                }
                else if (pendingMode && string.IsNullOrEmpty(CouplingLicensingHost))
                {
                    _communicator.StartFluent(launcherFileName, workingDirectory, batchMode, pendingMode,
                                      environment);
                }
                else 
                {
                    _communicator.StartFluentWithCoupling(launcherFileName, 
                                                          workingDirectory, 
                                                          batchMode,
                                                          CouplingServiceHost,
                                                          CouplingServicePort,
                                                          fromContainer.Name,
                                                          CouplingLicensingId,
                                                          CouplingLicensingHost,
                                                          CouplingLicensingPort,
                                                          pendingMode,
                                                          environment);
                }

                // In batch mode, the transcript name depends only on whether fromContainer is
                // named "Setup". Resumed solutions first pass !solution_resume (false) to
                // HandleProgressFiles. Chart display follows the solution's monitoring setting.
                if (batchMode)
                {
                    string transcriptName = null;
                    if (fromContainer.Name == "Setup")
                    { transcriptName = SetupTranscriptName; }
                    else
                    { transcriptName = SolutionTranscriptName; }
                        
                    if (solution_resume)
                    {
                        SolutionData sd = GetSolutionObject(context);
                        sd.HandleProgressFiles(context, !solution_resume, false);
                    }
                    bool chartEnbale = false;
                    chartEnbale = Utilities.IsSolutionMonitoringEnabled(context, GetSolutionReference(context).Container);

                    _communicator.SetBatchMode();
                    _communicator.SetChartEnable(chartEnbale);
                    string fileName = Path.Combine(GetWorkingDirectory(context), transcriptName);
                    // The transcript path goes through UpdateAndGetLocation with pendingMode, so a
                    // pending run can get a different location than the local working directory.
                    _communicator.StartTranscript(Utilities.UpdateAndGetLocation(context, fileName, pendingMode, GetSolutionObject(context)), solution_resume);
                }

                if (useJobScheduler)
                {
                    _communicator.GetSchedulerJobId();
                }

                // The license is requested only after the process, transcript and scheduler id
                // steps, so a failure here reaches the catch blocks with a running process.
                _communicator.AcquireLicense(context);

                // The launcher file is removed after start except in pending mode or when
                // MELMEDEX_FRAMEWORK_DEVELOPMENT is set to a non-empty value.
                if (!pendingMode &&
                    String.IsNullOrEmpty(System.Environment.GetEnvironmentVariable("MELMEDEX_FRAMEWORK_DEVELOPMENT"))
                   )  // setup launcher file must persist in hpc_command 
                    File.Delete(launcherFileName);
                
                // A pending session is initialized with the relative directory "./" instead of the
                // local working directory path.
                if (pendingMode)
                {
                    workingDirectory = "./";
                }
                _communicator.InitializeFluentSession(workingDirectory, Utilities.IsFluentSolutionContainer(fromContainer, context),
                    IsConnectedToSC(), GetSystemType(fromContainer, context));
                // Check if this is a ICE cell
                Melmedex.ProjectSchematic.SourceContainerDictionary upstreams = Melmedex.ProjectSchematic.Queries.GetSourcesForContainerQuery.InvokeAndWait(context, Container.ContainerReference);
                // An ICEData upstream marks the system as an engine system. Its scheme file is
                // read only when ICE_SCHEME equals exactly "1" and the path from the first ICEData
                // reference of the first upstream container exists.
                if (upstreams.ContainsKey("ICEData"))
                {
                    _isICEngineSystem = 1;
                    if (Environment.GetEnvironmentVariable("ICE_SCHEME") == "1") // if ICE Scheme Editing env variable is set to 1, the scheme file is read in Fluent
                    {
                        string pathToSchemeFile = "";
                        DataContainerReference iceUpstream = upstreams["ICEData"][0];
                        DataReference iceReference = null;
                        using (context.ContainerReadLock(iceUpstream))
                        {
                            iceReference = context.Project.GetDataReferencesByType(iceUpstream, "ICEData")[0];
                            pathToSchemeFile = (string)context.Project.GetProperty(iceReference, "SchemeFilePath");
                            if (File.Exists(pathToSchemeFile))
                            {
                                _communicator.ReadSchemeFile(pathToSchemeFile);  // actual host call to read the scheme file in Fluent
                            }
                        }
                    }
                }
                
                SendBaseName(context);
                
                //This variable contains information to determine if the Global Fluent instance(reused for datapipeline) is Editor Mode or batch Mode.
                _inbatchmode = batchMode;

                // These four steps run in this order on every successful launch, and observers are
                // activated last, after the session has its preferences, scheme file and container
                // info.
                UpdateFluentPreferences(context);
                LoadStartupSchemeFile(context, pendingMode);

                SendContainerInfo(context);
                ActivateObservers(context);

                if (IsEditorOpen(context))
                {
                    SolutionData fluentSolutionDataObj = GetSolutionObject(context);
                    
                    if (fluentSolutionDataObj != null)
                    {
                        using (context.ContainerReadLock(fluentSolutionDataObj.Container.ContainerReference))
                        {
                            // An UpdateNumber of 0 is sent as run 1, and other values pass through
                            // unchanged; for example 0 becomes 1 and 3 stays 3.
                            GetCommunicator(context).UpdateRunNumber(fluentSolutionDataObj.UpdateNumber == 0 ? 1 : fluentSolutionDataObj.UpdateNumber);
                        }                            
                    }
                }
            }
            catch (CortexUserReadableException)
            {
                // User-readable failures always stop the process, whether or not it was started
                // internally, before the communicator is cleared and the exception is rethrown.
                StopFluent(context);
                _communicator = null;
                throw;
            }
            catch (Exception e)
            {
                // Other failures stop the solver only when it was started internally, and
                // _communicator is then cleared so a later launch is not blocked.
                if (startedInternally)
                {
                    StopFluent(context);
                }
                _communicator = null;
                throw new CortexCommException(Message.Format("The FLUENT application failed to initialize."), e);
            }
        }


        /// <summary>
        /// Restores results of a pending run. It always creates a fresh communicator, without the
        /// cache, and starts it as a client reading SolutionResult.xml from the working directory.
        /// </summary>
        public void UpdatePendingResult(IFullContext context)
        {
           SetBaseName(context);

            if (_communicator != null)
            {
                CommonUtilities.PublishStandardError(typeof(Addin).ToString(), "Another FLUENT Session is editing this cell",
                    "Another FLUENT Session is already connected to this cell. Unable to edit the cell again");
                return;
            }

            try
            {
                _communicator = new FluentCommunicator(this, context);
                string launcherFileName = "SolutionResult.xml";
                string workingDirectory = GetWorkingDirectory(context);
                _communicator.StartClientForPendingUpdate(context, Path.Combine(workingDirectory, launcherFileName));
            }
            catch (CortexUserReadableException)
            {
                // User-readable failures clear the communicator and are rethrown; other failures
                // also clear it and are wrapped.
                _communicator = null;
                throw;
            }
            catch (Exception e)
            {
                _communicator = null;
                throw new CortexCommException(Message.Format("The FLUENT Addin failed to update solution from pending run."), e);
            }
        }
    
        /// <summary>
        /// Observers are deactivated before exit. When no communicator is attached but the cache
        /// holds one for this system, that cached session is the one exited, and _communicator is
        /// null afterwards in every case.
        /// </summary>
        private void ShutDownSession(IProtectedContext context)
        {
            DeActivateObserver(context);
            DataReference rootref = Utilities.GetSystemReferenceFromContainerReference(Container.ContainerReference, context);
            string uniquename = rootref.Name;
            if (rootref != null)
            {
                using (context.ContainerReadLock(rootref.Container))
                {
                    uniquename = (string)context.Project.GetProperty(rootref, "UniqueSystemDirectoryName");
                }
            }

            if (_communicator == null && GlobalCommunicatorCache.reuseEditorSessionForDP == true && 
                GlobalCommunicatorCache.GetGlobalCommunicator(uniquename) != null)
            {
                _communicator = GlobalCommunicatorCache.GetGlobalCommunicator(uniquename);
            }
            if (_communicator != null)
            {
                _communicator.Exit();
            }
            _communicator = null;
        }

        /// <summary>
        /// Returns null when ModelInfoFile is unset; otherwise the file's Location property is read
        /// by a query outside the container lock.
        /// </summary>
        private string getModelInfoFileName(IQueryContext context)
        {
            DataReference reference = null;
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                reference = ModelInfoFile;
            }
            if (reference == null)
            {
                return null;
            }
            return (string)GetEntityPropertyQuery.InvokeAndWait(context, reference, "Location");
        }

        /// <summary>
        /// Same lookup as getModelInfoFileName, applied to BoundaryProfileFile.
        /// </summary>
        private string getBoundaryProfileFileName(IQueryContext context)
        {
            DataReference reference = null;
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                reference = BoundaryProfileFile;
            }
            if (reference == null)
            {
                return null;
            }
            return (string)GetEntityPropertyQuery.InvokeAndWait(context, reference, "Location");
        }

        /// <summary>
        /// Prefers the stored _fluentSolution. When it is null, this scans every solution container
        /// in the project and returns the FluentSolutionProperties entity of the first one in the
        /// same system as this container, or null when none matches.
        /// </summary>
        private DataReference GetSolutionReference(IQueryContext context)
        {
            DataReference _result = null;
            
            using(context.ContainerReadLock(Container.ContainerReference))
            {
                _result = this._fluentSolution;
            }

            if (_result == null)
            {
                DataReference containerSystemRef = Utilities.GetSystemReferenceFromContainerReference(Container.ContainerReference, context);
                ReadOnlyCollection<DataContainerReference> solutionContainers = context.Project.GetContainersByType("Melmedex.Fluent.Addin:SolutionContainer");
                foreach (DataContainerReference solutionContainerRef in solutionContainers)
                {
                    DataReference solutionSystemRef = Utilities.GetSystemReferenceFromContainerReference(solutionContainerRef, context);
                    if (solutionSystemRef == containerSystemRef)
                    {
                        return Utilities.GetEntity(solutionContainerRef, "FluentSolutionProperties", context);
                    }
                }
            }
            return _result;
        }

        /// <summary>
        /// Dereferences the reference's Container, so a system without a solution container cannot
        /// reach GetFluentSolutionObject.
        /// </summary>
        internal SolutionData GetSolutionObject(IQueryContext context)
        {
            return Utilities.GetFluentSolutionObject(GetSolutionReference(context).Container, context);
        }



        /// <summary>
        /// Any status other than NotStarted counts as started.
        /// </summary>
        private bool HasSolutionStarted(IProtectedContext context)
        {
                 SolutionData activeSolnXml = Utilities.GetFluentSolutionObject(GetSolutionReference(context).Container, context);
                 return (activeSolnXml.GetSolutionStatus(context) != SolutionStatus.NotStarted) ? true : false;
        }

        #region case file I/O

        /// <summary>
        /// An empty or null MeshOperations value is sent as "()", so the communicator always
        /// receives a non-empty string.
        /// </summary>
        private void ApplyMeshOperations(IFullContext context)
        {
            string _operations = string.Empty;

            using (context.ContainerReadLock(Container.ContainerReference))
            {
                _operations = MeshOperations;
            }

            if (string.IsNullOrEmpty(_operations))
            {
                _operations = "()";
            }

            this.GetCommunicator(context).ApplyMeshOperations(_operations);
        }

        /// <summary>
        /// Builds the setup command table (set-file, prof-file, mesh-ops, imesh-info-list,
        /// case-file, file-type, setup-output) and sends it in one UpdateSetupInfo call. Afterwards
        /// it may flag outputs for a project update.
        /// </summary>
        private void ReadCaseModelInfo(IFullContext context)
        {
            bool isCaseFile = false;
            bool isXmlOnly = false;
            bool isClient = (GetCommunicator(context).ConnectionMode == CommunicatorMode.CLIENT);
            string meshOperations = string.Empty;
            List<DataReference> caseFileReferences = new List<DataReference>();
            FileType caseFileType = FileType.Mesh;
            string setupXmlFileRef = string.Empty;
            bool saveBoundaryProf = false;
            bool generateImeshInfo = false;
            bool retriveMeshInfoFromAIM = false;
            Dictionary<string, string> setupCommandHashTbl = new Dictionary<string, string>();

            ImportedFile setupfile = Utilities.GetImportedFileObject(Container.ContainerReference, context);

            // An imported case file makes the cell XML-only, which suppresses the model-info and
            // boundary-profile entries below.
            if (setupfile != null)
            {
                isCaseFile = (bool)GetEntityPropertyQuery.InvokeAndWait(context, setupfile.GetDataReference(), "IsCaseFile");
                if (isCaseFile)
                {
                    isXmlOnly = true;                    
                }
            }
            
            string modelInfoFile = Utilities.UpdateAndGetLocation(context, getModelInfoFileName(context),isClient,GetSolutionObject(context));

            string boundaryProfileFile = Utilities.UpdateAndGetLocation(context, getBoundaryProfileFileName(context),isClient, GetSolutionObject(context));
            // set-file is added only when model info exists and the cell is not XML-only.
            // prof-file is added only when a boundary profile also exists, and "#f" fills the
            // local variables otherwise.
            if (modelInfoFile != null && !isXmlOnly)
            {
                saveBoundaryProf = true;
                setupCommandHashTbl.Add("set-file", modelInfoFile);
                if (boundaryProfileFile == null)
                {
                    boundaryProfileFile = "#f";
                }
                else
                {
                    setupCommandHashTbl.Add("prof-file", boundaryProfileFile);
                }
            }
            else
            {
                modelInfoFile = "#f";
                boundaryProfileFile = "#f";
            }
            // For a part-mesh upstream, mesh info is generated only when there is no live
            // setup-generated case file; the same flag later shuts the mesh server down.
            retriveMeshInfoFromAIM = IsConnectedToAIMPartMesh(context);
            if(retriveMeshInfoFromAIM)
            {
                generateImeshInfo = _setupGeneratedCaseFile == null || (_setupGeneratedCaseFile.IsAlive == false);
            }

            string _modelPath;
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                meshOperations = MeshOperations;
                // MeshReference goes first in the list unless part-mesh data is used; the first
                // entry later sets the base name.
                if (MeshReference != null &&! retriveMeshInfoFromAIM)
                {
                    caseFileReferences.Add(MeshReference);
                }
                if (UpstreamConnectionObjects != null)
                {
                    // The upstream scan runs only when MeshReference is set or there are at least
                    // two upstream objects; a single upstream with no MeshReference adds nothing.
                    if ((MeshReference != null) || (UpstreamConnectionObjects.Count > 1))
                    {
                       //Same CaseFile could appear in more than one upstream Fluent Mesh containers. Therefore we need to distinguish them with their unique object ID.
                       foreach (UpstreamObject uObj in UpstreamConnectionObjects)
                        {
                            if (MeshReference != uObj.FileReference) //Bypass the upstream connection that is already mentioned.
                            {
                                // Mesh-type connections with a file are added and the rest of the
                                // loop body is skipped. For example, MeshReference M, A
                                // (FluentMesh, fileA) and B (null type, fileB resolving to
                                // FluentMesh) yield [M, fileA, fileB].
                                if (uObj.ConnectionType == "FluentMesh" || uObj.ConnectionType == "AIMFluentMeshOutputProvider" || uObj.ConnectionType == "AIMFluentPartMeshFileOutputProvider") //Added condition to check the connection type to evaluate FluentCAD sceanrio.
                                {
                                    if (uObj.FileReference != null)
                                    {
                                        caseFileReferences.Add(uObj.FileReference);
                                        continue;
                                    }
                                }
                            }
                            // A null connection type is resolved through the upstream data object;
                            // the file is added only when that object is named FluentMesh.
                            if (MeshReference != uObj.FileReference && uObj.ConnectionType == null)//if the connection type is null, check the upstream container type to confirm fluent mesh is connected
                            {
                                if (uObj.FileReference != null)
                                {
                                    DataReference upstreamDataRef = RetrieveDataFromUpstream(context, uObj.UpstreamObjectReference, uObj.guid);
                                    // A connection that retrieves no data is skipped.
                                    if (upstreamDataRef != null && upstreamDataRef.Name == "FluentMesh")
                                    {
                                        caseFileReferences.Add(uObj.FileReference);
                                    }
                                }
                            }
                            // In part-mesh mode, a provider object whose file equals MeshReference
                            // is added here, because the first check excluded MeshReference.
                            if (retriveMeshInfoFromAIM)
                            {
                                if (uObj.ConnectionType == "AIMFluentMeshOutputProvider" || uObj.ConnectionType == "AIMFluentPartMeshFileOutputProvider")
                                {
                                    if (MeshReference == uObj.FileReference)
                                    {
                                        caseFileReferences.Add(uObj.FileReference);
                                    }                                   
                                }
                            }
                        }
                    }
                }
                caseFileType = FileType;
            }
            
            if (string.IsNullOrEmpty(meshOperations))
            {
                meshOperations = "()";
            }
            else
            {                
                //Path Normalization of Mesh operations
               setupCommandHashTbl.Add("mesh-ops", meshOperations.Replace(@"\", @"\\").Replace(@"""", "\\\""));
            }

            if(retriveMeshInfoFromAIM)
            {
                // Create a individual xml for AIM part mesh and send its the path to cortex
                if(generateImeshInfo)
                {
                    if (_setupGeneratedCaseFile == null || (_setupGeneratedCaseFile.IsAlive == false))
                    {    
                        // The imesh-info-list entry joins each part-mesh provider's info inside
                        // one pair of parentheses.
                        _modelPath = "(";
                        List<UpstreamObject> selectedUpstreamList = GetUpstreamObjectsOfType(context, "AIMFluentPartMeshOutputProvider");
                        foreach (UpstreamObject upStreamObj in selectedUpstreamList)
                        {
                            _modelPath += RetriveIMeshInfoFromAIM(context, upStreamObj);
                        }
                        _modelPath += ")";
                        setupCommandHashTbl["imesh-info-list"] = _modelPath;
                    }
                }
            }

            // Each location is quoted and followed by a space; for example, files x and y give
            // ("x" "y" ). case-file is added only for a non-empty list, while file-type is always
            // added.
            string caseFiles = "(";
            string modelref = null;
            foreach (DataReference caseFileReference in caseFileReferences)
            {
                if (modelref == null)
                {
                    modelref = Utilities.UpdateAndGetLocation(context, caseFileReference, isClient, GetSolutionObject(context));
                    caseFiles += "\"" + modelref + "\"";
                }
                else
                {
                    caseFiles += "\"" + Utilities.UpdateAndGetLocation(context, caseFileReference, isClient, GetSolutionObject(context)) + "\"";
                }
                caseFiles += " ";
            }

            caseFiles += ")";
            if (caseFileReferences.Count > 0)
            {
                setupCommandHashTbl.Add("case-file", caseFiles);
            }
            setupCommandHashTbl.Add("file-type", caseFileType.ToString());
            try
            {
                if (!IsWarningsEnabled)
                {
                    GetCommunicator(context).EnableWarnings(false);
                }

                if (!string.IsNullOrEmpty(modelref))
                {
                    SetBaseName(context, modelref);
                }
                // A live setup-generated case file overrides case-file with its single location,
                // not a parenthesised list, forces file-type to Case, and adds setup-output.
                if (_setupGeneratedCaseFile != null && (_setupGeneratedCaseFile.IsAlive == true))
                {
                    using (context.ContainerReadLock(_setupGeneratedCaseFile.Container))
                    {
                        setupCommandHashTbl["case-file"] = Utilities.UpdateAndGetLocation(context, (string)context.Project.GetProperty(_setupGeneratedCaseFile, "Location"), isClient, GetSolutionObject(context));
                    }
                    setupCommandHashTbl["file-type"] = FileType.Case.ToString();
                    setupCommandHashTbl["setup-output"] = "#t";
                }
                GetCommunicator(context).UpdateSetupInfo(setupCommandHashTbl);
                

                if (!IsWarningsEnabled)
                {
                    GetCommunicator(context).EnableWarnings(true);
                }
            }
            catch (Exception e)
            {
                // Any failure, whatever its type, becomes a UserReadableFailureException carrying
                // the full exception text.
                throw new UserReadableFailureException(e.ToString());

            }
            finally
            {
                // This runs on success and failure alike. Non-client sessions are moved back to
                // the working directory, and a generated mesh-info server is always shut down.
                if (!isClient)
                {
                    GetCommunicator(context).ChangeDirectory(GetWorkingDirectory(context));
                }

                if (generateImeshInfo)
                {
                    shutDowniMeshServer(context);
                }
            }
            
            if (!isXmlOnly)
            {
                // saveBoundaryProf is true only when model info was sent. Outputs are flagged only
                // when setup is complete and the container is NotValid.
                if (saveBoundaryProf)
                {
                    if (IsSetupComplete(context))
                    {
                        if (Query.GetContainerState.InvokeAndWait(context, Container.ContainerReference) == Melmedex.ProjectSchematic.State.NotValid)
                        {
                            using (context.ContainerWriteLock(Container.ContainerReference))
                            {
                                Container.SignalOutputsGenerated(); // This does not mean outputs are generated, just notification to compute status for PJ update
                            }
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Sends only the model info and boundary profile, under the same XML-only and missing-file
        /// skips as ReadCaseModelInfo. A command failure resets outputs and publishes the error
        /// instead of throwing, and it also blocks the outputs-generated signal.
        /// </summary>
        private void ReadModelInfo(IFullContext context)
        {
            bool isCaseFile = false;
            bool isXmlOnly = false;
            bool isClient = (GetCommunicator(context).ConnectionMode == CommunicatorMode.CLIENT);

            ImportedFile setupfile = Utilities.GetImportedFileObject(Container.ContainerReference, context);

            if (setupfile != null)
            {
                isCaseFile = (bool)GetEntityPropertyQuery.InvokeAndWait(context, setupfile.GetDataReference(), "IsCaseFile");
                if (isCaseFile)
                {
                    isXmlOnly = true;
                    
                }
            }
            string modelInfoFile = Utilities.UpdateAndGetLocation(context, getModelInfoFileName(context), isClient, GetSolutionObject(context));
            string boundaryProfileFile = Utilities.UpdateAndGetLocation(context, getBoundaryProfileFileName(context), isClient, GetSolutionObject(context));
            if (modelInfoFile != null && !isXmlOnly)
            {
                bool _outputsReady = true;
                
                try
                {
                    if (boundaryProfileFile == null)
                    {
                        boundaryProfileFile = "#f";
                    }
                    GetCommunicator(context).ReadModelInfo(modelInfoFile, boundaryProfileFile);
                }
                catch (CortexCommandFailedException e)
                {
                    using (context.ContainerWriteLock(Container.ContainerReference))
                    {
                        Container.SignalOutputsReset();
                    }
                    _outputsReady = false;

                    GetCommunicator(context).PublishError(e.ErrorMessage, new string[0], e.Message);

                }
                if (_outputsReady)
                {
                    if (IsSetupComplete(context))
                    {
                        if (Query.GetContainerState.InvokeAndWait(context, Container.ContainerReference) == Melmedex.ProjectSchematic.State.NotValid)
                        {
                            using (context.ContainerWriteLock(Container.ContainerReference))
                            {
                                Container.SignalOutputsGenerated();
                            }
                        }
                    }
                }
 
            }
        }


        /// <summary>
        /// Acts only when there is no model info file or the cell is XML-only. When nothing is
        /// imported yet, parameters are removed from both the setup and the solution container
        /// before the save is requested.
        /// </summary>
        private void SaveModelInfo(IFullContext context)
        {
            bool isCaseFile = false;
            bool isXmlOnly = false;
            bool isClient = (GetCommunicator(context).ConnectionMode == CommunicatorMode.CLIENT);

            string modelInfoFile = Utilities.UpdateAndGetLocation(context, getModelInfoFileName(context), isClient, GetSolutionObject(context));

            ImportedFile setupfile = Utilities.GetImportedFileObject(Container.ContainerReference, context);

            if (setupfile != null)
            {
                isCaseFile = (bool)GetEntityPropertyQuery.InvokeAndWait(context, setupfile.GetDataReference(), "IsCaseFile");
                if (isCaseFile)
                {
                    isXmlOnly = true;
             
                }
            }
            if (modelInfoFile == null || isXmlOnly)
            {
                if (setupfile == null) // file is not imported yet. Remove all params..
                {
                    DeleteAllParametersCommand.InvokeAndWait(context, Container.ContainerReference);
                    DeleteAllParametersCommand.InvokeAndWait(context, GetSolutionReference(context).Container);
                }
                GetCommunicator(context).SendSetupSaveNeeded(true);
                GetCommunicator(context).SaveModelInfo();
            }
        }

        /// <summary>
        /// The CortexVarState property is read under a read lock and sent only when non-empty, so a
        /// null or empty state leaves the session's state as it was.
        /// </summary>
        private void UpdateCortexState(IFullContext context)
        {
            string stateStr = string.Empty;

            using (context.ContainerReadLock(Container.ContainerReference))
            {
                stateStr = (string)GetProperty("CortexVarState");
            }

            if (!string.IsNullOrEmpty(stateStr))
            {
                GetCommunicator(context).SetCortexState(stateStr);
            }
        }

        #endregion

        // handle events from FLUENT
        private void HandleSetupStatusEvents(IFullContext context, Dictionary<string, string> eventInfo)
        {

            // Only IterationsSpecified and UsingSolutionStrategy are copied, and only when their
            // values parse as bool; for example "True" sets the property, while "yes" is ignored.
            // PopulateProviders runs even when nothing was set.
            bool bValue = false;

            List<string> keyList = new List<string>();
            Dictionary<string, bool> result = new Dictionary<string, bool>();
            keyList.Add("IterationsSpecified");
            keyList.Add("UsingSolutionStrategy");
            foreach (string key in keyList)
            {
                if (eventInfo.ContainsKey(key) && bool.TryParse(eventInfo[key], out bValue))
                {
                    result[key] = bValue;
                }
            }
            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                foreach (string key in result.Keys)
                {
                    SetProperty(key, result[key]);
                }
            }
            
            this.PopulateProviders(context);
        }

        /// <summary>
        /// Sends the current _baseName, which SetBaseName calls update.
        /// </summary>
        private void SendBaseName(IProtectedContext context)
        {
            GetCommunicator(context).SetBaseName(_baseName);         
        }

        #endregion



    }
}
