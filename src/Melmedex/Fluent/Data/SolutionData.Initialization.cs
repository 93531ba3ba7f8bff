/*
 * Resets, launches and initializes a solution object that drives an external solver through a
 * communicator taken from the setup object. ResetSolution restores run settings and selected
 * solution properties to their type defaults under a container write lock, and deletes and
 * recreates the expert-properties and RSM settings entities, plus the solve-settings entity when
 * one exists. LaunchFluentAndRead and LaunchFluentForUpdate either reuse a running session or
 * launch one, load files, and on some paths call InitializeOrLoadCurrentData. That method picks
 * initial data from an upstream or initial-condition file, from existing or restart data, or from
 * interpolation data, and otherwise falls back to default initialization. Property reads and
 * writes are wrapped in container read or write locks, and data loading after a launch runs under
 * the setup's application lock.
 */
using System;
using System.Collections.Generic;
using Melmedex.Core.Locale;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Addins.Infrastructure.Interfaces;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Core.Commands;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.Preference.Queries;
using Melmedex.Core.FileManagement.Queries;
using Melmedex.Fluent.Commands;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.Cortex;
using Melmedex.Fluent.External;
using Melmedex.Fluent.Query;
using Melmedex.JobManager.Data;
using Melmedex.Addins.Infrastructure.Solving.Data;
using Melmedex.Addins.Infrastructure.Solving.Queries;
using Melmedex.Addins.Infrastructure.Solving.Utilities;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Data;
using Melmedex.ProjectSchematic.Queries;

namespace Melmedex.Fluent.Data
{
	/// <summary>
	/// SolutionData
	/// </summary>
    public partial class SolutionData : SourceDataObject, IFluentResults, ISolvableDataObject
	{
		#region initialization

        /// <summary>
        /// Reset Solution
        /// </summary>
        /// <param name="context"></param>
        public void ResetSolution(IFullContext context)
        {
            // The setup object is fetched once here and used twice after the write lock is
            // released: for the part-mesh check and for the ICE check at the end.
            SetupData setup = GetSetupObject(context);
            // Initial-condition files, solution data and monitor charts are cleared before the
            // write lock block, which then resets run settings and properties. CleanSolution is
            // called with false as its second argument.
            RemoveInitialConditionFile(context);
            CleanSolution(context, false);
            RemoveMonitorCharts(context);
            ResetMonitorCharts(context);
            // These entities are looked up before the lock so that they can be deleted and
            // recreated inside it.
            ComponentSolveSettingsEntity componentSolveSettingsEntity = GetComponentSolveSettingsEntity(context);
            RunSettings runSettings = Utilities.GetRunSettings(Container.ContainerReference, context);
                                                               
            CaseDimension dimension = GetSetupObject(context).GetDimension(context);
            ExpertProperties expertProperties = BaseGetExpertPropertiesQuery.GetExpertPropertiesFromContainer(Container);
            ComponentSettingsForRsmDpUpdateEntity componentSettingsForRsmDpUpdateEntity =
                BaseGetComponentSettingsForRsmDpUpdateQuery.GetComponentSettingsForRsmDpUpdateFromContainer(Container);
        
            // The connection check runs outside the lock, and its result forces parallel runs
            // below.
            bool aimConnected = setup.IsConnectedToAIMPartMesh(context);

            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                // All run settings go back to their type defaults first, and the following
                // overrides are applied afterwards. In the reverse order the defaults would
                // overwrite UseUpstreamLauncherSettings and the dimension.
                runSettings.SetProperties(runSettings.TypeSpec.Default);
                runSettings.SetProperty("UseUpstreamLauncherSettings", true);
                runSettings.Dimension = dimension;

                if (aimConnected)
                {
                    runSettings.RunParallel = true;
                }

                // Monitoring follows the "EnableConvergenceChart" preference. The cast requires
                // the preference value to be a bool.
                this.EnableSolutionMonitoring = (bool)GetPreferenceValueQuery.InvokeAndWait(context, "EnableConvergenceChart");
                this.EnableDataInterpolation = true;
                this.GeneratePlotImages = false;
                // Only these four properties are put back to their default values, and every other
                // solution property keeps its current value. A key in this list that is missing
                // from the defaults is left unchanged.
                var propertiesToSave = new List<string>() { "UpdateNumber", "StartFromExistingData", "RestartDataReference", "solutionStatus" };
                var defaultSolutionProperties = this.TypeSpec.Default;
                var nextSolutionProperties = new Dictionary<string, object>();
                foreach (var prop in defaultSolutionProperties.Keys)
                {
                    if (propertiesToSave.Contains(prop))
                    {
                        nextSolutionProperties[prop] = defaultSolutionProperties[prop];
                    }
                }

                this.SetProperties(nextSolutionProperties);
                _maxIterOrTimeSteps = 1;

                FluentResultsProvider fluentResultsProvider =null;
                // Only the first "FluentSolution" object found is reset, because of the break. If
                // there is none, nothing is reset and the variable stays null.
                foreach (DataObject dataObject in Container.GetDataObjectsByType("FluentSolution"))
                {
                    fluentResultsProvider = (FluentResultsProvider)dataObject;
                    fluentResultsProvider.Reset();
                    break;
                }

                FluentCase fluentCase = null;
                // The same first-match rule applies to "FluentCase" objects.
                foreach (DataObject dataObject in Container.GetDataObjectsByType("FluentCase"))
                {
                    fluentCase = (FluentCase)dataObject;
                    fluentCase.Reset();
                    break;
                }

                // The solve-settings entity is recreated only when one existed. The expert
                // properties and the RSM update settings are deleted and recreated
                // unconditionally.
                if ((componentSolveSettingsEntity != null))
                {
                    Container.DeleteDataObject(componentSolveSettingsEntity);
                    componentSolveSettingsEntity = new ComponentSolveSettingsEntityFactory().CreateWithDefaultEntityName(Container);
                }

                Container.DeleteDataObject(expertProperties);
                expertProperties = ExpertProperties.NewExpertProperties(Container, JobRunMode.Fluent);
                Container.DeleteDataObject(componentSettingsForRsmDpUpdateEntity);
                componentSettingsForRsmDpUpdateEntity = ComponentSettingsForRsmDpUpdateHelpers.CreateNewInstance(Container);

                // Together with the defaults restored above, this makes LaunchFluentAndRead send
                // run number 1 on the next read.
                UpdateNumber = 0;
            }

		    {
		        // ICE defaults are applied after the write lock is released, and only when the
		        // setup's container has an "ICEData" source.
		        if (setup != null)
		        {
		            var sourcesContainer = GetSourcesForContainerQuery.InvokeAndWait(context, setup.Container.ContainerReference);
		            if (sourcesContainer.ContainsKey("ICEData"))
		            {
		                SetICEDefaults(context);
		            }
		        }
		    }
		}

		/// <summary>
		/// リセット処理
		/// </summary>
		/// <param name="context"></param>
        public override void Reset(IFullContext context)
        {
            // A generic reset does the full solution reset.
            ResetSolution(context);
        }

		/// <summary>
		/// Fluent上で新規Case FileもしくはData Fileが読み込まれた時に呼ぶ。
		/// </summary>
		/// <param name="context"></param>
		/// <param name="batchMode"> Fluentが異常終了してもメッセージを出さない </param>
		/// <param name="internallyStarted"></param>
		public void LaunchFluentAndRead(IFullContext context, bool batchMode, bool internallyStarted)
		{
			// GetCommunicator throws CortexNotAvailableException when no session is available.
			// That exception is what triggers a launch, using the given batch and internal-start
			// flags with every other option false.
			try
            {
                GetSetupObject(context).GetCommunicator(context);
            }
            catch (CortexNotAvailableException)
            {
                GetSetupObject(context).LaunchFluent(context, batchMode, Container.ContainerReference,
                                                     internallyStarted, false, false, false, false, false);
            }

            // Load mesh and case/data files
            this.LoadFiles(context);
            
            // The setup's post-load step runs after this object's LoadFiles, whichever branch
            // LoadFiles took.
            GetSetupObject(context).PostLoadFiles(context);
            
            // The state is read from the setup's container, not this one.
            var state = GetSetupStatusQuery.InvokeAndWait(context, GetSetupReference(context).Container);
			// The run calculation page opens only in interactive mode and only for these four
			// states. Afterwards the run number sent is UpdateNumber, or 1 when it is 0; for
			// example, after ResetSolution it is 1.
			if (!batchMode)
			{
				if (state.State == State.RefreshRequired ||
					state.State == State.UpToDate ||
					state.State == State.Completed ||
					state.State == State.NeedsUpdate
					)
				{
					GetSetupObject(context).GetCommunicator(context).OpenRunCalculationPage();
				}
			}


            // update run number
            GetSetupObject(context).GetCommunicator(context).UpdateRunNumber(this.UpdateNumber == 0 ? 1 : this.UpdateNumber);
		}

		/// <summary>
		/// Load the setup/mesh  and case/data file connected upstream of this container.
        /// If case file is not connected upstream, load data from existing solution if StartFromExistingData is true.
		/// </summary>
		/// <param name="context"></param>
		public void LoadFiles(IFullContext context)
		{
            // The mesh reference is copied under a read lock so that it can be tested after the
            // lock is released.
            DataReference meshFileReference = null;
            SetupData setupData = GetSetupObject(context);
            // Laod mesh file
            using (setupData.GetApplicationLock(context))
            {
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                meshFileReference = setupData.MeshReference;
                DataReference dataFileReference = setupData.UserData.ModelInfoFile;
            }

            // If data is available, load as case
            if (ContainerHasOutputInvoker.InvokeAndWait(context, Container.ContainerReference))
            {
                // When the container already has output, the current solution point is loaded
                // instead of the mesh, and the session is told that no setup save is needed.
                setupData.GetCommunicator(context).SendSetupSaveNeeded(false);
                LoadSolutionPoint(context, GetCurrentSolutionPoint(context));
                // The refreshed flag is true when the state is RefreshRequired. The
                // app-has-refreshed-mesh value is set to its opposite, and the communicator is
                // told the same flag.
                bool refreshed = GetContainerState.InvokeAndWait(context, Container.ContainerReference) == State.RefreshRequired;
                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    setupData.SetAppHasRefreshedMesh(context, !refreshed);
                }
                setupData.GetCommunicator(context).SetSolutionNeedsRefresh(refreshed);
            }
            else  // No data, check for mesh
                if (meshFileReference != null)
                {
                    // With no output but with a mesh, the setup loads its files and then the
                    // initial data is chosen. With neither, nothing is loaded.
                    setupData.LoadFiles(context);
                    InitializeOrLoadCurrentData(context);
                }
            }
        }


        /// <summary>
        /// Asks the running session, through the setup's communicator, to write a checkpoint.
        /// </summary>
        public void CheckpointFluent(IQueryContext context)
        {
            SetupData sdo = GetSetupObject(context);
            var cc = sdo.GetCommunicator(context);
            cc.CheckPoint();
        }

        /// <summary>
        /// Gets the application lock of the setup.
		/// </summary>
		/// <param name="context"></param>
        private IDisposable GetApplicationLock(IQueryContext context)
        {
            // Both launch paths use this helper so that data loading is serialized on the setup's
            // application lock.
            return this.GetSetupObject(context).GetApplicationLock(context);
        }

        /// <summary>
        /// Get current solution status
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public SolutionStatus GetSolutionStatus(IReadLockContainer context)
        {
            SolutionStatus status;
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                // The cast requires the stored "solutionStatus" property to hold a SolutionStatus.
                status = (SolutionStatus)GetProperty("solutionStatus");
            }
            return status;
        }

        /// <summary>
        /// Set current solution status
        /// </summary>
        /// <param name="context"></param>
        /// <param name="status"></param>
        public void SetSolutionStatus(IWriteLockContainer context, SolutionStatus status)
        {
            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                // This is the same property that ResetSolution returns to its default.
                SetProperty("solutionStatus", status);
            }
        }

        /// <summary>
        /// Returns true if the case file has been read into the project before.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="caseFile"></param>
        /// <returns></returns>
        public bool IsCaseFileRegistered(IQueryContext context, string caseFile)
        {
            bool result;
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                // The check is delegated to the solution list, under this container's read lock.
                result = solutionList.IsCaseFileRegistered(context, caseFile);
            }
            return result;
        }

        /// <summary>
        /// Launch Fluent to update the solution
        /// </summary>
		/// <param name="context"></param>
		/// <param name="state"></param>
		/// <param name="pendingMode"></param>
        /// <param name="IsUadpViaRsm"></param>
        /// <param name="resumeSolution"></param>
		private void LaunchFluentForUpdate(IFullContext context, State state, bool pendingMode, bool IsUadpViaRsm, bool resumeSolution)
		{
			SetupData setup = GetSetupObject(context);
            // When connected to EM, an uninterrupted solution is forced onto a fresh update: the
            // resume flag is cleared and the state becomes NeedsUpdate. Neither forced value
            // matches the existing-data conditions of the next test, so the case-loading branch is
            // taken unless coupling conditions apply.
            if (setup.IsConnectedToEM(context) && this.solutionStatus != SolutionStatus.Interrupted)
            {
                resumeSolution = false;
                state = State.NeedsUpdate;
            }

            // Existing case and data are reused when the solution was interrupted and no refresh
            // is needed, when the state is UpToDate or Refreshed, or when a coupling service host
            // is set, a solution point above 0 exists and no refresh is required. For example,
            // Interrupted together with RefreshRequired goes to the else branch.
            if ((this.solutionStatus == SolutionStatus.Interrupted && state != State.RefreshRequired) ||
                state == State.UpToDate ||
                state == State.Refreshed ||
                (!string.IsNullOrEmpty(setup.CouplingServiceHost) &&
                 GetCurrentSolutionPoint(context) > 0 &&
                 !IsRefreshRequired(context)))
            {
                // Load existing case/data file
				using (IProgressMonitor monitor = Utilities.GetChildProgressMonitor(context.ProgressMonitor, false, false, 2))
				{
					// The progress monitor has two units, shown only as a single start task.
					monitor.BeginTask(Message.Format("Start FLUENT"), 2);
					monitor.TaskDetails = Message.Format("Starting FLUENT.....");

					LaunchFluentCommand.InvokeAndWait(context, monitor, Container.ContainerReference, true, pendingMode, true, IsUadpViaRsm, false, resumeSolution);
				}
	            setup.GetCommunicator(context).SendSetupSaveNeeded(false);
                // The cell type is set to Solution before the current solution point is loaded
                // into the session.
                setup.GetCommunicator(context).SetCellType(CellType.Solution);
                LoadSolutionPoint(context, GetCurrentSolutionPoint(context));
                if (setup.IsConnectedToEM(context))
                {
                    // With an EM connection, the Ansoft information is sent again after the point
                    // has been loaded.
                    setup.SendPrirezaInfo(context, false);
                }
            }
            else  // Case file needs to be loaded
            {
                // When a setup update is pending, the refresh is postponed until after that update
                // below, so it is done only once on each path.
                if (!_call_setup_update)
                {
                    Refresh(context);
                }
                // The case is launched, loaded and post-processed before any pending setup update
                // runs.
                setup.LaunchFluent(context, true, Container.ContainerReference, true, pendingMode, false, IsUadpViaRsm, false, resumeSolution);
                setup.LoadFiles(context);
	            setup.PostLoadFiles(context);
                // The console messages mark the setup update and the following solution refresh.
                // The flag is cleared after the update, so the update runs at most once for each
                // request.
                if (_call_setup_update)
                {
                    // we need to call update solution after cleaning the solution
                    string setupUpdateMessage = "(pp \"Updating Setup cell...\")";
                    string solUpdateMessage = "(pp \"Updating Solution cell...\")";

                    // explicitly send a message onto Fluent's console
                    Melmedex.Fluent.Commands.SendCommand.InvokeAndWait(Container.ContainerReference, setupUpdateMessage);

					setup.executeSetupUpdate(context, false);	// DVS-35270: force an update
                    _call_setup_update = false;

                    // refresh the solution point
                    this.Refresh(context);

                    // explicitly send a message onto Fluent's console
                    Melmedex.Fluent.Commands.SendCommand.InvokeAndWait(Container.ContainerReference, solUpdateMessage);
                }
                // DMU-30537: log the modified event only once.
                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    // The container signals that it was refreshed, under a write lock, before the
                    // initial data is loaded.
                    Container.SignalRefreshed();
                }
                using (GetApplicationLock(context))
                {
                    // Initial data is chosen and loaded under the application lock.
                    InitializeOrLoadCurrentData(context);
                }
            }
        }



        /// <summary> 
        /// Initializes the Fluent solution after the case has been loaded.
        /// The initial data comes from an upstream or initial condition data file, from existing or restart data
        /// when ”Start From Existing Data” is on, or from interpolation data.
        /// The mesh is checked for compatibility with the data before it is used.
        /// If no suitable data is found, the solution is initialized with the defaults.
        /// </summary>
        /// <param name="context"></param>
       public void InitializeOrLoadCurrentData(IProtectedContext context)
        {   
            // Every input is copied into locals under the relevant locks first, and all decisions
            // are made afterwards without holding locks.
            bool startFromExistingData = false;
            bool appHasAnsoftInfo = false;
	        bool validateUpstreamInitializationFlag = false;
            DataReference dataFileReference = null;
            DataReference upstreamInterpolationDataFileReference = null;
			DataReference restartDataReference=null;
			DataReference interpolationDataFileReference =null;
            SetupData setupData = GetSetupObject(context);
            bool solutionNotInitialized = false;
            SetupInfoData setupInfo = null;
	        MeshInfoData upstreamMeshInfo = null;
	        string dataReference = null;
	        bool eulerianSolution = false;
			//setuppage db reading
            var runSettings = Utilities.GetRunSettings(Container.ContainerReference, context);
			
            // SetupInfo is read under the setup container's lock, not this container's.
            using (context.ContainerReadLock(setupData.Container.ContainerReference))
            {
                setupInfo = setupData.SetupInfo;
            }
            // A missing SetupInfo leaves setupMeshInfo null, which the compatibility checks below
            // treat as compatible.
            MeshInfoData setupMeshInfo = setupInfo == null ? null : setupInfo.MeshInfo;

            using (context.ContainerReadLock(Container.ContainerReference))
            {
                // for each solution
                startFromExistingData = StartFromExistingData;
                appHasAnsoftInfo = !string.IsNullOrEmpty(setupData.PrirezaXmlString);
                restartDataReference = RestartDataReference;
                interpolationDataFileReference = InterpolationDataFileReference;
                // Only the first upstream connection is used. If it exists without a "DataFile"
                // input, the data file stays null and the initial-condition file is not used in
                // its place.
                if (this.UpstreamConnectionObjects != null && this.UpstreamConnectionObjects.Count > 0)
                {
                    if (this.UpstreamConnectionObjects[0].InputEntities.ContainsKey("InterpolationDataFileReference"))
                    {
                        upstreamInterpolationDataFileReference = this.UpstreamConnectionObjects[0].InputEntities["InterpolationDataFileReference"];
                    }
                    if (this.UpstreamConnectionObjects[0].InputEntities.ContainsKey("DataFile"))
                    {
                        dataFileReference = this.UpstreamConnectionObjects[0].InputEntities["DataFile"];
                    }
                }
                else
                {
                    dataFileReference = this.InitialConditionFileReference;
                }
                upstreamMeshInfo = SolutionInfo == null ? null : SolutionInfo.MeshInfo;
                // The eulerian flag is true when the initialization method is
                // ProvideInitialSolution, and it disables the mesh checks.
                eulerianSolution = runSettings.Initialization == RunSettings.InitializationMethods.ProvideInitialSolution;
            }

            // The mesh compatibility is computed only when the upstream mesh is unmodified or the
            // setup has no upstream connections, and the solution is not eulerian. Missing mesh
            // info on either side counts as compatible, so the check fails only when both sides
            // exist and IsMeshCompatible returns false.
            if (!setupData.IsUpstreamMeshModified || setupData.UpstreamConnectionObjects.Count <= 0)
            {
				if (!eulerianSolution)
				{
					validateUpstreamInitializationFlag = (upstreamMeshInfo == null ||
						setupMeshInfo == null || setupMeshInfo.IsMeshCompatible(upstreamMeshInfo));
				}
            }

            // Initial data written via ANSOFT
            if (appHasAnsoftInfo)
            {
                // A non-empty XML string is sent to the session before any data is read.
                setupData.SendPrirezaInfo(context, false);
            }
            
            if (dataFileReference != null)  // Load case and data
            {
                bool localFS = (setupData.GetCommunicator(context).ConnectionMode == CommunicatorMode.Local);
                context.ProgressMonitor.TaskDetails = 
                         Message.Format("Loading Initial Solution Data");
                 // The path comes from the file's "Location" property, and the code requires it to
                 // be non-null.
                 dataReference = (string)GetEntityPropertyQuery.InvokeAndWait(context, dataFileReference, "Location");
                 
	             // A file counts as interpolation data when ".ip" occurs anywhere in its path. For
	             // example, "run.ip" matches, and so does any path containing ".ipx".
	             bool isInterpolationFile = dataReference.IndexOf(".ip") != -1;
                 // For an ordinary data file on an unmodified mesh, the earlier result is replaced
                 // by comparing the setup mesh with the mesh info scanned from the file itself.
                 if (!isInterpolationFile && (!setupData.IsUpstreamMeshModified || setupData.UpstreamConnectionObjects.Count <= 0) && !eulerianSolution)
                 {
					// setupMeshInfo is null when the setup has no SetupInfo; missing mesh info
					// counts as compatible.
					FluentFileScanner dataFileScanner = new FluentFileScanner(dataReference);
					validateUpstreamInitializationFlag = setupMeshInfo == null || setupMeshInfo.IsMeshCompatibleCFN(dataFileScanner.DataFileMeshInfo);
                 }
                 else if (eulerianSolution || isInterpolationFile || (upstreamInterpolationDataFileReference == null && this.UpstreamConnectionObjects.Count > 0))
                 {
                     validateUpstreamInitializationFlag = true;
                 }
                 if (validateUpstreamInitializationFlag || upstreamInterpolationDataFileReference != null)
				{
                    // A validated data file takes priority, and the upstream interpolation file is
                    // used only when validation failed.
                    DataReference selectedFileReference = validateUpstreamInitializationFlag? dataFileReference : upstreamInterpolationDataFileReference;
                    dataReference = Utilities.UpdateAndGetLocation(context, selectedFileReference, localFS, this); 
                    setupData.GetCommunicator(context).ReadInitData(dataReference);
				    // For a remote session, the working directory is moved to the setup's
				    // directory after the read.
				    if (setupData.GetCommunicator(context).ConnectionMode != CommunicatorMode.Local)
				    {
				        setupData.GetCommunicator(context).ChangeDirectory(setupData.GetWorkingDirectory(context));
				    }
				}
				else
				{
					// Neither file can be used, so default initialization runs below.
					solutionNotInitialized = true;
				}
			}
	        else if (startFromExistingData)
	        {
		        bool localFS = (setupData.GetCommunicator(context).ConnectionMode == CommunicatorMode.Local);

		        // The last saved data file is used only when the mesh check passed. Otherwise the
		        // restart data is tried.
		        if (validateUpstreamInitializationFlag) //Check if the old data was done on the same mesh or if it was at least compatible if it is paired upstream (coupling case)
                {
					dataReference = GetDataFileName(context); //Returns the last data file saved
                }

                if (string.IsNullOrEmpty(dataReference))
                {
                    DataReference restartData = restartDataReference; //After cleaning when the JB was using results of a parent file
                    MeshInfoData restartSolutionMeshInfo = null;
                    using (context.ContainerReadLock(Container.ContainerReference))
                    {
                        restartSolutionMeshInfo = RestartInfoData == null ? null : RestartInfoData.MeshInfo;
                    }
                    DataReferenceSet fileArray = GetCurrentRegisteredFilesQuery.InvokeAndWait(context);
					//look for the restart data location.
                    if (restartData != null && restartData.IsAlive && fileArray.Contains(restartData) && setupMeshInfo != null)
                    {
                        if (restartSolutionMeshInfo == null || setupMeshInfo.IsMeshCompatible(restartSolutionMeshInfo))
                            if (!setupData.IsUpstreamMeshModified || setupData.UpstreamConnectionObjects.Count <= 0)
                            {
                            dataReference = (string)GetEntityPropertyQuery.InvokeAndWait(context, restartData, "Location");
                            }
                    }
                }
				if (dataReference != null)
				{
					// The progress monitor has ten units, and Fluent parameters are updated from
					// the setup after the data has been read.
					using (IProgressMonitor monitor = Utilities.GetChildProgressMonitor(context.ProgressMonitor, true, false, 10))
					{
						monitor.BeginTask(Message.Format("Loading Initial Solution Data"), 10);
						monitor.TaskDetails = Message.Format("Loading Initial Solution Data");

						dataReference = Utilities.UpdateAndGetLocation(context, dataReference, localFS, this);
						setupData.GetCommunicator(context).ReadInitData(dataReference);			
						
						setupData.UpdateFluentParameters(context);
					}
				}
				else if (interpolationDataFileReference != null && interpolationDataFileReference.IsAlive)
				{
					// The interpolation file is localized through its "Location" property and read
					// with a thirty-unit progress monitor.
					dataReference = Utilities.UpdateAndGetLocation(context, (string)GetEntityPropertyQuery.InvokeAndWait(context, InterpolationDataFileReference, "Location"), localFS, this);									
					
					using(IProgressMonitor monitor = Utilities.GetChildProgressMonitor(context.ProgressMonitor, true, false, 30))
					{
						monitor.BeginTask(Message.Format("Initializing"), 30);
						monitor.TaskDetails = Message.Format("Initializing Solution by interpolation");
						setupData.GetCommunicator(context).ReadInitData(dataReference);						
					}
				}
				else				
				{
					// No usable data was found, so default initialization runs below.
					solutionNotInitialized = true;
				}
			}
	        else//New Solution Init
	        {
		        solutionNotInitialized = true;
            }

	        if (solutionNotInitialized)
	        {
		        // Before default initialization, the restart file is removed when there is a
		        // restart reference and the session was started internally. The
		        // "ClearOldSolutions" preference is passed to the removal.
		        if (restartDataReference != null && setupData.GetCommunicator(context).StartedInternally) 
				{
					//Perform a solution init with new defaults and clean data file.
					bool clearOldSolutions = (bool)GetPreferenceValueQuery.InvokeAndWait(context, "ClearOldSolutions");
					RemoveRestartFile(context as IFullContext, clearOldSolutions);
				}

				using (IProgressMonitor monitor = Utilities.GetChildProgressMonitor(context.ProgressMonitor, true, false, 30))
				{
                    monitor.BeginTask(Message.Format("Initializing"), 30);
                    monitor.TaskDetails = Message.Format("Initializing Solution");

                    // The session is initialized with its defaults, after any restart file removal
                    // above.
                    setupData.GetCommunicator(context).Initialize();
				}	            
            }
        }
	  

        #endregion

 
	}
}
