using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using System.IO;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.FileManagement.Queries;
using Melmedex.Addins.Infrastructure.Interfaces;
using Melmedex.Addins.Infrastructure.Solving.Interfaces;
using Melmedex.Addins.Infrastructure.StaticHelpers;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Queries;
using Melmedex.Fluent.External;
using Melmedex.Fluent.Commands;
using Melmedex.Fluent.Common;

namespace Melmedex.Fluent.Data
{
    public partial class SolutionData :
        SourceDataObject,
        IFluentResults,
        ISolvableDataObject,
        IDataModelObject,
        ISolverErrorProvider,
        ICanStartSolverBackgroundTask,
        ICanStartSolverRsmTask,
        ICanStartSolverTask,
        ICustomizeSecInput
    {
        #region Common Methods


        /// <summary>
        /// Clears the solution points and refreshes the initial condition and the application state
        /// </summary>
        /// <param name="context">Context</param>
        public void PerformRefresh(IFullContext context)
        {
            // The setup object is fetched first because most later steps depend on whether its
            // editor is open.
            SetupData setupData = GetSetupObject(context);

            // Points are cleared before any files are deleted, since ClearAllPoints may first save
            // the current data file for restart.
            ClearAllPoints(context);

            // The preference is read as a boolean, so the cast throws if the stored value is any
            // other type.
            bool clearInProjectGeneratedDataPref =
                        (bool)Melmedex.Core.Preference.Queries.GetPreferenceValueQuery.InvokeAndWait(context,
                                  "ClearOldSolutions");
            if (clearInProjectGeneratedDataPref)
            {
                // Files are deleted only when the "ClearOldSolutions" preference is set; otherwise
                // they stay on disk after the points are cleared.
                DeleteUnregisteredFiles(context);
            }

            // Empties the "progress" managed directory for the "Fluent" folder, which is where the
            // solution monitor file is later read from.
            Melmedex.Core.FileManagement.Commands.ClearContainerManagedDirectoryCommand.InvokeAndWait("progress",
                this.Container.ContainerReference, "Fluent");

            // Chart data is cleared after the progress folder, so charts do not keep values from a
            // monitor file that no longer exists.
            ClearDataFromChartVariableDataEntities(context);

            // The residuals file is handled only while the editor is open.
            if (setupData.IsEditorOpen(context))
            {
                ManageResidualsFile(context, true);
            }

            // The mesh and model info are reread only when the editor is open and the application
            // has not already refreshed the mesh, so an open editor is not asked to read them
            // twice.
            if (!setupData.AppHasRefreshedMesh(context) && setupData.IsEditorOpen(context))
            {
                setupData.ReadMeshAndModelInfo(context);
            }

            // Runs after the points are cleared, so a refreshed initial condition is not removed
            // again by the clearing.
            RefreshInitialConditionIfModifiedOrMissing(context);

            if (setupData.IsEditorOpen(context))
            {
                // When the data comes from upstream, the application has to be reset with the current data.
                if (IsDataFromUpStream(context) || UpstreamConnectionObjects != null && UpstreamConnectionObjects.Count > 0)
                {
                    // Reached only with an open editor and either data from upstream or at least
                    // one upstream connection object.
                    InitializeOrLoadCurrentData(context);
                }
            }
        }

        /// <summary>
        /// Clears the entire solution list
        /// </summary>
        /// <param name="context">Context</param>
        public void ClearAllPoints(IFullContext context)
        {
            // Clears every solution point, and first keeps the current file for restart when
            // initialization is program controlled.
            RunSettings runSettings = Utilities.GetRunSettings(this.Container.ContainerReference, context);

            DataReference initialResultsDataRef = null;
            // The reference is read under the container read lock and then used after the lock is
            // released.
            using (context.ContainerReadLock(this.Container.ContainerReference))
            {
                initialResultsDataRef = InitialConditionFileReference;
            }

            if (runSettings.Initialization == RunSettings.InitializationMethods.ProgramControlled)
            {
                // The current file is kept unless the data comes from upstream and an initial
                // condition file is already present; in that case the upstream file takes its
                // place.
                if (!IsDataFromUpStream(context) || initialResultsDataRef == null)
                {
                    SaveCurrentFileForRestart(context);
                }
            }
            // The false argument is passed through unchanged to the solution list.
            this.GetSolutionList(context).ClearAllPoints(context, false, this.Container.ContainerReference);
        }

        /// <summary>
        /// Populates the provider objects
        /// </summary>
        /// <param name="context">Context</param>
        public override void PopulateProviders(IProtectedContext context)
        {
            // Makes sure a results provider and a case object exist. Only the first object of each
            // type is used, and one is created if none is found.
            FluentResultsProvider solutionProvider = null;

            // Only the first "FluentSolution" object is taken; any more are ignored.
            foreach (DataObject d in this.Container.GetDataObjectsByType("FluentSolution"))
            {
                solutionProvider = (FluentResultsProvider)d;
                break;
            }


            {

                IFullContext fullContext = null;
                // A context without data write permission is rejected outright. A writable context
                // that is not an IFullContext leaves fullContext null, and then nothing is
                // created.
                if (context.AllowDataWrite)
                {
                    fullContext = context as IFullContext;
                }
                else
                {
                    throw new InvalidOperationException("PopulateProviders passed a context without write permissions.");
                }

                // Creating the object inside the container write lock is enough for it to be added
                // to the container; the local variable is not used after this.
                if (solutionProvider == null && fullContext != null)
                {
                    // this should only occur for older projects or as a safegaurd
                    using (fullContext.ContainerWriteLock(this.Container.ContainerReference))
                    {
                        solutionProvider = new FluentResultsProvider(SolutionData.OldEntityName, this.Container);
                    }
                }

                FluentCase caseData = null;
                // Same pattern as above for the "FluentCase" object: the first one is kept, or one
                // is created when none is found.
                foreach (DataObject d in this.Container.GetDataObjectsByType("FluentCase"))
                {
                    caseData = (FluentCase)d;
                    break;
                }

                if (caseData == null && fullContext != null)
                {
                    // this should only occur for older pfl files
                    using (fullContext.ContainerWriteLock(this.Container.ContainerReference))
                    {
                        caseData = new FluentCase("FluentCase", this.Container);
                    }
                }
            }
        }

        /// <summary>
        /// Connects the case setup to a solution
        /// </summary>
        /// <param name="setupRef">The reference to the setup</param>
        public void SetSetupConnection(IFullContext context, DataReference setupRef)
        {
            // With a null setupRef, the first "SetupData" source is used. If there are no sources,
            // the method returns and no connection is made.
            if (setupRef == null)
            {
                // Any exception thrown while looking up the sources is swallowed, and setupRef
                // stays null.
                try
                {
                    List<DataReference> sources = GetSourceReferences(
                                            new string[] { "SetupData" }, context);

                    if (sources.Count == 0)
                    {
                        return;
                    }
                    setupRef = sources[0];
                }
                catch
                {
                }
            }

            // The link is two-way: this object stores the setup reference, and the setup is then
            // given this object's reference under its own container's lock.
            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
                this.Setup = setupRef;
            }
            SetupData setupData = GetSetupObject((IQueryContext)context);

            // This step locks the setup's container, not this one.
            using (context.ContainerWriteLock(setupRef.Container))
            {
                setupData.SetSolutionReference(context, GetDataReference());
            }
        }

        /// <summary>
        /// Updates the Initial Results data connections (a monitors solution data file 
        /// which contains serialized solution points)
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="dataSources">Container of all sources</param>
        public void UpdateInitialConditionUpstreamConnection(IFullContext context,
                                                             SourceContainerDictionary dataSources)
        {
            // Any existing connection is released first, so UpstreamSourcesRemoved is set whenever
            // an earlier connection existed.
            ReleaseInitialConditionUpstreamDataConnection(context);

            // Registers "FluentSolution" as a source data type the first time only, so it is not
            // added twice.
            if (sourceDataTypes.Count == 0)
            {
                sourceDataTypes.Add("FluentSolution", false);
            }

            bool createdNewConnection = false;

            //Fill in new connection information
            List<UpstreamObject> upstreamObjects = null;
            upstreamObjects = UpdateUpstreamConnection(context, dataSources);

            // Called with the new list, which clears the data connections before the list is
            // stored.
            ReleaseUpstreamDataConnection(context, upstreamObjects);    // initially clear everything

            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
                UpstreamConnectionObjects = upstreamObjects;
            }

            SetupData setupData = this.GetSetupObject(context);
            // A connection to the part mesh turns on parallel running on the run settings object.
            if (setupData.IsConnectedToAIMPartMesh(context))
            {
                RunSettings runSettings = Utilities.GetRunSettings(this.Container.ContainerReference, context);
                runSettings.RunParallel = true;
            }

            // When there are no upstream objects, nothing below applies and the initialization
            // method is left as it is.
            if (UpstreamConnectionObjects.Count == 0)
            {
                return;
            }

            // Only the first upstream object decides the outcome. A non-empty guid means a
            // connection was newly created.
            if (UpstreamConnectionObjects[0].guid != Guid.Empty)
            {
                createdNewConnection = true;
            }
            else
            {
                createdNewConnection = false;
            }

            if (createdNewConnection)
            {
                // The data has not yet been retrieved
                // so attach the InitializiationValid to the SetupData,
                // which will be carried to the SolutionData
                using (context.ContainerWriteLock(setupData.Container.ContainerReference))
                {
                    // The flag is set on the setup; per the comment above, it is carried over to
                    // the solution.
                    if (!(bool)setupData.GetProperty("InitializationValid"))
                    {
                        setupData.SetProperty("InitializationValid", true);
                    }
                }

                SolutionData solutionData = setupData.GetSolutionObject(context);

                RunSettings solutionRunSettings = Utilities.GetRunSettings(
                                                             solutionData.Container.ContainerReference, context);

                // A new connection whose data comes from upstream forces program-controlled
                // initialization and sets "StartFromExistingData" on this container's run settings
                // entity.
                if (solutionRunSettings.Initialization != RunSettings.InitializationMethods.ProgramControlled
                    && IsDataFromUpStream(context))
                {
                    solutionRunSettings.Initialization = RunSettings.InitializationMethods.ProgramControlled;
                    DataReference runSettingsEntity = Utilities.GetReferenceByType(CurrentContext.AsCommandContext,
                                                        this.Container.ContainerReference, EntityName);
                    SetEntityPropertyCommand.InvokeAndWait(CurrentContext.AsCommandContext,
                        runSettingsEntity, "StartFromExistingData", true);
                }
            }
        }

        /// <summary>
        /// Releases the Initial Results upstream data connection
        /// </summary>
        /// <param name="context">Context</param>
        public void ReleaseInitialConditionUpstreamDataConnection(IFullContext context)
        {
            // Passing null releases every upstream data connection this object holds.
            ReleaseUpstreamDataConnection(context, null);

            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
                // The flag has to be set before the list is cleared, because afterwards an empty
                // list can no longer show that sources existed.
                // RefreshInitialConditionIfModifiedOrMissing reads this flag.
                if (UpstreamConnectionObjects != null && UpstreamConnectionObjects.Count > 0)
                {
                    // Fluent will need to reset an InitialCondition if it were
                    // downstream.  The only way to detect it is to notice that
                    // it no longer has an upstream connection refresh it and then
                    // check for this condition
                    UpstreamSourcesRemoved = true;
                }
            }

            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
                // Clears the list in place, so any caller still holding this list sees it empty.
                UpstreamConnectionObjects.Clear();
            }
        }

        /// <summary>
        /// Removes the Inital Condition file 
        /// </summary>
        /// <param name="context">Context</param>
        public void RemoveInitialConditionFile(IFullContext context)
        {
            // Unregisters the initial condition files held by this cell and keeps the upstream
            // list, with the entries it no longer uses set to null.
            DataReference fileRef = null;
            List<UpstreamObject> upstreamObjectsToBeRemoved = null;
            List<UpstreamObject> upstreamObjects = null;
            RunSettings runSettings = null;

            // With no "FluentLauncherSettings" entity, runSettings stays null, and the initial
            // condition file is then always removed.
            DataReference runsettingRef = Utilities.GetEntity(this.Container.ContainerReference, "FluentLauncherSettings", context);

            if (runsettingRef != null)
            {
                runSettings = DataModelHelper.TryBind<RunSettings>(context, runsettingRef);
            }
            // The upstream list is read under the lock but changed outside it, in place.
            using (context.ContainerReadLock(this.Container.ContainerReference))
            {
                fileRef = InitialConditionFileReference;
                upstreamObjects = this.UpstreamConnectionObjects;
                upstreamObjectsToBeRemoved = this.InputRefsToBeRemoved;
            }

            // Only the first upstream object is examined.
            if (upstreamObjects != null && upstreamObjects.Count > 0)
            {
                // Remove files from upstream that we are not using any more
                if (upstreamObjects[0].InputEntities.ContainsKey("DataFile")
                    && upstreamObjects[0].InputEntities["DataFile"] != null
                    &&
                    upstreamObjects[0].InputEntities["DataFile"].
                    IsAlive
                    // since this data may be transferred from a source doing a backup of the
                    // project, and the initial date is stored as an upstream reference, we will
                    // need to include this check
                    && upstreamObjects[0].InputEntities["DataFile"] != fileRef
                    &&
                    SourceDataObject.GetUpstreamObject(upstreamObjects[0].InputEntities["DataFile"],
                                                     upstreamObjectsToBeRemoved) == null
                   )
                {
                    // The file is first detached from the container, then unregistered, and then
                    // its entry is set to null so it is not released twice.
                    DisAssociateFileWithContainer(context, upstreamObjects[0].InputEntities["DataFile"],
                                                  this.Container.ContainerReference);
                    SourceDataObject.UnRegisterFile(
                            context,
                            upstreamObjects[0].InputEntities["DataFile"],
                            false, false);
                    upstreamObjects[0].InputEntities["DataFile"] = null;
                }

                // Same conditions and steps for the interpolation data file as for the data file
                // above.
                if (upstreamObjects[0].InputEntities.ContainsKey("InterpolationDataFileReference")
                    && upstreamObjects[0].InputEntities["InterpolationDataFileReference"] != null
                    &&
                    upstreamObjects[0].InputEntities["InterpolationDataFileReference"].
                    IsAlive
                    // since this data may be transferred from a source doing a backup of the
                    // project, and the initial date is stored as an upstream reference, we will
                    // need to include this check
                    && upstreamObjects[0].InputEntities["InterpolationDataFileReference"]
                    != fileRef
                    &&
                    SourceDataObject.GetUpstreamObject(
                            upstreamObjects[0].InputEntities["InterpolationDataFileReference"],
                            upstreamObjectsToBeRemoved) == null
                   )
                {
                    DisAssociateFileWithContainer(context,
                            upstreamObjects[0].InputEntities["InterpolationDataFileReference"],
                            this.Container.ContainerReference);
                    SourceDataObject.UnRegisterFile(
                            context,
                            upstreamObjects[0].InputEntities["InterpolationDataFileReference"],
                            false, false);
                    upstreamObjects[0].InputEntities["InterpolationDataFileReference"] = null;
                }
            }

            // When initialization is ProvideInitialSolution, the current initial condition file is
            // the one being brought in, so it is kept.
            if (runSettings == null || runSettings.Initialization != RunSettings.InitializationMethods.ProvideInitialSolution)
            {
                // In the case where we have deleted the files from upstream already, we will want to
                // only try to remove the existing file if we are not doing the InitialCondition
                // because we otherwise at this point are in the process of pulling a new InitialCondition.
                // The effect here is that at this point we would have removed the one we should not.
                if (fileRef != null && fileRef.IsAlive
                    // since this data may be transferred from a source doing a backup of the
                    // project, and the initial date is stored as an upstream reference, we will
                    // need to include this check
                    && SourceDataObject.GetUpstreamObject(fileRef, upstreamObjectsToBeRemoved) == null)
                {
                    // Not done when the file is already dead or is still listed among the upstream
                    // references being removed.
                    DisAssociateFileWithContainer(context, fileRef, this.Container.ContainerReference);
                    SourceDataObject.UnRegisterFile(context, fileRef, false, false);
                }

            }
            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
                // The same test as above, so the reference is cleared only when the file itself
                // was eligible for removal.
                if (runSettings == null || runSettings.Initialization != RunSettings.InitializationMethods.ProvideInitialSolution)
                {
                    // In the case where we have deleted the files from upstream already, we will want to
                    // only try to remove the existing file if we are not doing the InitialCondition
                    // because we otherwise at this point are in the process of pulling a new InitialCondition.
                    // The effect here is that at this point we would have removed the one we should not.
                    //
                    // We are now done with the InitialCondition, so we can remove the file reference
                    InitialConditionFileReference = null;
                }
                // Retain only the upstreams that we did not remove
                this.UpstreamConnectionObjects = upstreamObjects;
            }
            // Cleans up upstream references broken by the unregistering above.
            RemoveBrokenUpstreamObjectRefs(context);
        }

        /// <summary>
        /// Refreshes the initial condition
        /// </summary>
        /// <param name="context">Context</param>
        public void RefreshInitialCondition(IFullContext context)
        {
            // Removes the old initial condition files, then registers fresh copies of the upstream
            // interpolation and data files.
            List<UpstreamObject> upstreamObjects = null;

            // Must run first; otherwise the files registered below could be the ones unregistered
            // by this call.
            RemoveInitialConditionFile(context);

            using (context.ContainerReadLock(this.Container.ContainerReference))
            {
                upstreamObjects = this.UpstreamConnectionObjects;
            }

            if (upstreamObjects != null && upstreamObjects.Count > 0)
            {
                DataReference retrievedSolutionRef = null;

                // these are the SolutionDatas from the upstream
                retrievedSolutionRef = RetrieveDataFromUpstream(context, upstreamObjects[0].UpstreamObjectReference, upstreamObjects[0].guid);
                if (retrievedSolutionRef != null)
                {
                    // these are independent from the SolutionDatas 
                    // (i.e. independent from the output side of the Solution cells in workbench)
                    DataReference retrievedSolutionEntityRef = retrievedSolutionRef;
                    DataReference retrievedFileRef = null;
                    DataReference fileType = null;
                    DataReference registeredFileRef = null;

                    //Interpolated file reference
                    retrievedFileRef =
                        (DataReference)GetEntityPropertyQuery.InvokeAndWait(
                                context,
                                retrievedSolutionEntityRef,
                                "InterpolationDataFileReference");

                    // Each upstream file is registered again from its location and file type, so
                    // this cell gets its own registration of that file.
                    if (retrievedFileRef != null
                        && retrievedFileRef.IsAlive)
                    {
                        string path = (string)GetEntityPropertyQuery.InvokeAndWait(context, retrievedFileRef, "Location");
                        fileType = (DataReference)GetEntityPropertyQuery.InvokeAndWait(context, retrievedFileRef, "FileType");

                        registeredFileRef = RegisterAndAssociateFile(context, path, fileType);
                        if (upstreamObjects[0].InputEntities.ContainsKey("InterpolationDataFileReference"))
                        {
                            upstreamObjects[0].InputEntities["InterpolationDataFileReference"] = registeredFileRef;
                        }
                        else
                        {
                            upstreamObjects[0].InputEntities.Add("InterpolationDataFileReference", registeredFileRef);
                        }
                    }

                    // Case and Data files
                    retrievedFileRef =
                        (DataReference)GetEntityPropertyQuery.InvokeAndWait(
                                context,
                                retrievedSolutionEntityRef,
                                "DataFile");

                    // Only the data file also becomes the upstream object's FileReference; the
                    // interpolation file does not.
                    if (retrievedFileRef != null
                        && retrievedFileRef.IsAlive)
                    {

                        string path = (string)GetEntityPropertyQuery.InvokeAndWait(context, retrievedFileRef, "Location");
                        fileType = (DataReference)GetEntityPropertyQuery.InvokeAndWait(context, retrievedFileRef, "FileType");

                        registeredFileRef = RegisterAndAssociateFile(context, path, fileType);
                        if (upstreamObjects[0].InputEntities.ContainsKey("DataFile"))
                        {
                            upstreamObjects[0].InputEntities["DataFile"] = registeredFileRef;
                        }
                        else
                        {
                            upstreamObjects[0].InputEntities.Add("DataFile", registeredFileRef);
                        }

                        upstreamObjects[0].FileReference = registeredFileRef;
                    }

                    // retain the upstream object
                    using (context.ContainerWriteLock(this.Container.ContainerReference))
                    {
                        this.UpstreamConnectionObjects = upstreamObjects;
                    }
                }
            }

        }

        /// <summary>
        /// Refreshes the initial condition if modified or missing
        /// </summary>
        /// <param name="context">Context</param>
        public void RefreshInitialConditionIfModifiedOrMissing(IFullContext context)
        {
            // Refreshes when the setup is connected through SC but has no upstream objects, when
            // upstream "FluentSolution" sources changed, or when sources were removed.
            bool upstreamSourcesRemoved = false;
            Output<SourceContainerDictionary> modifiedContainers = new Output<SourceContainerDictionary>();
            // The query writes its result into the Output holder, which is read on the next line.
            GetModifiedUpstreamContainersQuery.InvokeAndWait(context, this.Container.ContainerReference, modifiedContainers);
            SourceContainerDictionary dataSources = modifiedContainers.Get();

            using (context.ContainerReadLock(this.Container.ContainerReference))
            {
                upstreamSourcesRemoved = this.UpstreamSourcesRemoved;
            }

            //find out whether this Solution's Setup is connected to a case file or another solution file
            //using the welcome page
            bool connectedToSC = this.GetSetupObject(context).IsConnectedToSC();


            //Do not refresh in 2 cases:
            // - when Setup is connected to Solution File and there is an initial condition coming from upstream (update
            // not yet called) 
            // - when Setup not connected to Solution File and the Inintial Condition Comes from somewhere else (a project load for instance)
            if ((connectedToSC && (this.UpstreamConnectionObjects == null || this.UpstreamConnectionObjects.Count <= 0)) ||
                (dataSources.ContainsKey("FluentSolution") && dataSources["FluentSolution"].Count > 0) ||
                //This second clause catches the Upstream DS will be changed to a CD situation.
                upstreamSourcesRemoved)
            {
                RefreshInitialCondition(context);
            }

        }

        /// <summary>
        /// Each call gets a new guid key, so several connections of the same data type can be open
        /// at once.
        /// </summary>
        public Guid AcquireSolutionConnection(IWriteLockContainer context, string dataType)
        {
            Guid connectionKey = Guid.NewGuid();

            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
                // The list for a data type is created the first time that type is used.
                if (!DataConnections.ContainsKey(dataType))
                {
                    DataConnections[dataType] = new List<Guid>();
                }

                DataConnections[dataType].Add(connectionKey);
            }

            return connectionKey;
        }

        public void ReleaseSolutionConnection(IWriteLockContainer context, Guid connectionKey, string dataType)
        {
            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
                // Releasing an unknown key or data type does nothing; the list is kept even when
                // it ends up empty.
                if (DataConnections.ContainsKey(dataType) && DataConnections[dataType].Contains(connectionKey))
                {
                    DataConnections[dataType].Remove(connectionKey);
                }
            }
        }

        /// <summary>
        /// Performs operations needed to occur when design point changes
        /// </summary>
        /// <param name="context">Context</param>
        public void OnDPChange(IFullContext context)
        {
            // References are remapped before the data is saved, so SaveRestartDataFile reads the
            // remapped data file.
            RemapFileReferences(context, null, context.Project.FileManager.DesignPointWorkDirectoryName);

            string workDirName = context.Project.FileManager.DesignPointWorkDirectoryName;

            // Don't save the data when switching to the base directory
            if (workDirName != context.Project.FileManager.BaseDesignPointDirectoryName)
            {
                SaveRestartDataFile(context);
            }

            GetSolutionList(context).FixFileReferenceOnDPChange(context, null,
                                                                context.Project.FileManager.DesignPointWorkDirectoryName);

            SolutionListManager list = GetSolutionList(context);
            // An interrupted status is reset to NotStarted when the new design point has no
            // current point.
            if (list.GetCurrentPoint() == null
                && this._solutionStatus == SolutionStatus.Interrupted)
            {
                this._solutionStatus = SolutionStatus.NotStarted;
            }
        }

        /// <summary>
        /// Remaps the file references from one design point directory to another
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="fileReferencesToRemap">File references to remap</param>
        /// <param name="targetDesignPointDirectoryName">The target design point directory</param>
        public void RemapFileReferences(IFullContext context,
                                            System.Collections.ObjectModel.ReadOnlyCollection<DataReference> fileReferencesToRemap,
                                            string targetDesignPointDirectoryName)
        {
            //Handling file & upstream refs for all solution points (not just the current one)
            foreach (SolutionPoint p in GetSolutionList(context).OldSolutionPoints)
            {
                if (p.CaseFile != null)
                {
                    if (fileReferencesToRemap == null || fileReferencesToRemap.Contains(p.CaseFile))
                    {
                        p.CaseFile = GetDesignPointFileQuery.InvokeAndWait(context, p.CaseFile,
                                                                           targetDesignPointDirectoryName);
                    }
                }
                if (p.DataFile != null)
                {
                    if (fileReferencesToRemap == null || fileReferencesToRemap.Contains(p.DataFile))
                    {
                        p.DataFile = GetDesignPointFileQuery.InvokeAndWait(
                             context, p.DataFile, targetDesignPointDirectoryName);
                    }
                }
            }

            DataReference initialConditionFileReference;
            DataReference restartDataReference;
            DataReference residualsFileRef;
            DataReference interpolationDataFileReference;
            // The scalar references are read under the read lock, mapped without the lock, and
            // written back together under the write lock.
            List<UpstreamObject> upstreamConnectionObjects = new List<UpstreamObject>();
            List<UpstreamObject> newUpstream = new List<UpstreamObject>();
            DataReference currentSolutionTranscript;

            using (context.ContainerReadLock(this.Container.ContainerReference))
            {
                initialConditionFileReference = InitialConditionFileReference;
                restartDataReference = RestartDataReference;
                residualsFileRef = ResidualsFileReference;
                interpolationDataFileReference = InterpolationDataFileReference;
                upstreamConnectionObjects = this.UpstreamConnectionObjects;
                currentSolutionTranscript = this.SolutionTranscript;
            }

            if (initialConditionFileReference != null)
            {
                if (fileReferencesToRemap == null || fileReferencesToRemap.Contains(initialConditionFileReference))
                {
                    initialConditionFileReference = GetDesignPointFileQuery.InvokeAndWait(context,
                                                            initialConditionFileReference,
                                                            targetDesignPointDirectoryName);
                }
            }
            if (restartDataReference != null)
            {
                if (fileReferencesToRemap == null || fileReferencesToRemap.Contains(restartDataReference))
                {
                    restartDataReference = GetDesignPointFileQuery.InvokeAndWait(context, restartDataReference,
                                                                                 targetDesignPointDirectoryName);
                }
            }
            if (residualsFileRef != null)
            {
                if (fileReferencesToRemap == null || fileReferencesToRemap.Contains(residualsFileRef))
                {
                    residualsFileRef = GetDesignPointFileQuery.InvokeAndWait(context, residualsFileRef,
                                                                             targetDesignPointDirectoryName);
                }
            }
            if (interpolationDataFileReference != null)
            {
                if (fileReferencesToRemap == null || fileReferencesToRemap.Contains(interpolationDataFileReference))
                {
                    interpolationDataFileReference = GetDesignPointFileQuery.InvokeAndWait(context,
                                                                                           interpolationDataFileReference,
                                                                                           targetDesignPointDirectoryName);
                }
            }
            if (currentSolutionTranscript != null)
            {
                if (fileReferencesToRemap == null || fileReferencesToRemap.Contains(currentSolutionTranscript))
                {
                    currentSolutionTranscript = GetDesignPointFileQuery.InvokeAndWait(context, currentSolutionTranscript,
                                                                         targetDesignPointDirectoryName);
                }
            }
            if (upstreamConnectionObjects != null)
            {
                // Every upstream object is rebuilt; its file references are always remapped,
                // whatever fileReferencesToRemap holds.
                foreach (UpstreamObject u in upstreamConnectionObjects)
                {
                    UpstreamObject uNew = new UpstreamObject();
                    if (u.FileReference != null)
                    {
                        uNew.FileReference = GetDesignPointFileQuery.InvokeAndWait(context, u.FileReference, targetDesignPointDirectoryName);
                    }
                    if (u.InputEntities.ContainsKey("DataFile") && u.InputEntities["DataFile"] != null)
                    {
                        uNew.InputEntities.Add("DataFile", GetDesignPointFileQuery.InvokeAndWait(context, u.InputEntities["DataFile"], targetDesignPointDirectoryName));
                    }
                    if (u.InputEntities.ContainsKey("InterpolationDataFileReference")
                        && u.InputEntities["InterpolationDataFileReference"] != null)
                    {
                        uNew.InputEntities.Add("InterpolationDataFileReference",
                            GetDesignPointFileQuery.InvokeAndWait(
                            context,
                            u.InputEntities["InterpolationDataFileReference"],
                            targetDesignPointDirectoryName));
                    }
                    uNew.UpstreamObjectReference = u.UpstreamObjectReference;
                    uNew.guid = u.guid;
                    uNew.ConnectionType = u.ConnectionType;
                    newUpstream.Add(uNew);
                }
            }

            // Special case for base, which may not have some files, need to find them
            if (targetDesignPointDirectoryName == context.Project.FileManager.BaseDesignPointDirectoryName
                && residualsFileRef == null)
            {
                string progreeFilesDir = GetProgreeFilesDir(context);
                // For example, the path is built as <progress dir>/<dp dir>/<container
                // dir>/Fluent/SolutionMonitor.gz.
                string containerManagedPathBase =
                    ProjectSchematic.Queries.GetUniqueSystemDirectoryNameForContainerQuery.InvokeAndWait
                    (
                        context,
                        this.Container.ContainerReference
                    );

                string monitorFileNameLocationDir
                    = Path.Combine(
                            progreeFilesDir,
                            targetDesignPointDirectoryName,
                            containerManagedPathBase,
                            "Fluent",
                            "SolutionMonitor.gz"
                        );

                if (File.Exists(monitorFileNameLocationDir))
                {
                    residualsFileRef = RegisterFile(context, monitorFileNameLocationDir, null, null);
                }

                // The transcript is searched for only when the residuals reference was missing as
                // well as the transcript itself.
                if (currentSolutionTranscript == null)
                {
                    string transcriptFileNameLocationDir =
                        Path.Combine(
                            progreeFilesDir,
                            targetDesignPointDirectoryName,
                            containerManagedPathBase,
                            "Fluent",
                            "Solution.trn"
                            );
                    if (File.Exists(transcriptFileNameLocationDir))
                    {
                        currentSolutionTranscript = RegisterFile(context, transcriptFileNameLocationDir, null, null);
                    }
                }
            }

            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
                InitialConditionFileReference = initialConditionFileReference;
                RestartDataReference = restartDataReference;
                ResidualsFileReference = residualsFileRef;
                InterpolationDataFileReference = interpolationDataFileReference;
                UpstreamConnectionObjects = newUpstream;
                SolutionTranscript = currentSolutionTranscript;
            }

            // The charts are rebuilt from the monitor file in the progress folder of the newly
            // current design point.
            ClearDataFromChartVariableDataEntities(context);

            string containerFolderName =
                    Melmedex.Core.FileManagement.Queries.GetContainerManagedDirectoryQuery.InvokeAndWait
                    (
                        "progress",
                        this.Container.ContainerReference,
                        "Fluent",
                        null,
                        false
                    );
            UpdateChartVariableDataEntitiesFromFile(context,
                                Path.Combine(containerFolderName, @"SolutionMonitor.gz"));

        }

        /// <summary>
        /// Check whether a design point is the solved and updated
        /// </summary>
        /// <param name="designPointName">The name of the design point</param>
        /// <returns>Boolean</returns>

        public bool IsDesignPointSolvedAndUpdated(IQueryContext context, string designPointName)
        {
            // Returns false when the design point was just duplicated, or when any lookup throws.
            bool answer = false;
            try
            {

                // The queries use CurrentContext, not the context parameter.
                DataReference designPointReference = Melmedex.ParameterManager.Queries.GetDesignPointQuery.InvokeAndWait(CurrentContext.AsQueryContext, designPointName);
                Melmedex.ParameterManager.Data.DesignPointEntity designPointEntity = CurrentContext.AsQueryContext.Project.TryBind<Melmedex.ParameterManager.Data.DesignPointEntity>(designPointReference);
                if (!designPointEntity.JustDuplicated)
                {
                    DataReferenceSet prameters = Melmedex.ParameterManager.Queries.GetAllParametersForContainerQuery.InvokeAndWait(CurrentContext.AsQueryContext, this.Container.ContainerReference);
                    //if this solution cell doesnt have any parameters, consider up to date.
                    if (prameters.Count == 0)
                    {
                        return true;
                    }
                    foreach (DataReference dr in prameters)
                    {
                        // The loop stops at the first parameter that is not up to date, so answer
                        // ends as that parameter's result.
                        answer = Melmedex.ParameterManager.Queries.IsParameterInDesignPointUpToDateQuery.InvokeAndWait(CurrentContext.AsQueryContext, dr, designPointReference);
                        if (!answer)
                        {
                            break;
                        }
                    }
                }
            }

            catch (Exception)
            {
            }
            return answer;
        }

        /// <summary>
        /// Saves the restart data file
        /// </summary>
        /// <param name="context">Context</param>
        private void SaveRestartDataFile(IFullContext context)
        {
            // The data file is mapped with a null target directory before it is stored as the
            // restart reference.
            DataReference dataFile = GetDataFileRef(context);
            if (dataFile != null)
            {
                dataFile = GetDesignPointFileQuery.InvokeAndWait(context, dataFile, null);
                if (dataFile != null)
                {
                    int currentSolutionPoint = GetCurrentSolutionPoint(context);
                    using (context.ContainerWriteLock(this.Container.ContainerReference))
                    {
                        RestartDataReference = dataFile;
                        // Solution info is copied only when the current point number is positive;
                        // otherwise the restart info is cleared.
                        if (currentSolutionPoint > 0)
                        {
                            RestartInfoData = new Melmedex.Fluent.Data.SolutionInfoData(this.SolutionInfo);
                        }
                        else
                        {
                            RestartInfoData = null;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// "read" requires the case file to be registered already, "write" also sets the current
        /// point to this iteration, and any operation beginning with "import" imports the case.
        /// </summary>
        private void HandleCaseFileOperation(IFullContext context, string fileName, string operation,
                                                            int iteration, float flowTime, int timeStep, float crankAngle)
        {
            if (operation == "read")
            {
                if (!this.GetSolutionList(context).IsCaseFileRegistered(context, fileName))
                {
                    throw new InvalidOperationException("Cannot load a case file not registered with this cell");
                }

                RegisterCaseFile(context, fileName, iteration, flowTime, timeStep, crankAngle);

                // Reading a case after an interrupted run marks the solution as Finished.
                if (this.GetSolutionStatus(context) == SolutionStatus.Interrupted)
                {
                    SetSolutionStatus(context, SolutionStatus.Finished);
                }
            }
            else if (operation == "write")
            {
                RegisterCaseFile(context, fileName, iteration, flowTime, timeStep, crankAngle);
                UpdateSolutionHistoryForCurrent(context);
                this.GetSolutionList(context).SetCurrentSolutionPoint(context, iteration,
                                                    this.Container.ContainerReference);
            }
            else if (operation.StartsWith("import", StringComparison.Ordinal))
            {
                ImportCaseCommand.InvokeAndWait(context, this.Container.ContainerReference, fileName,
                          FileType.Case);
            }
            else
            {
                throw new InvalidOperationException("Unknown file operation");
            }
        }

        /// <summary>
        /// Registers a case file with Workbench
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="fileName">File name</param>
        /// <param name="iteration">Iteration number</param>
        /// <param name="flowTime">Flow time</param>
        /// <param name="timeStep">Time step</param>
        /// <param name="crankAngle">Crank angle</param>

        private void RegisterCaseFile(IFullContext context, string fileName, int iteration,
            float flowTime, int timeStep, float crankAngle = 0.0f)
        {

            DataReference currentCaseReference = GetCaseFileRef(context);
            DataReference dataRef = GetDataFileRef(context);

            // The old data and case files are detached before the new case is registered, so only
            // the new case stays attached to the container.
            if (dataRef != null)
            {
                DisAssociateFileWithContainer(context, dataRef, this.Container.ContainerReference);
            }

            if (currentCaseReference != null && currentCaseReference.IsAlive)
            {
                DisAssociateFileWithContainer(context, currentCaseReference,
                                                this.Container.ContainerReference);
            }


            // The solution list uses query contexts, so attaching the new reference to the
            // container is done here instead.
            this.GetSolutionList(context).RegisterCaseFile(context, fileName, iteration, flowTime, timeStep,
                                                    crankAngle, SolutionInfo.UnsteadyFlow, this.Container.ContainerReference);

            //This obtained ref will be ending being associated with the solution container
            //as the SolutionList operations are queryContexts.

            DataReference newFileRef = GetCaseFileRef(context);
            AssociateFileRefWithcontainer(context, newFileRef, this.Container.ContainerReference);
        }

        /// <summary>
        /// Registers a data file with Workbench
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="fileName">File name</param>
        /// <param name="iteration">Iteration number</param>
        /// <param name="flowTime">Flow time</param>
        /// <param name="timeStep">Time step</param>
        /// <param name="crankAngle">Crank angle</param>
        private void RegisterDataFile(IFullContext context,
            string fileName, DataReference repoFile, int iteration,
            float flowTime, int timeStep, float crankAngle = 0.0f)
        {
            // Only the data file is swapped here; the case file association is left as it is.
            DataReference dataRef = GetDataFileRef(context);
            if (dataRef != null)
            {
                DisAssociateFileWithContainer(context, dataRef, this.Container.ContainerReference);
            }

            this.GetSolutionList(context).RegisterDataFile(context, fileName, repoFile, iteration, flowTime, timeStep,
                                                       crankAngle, SolutionInfo.UnsteadyFlow, this.Container.ContainerReference);

            //This obtained ref will be ending being associated with the solution container
            //as the SolutionList operations are queryContexts.

            dataRef = GetDataFileRef(context);
            AssociateFileRefWithcontainer(context, dataRef, this.Container.ContainerReference);
        }

        #endregion

    }
}
