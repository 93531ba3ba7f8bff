using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Core.Locale;
using Melmedex.Fluent.Cortex;
using Melmedex.Fluent.Commands;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.Query;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Queries;
using Melmedex.Utilities;
using Melmedex.Core.FileManagement.Queries;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.Units;

namespace Melmedex.Fluent.Data
{
    /// <summary>
    /// TGrid data.
    /// </summary>
    [DataEntity("TGridData", Exposure = ExposureLevel.Internal)]
    public class TGridData : SourceDataObject
    {
        /// <summary>
        /// Entity name
        /// </summary>
        public const string EntityName = "TGridData";

        private DataReference _tGridMesh;
        private bool _finalMeshGenerated;
        private DataReference _updateJournalFileRef;

        /// <summary>
        /// Gets or sets the mesh file reference.
        /// </summary>
        [Spec(Access = SpecAccess.ReadOnly, IsPersistent = true, Exposure = ExposureLevel.Read)]
        public DataReference TGridMesh
        {
            get
            {
                return _tGridMesh;
            }
            set
            {
                _tGridMesh = value;
            }
        }

        /// <summary>
        /// Gets or sets whether the final mesh has been generated.
        /// </summary>
        [Spec(Access = SpecAccess.ReadOnly, IsPersistent = true, Exposure = ExposureLevel.Read)]
        public bool FinalMeshGenerated
        {
            get
            {
                return _finalMeshGenerated;
            }
            set
            {
                _finalMeshGenerated = value;
            }
        }

        /// <summary>
        /// Gets or sets the state of update journal file reference.
        /// </summary>
        [Spec(Usage = SpecUsage.Intent, Exposure = ExposureLevel.Read, IsPersistent = true)]
        public DataReference UpdateJournalFileRef
        {
            get { return _updateJournalFileRef; }
            set { _updateJournalFileRef = value; }
        }

        /// <summary>
        /// Tell if you want to run Fluent locally with parallel Fluent (mpi process)
        /// </summary>
        [Spec(Label = "Run Parallel Version", Default = false, Usage = SpecUsage.Intent, IsPersistent = false, Group = "General", IsParameterizable = false)]
        public bool RunParallel
        {
            get;
            set;
        }

        /// <summary>
        /// How many mpi processes to use to run Fluent locally in parallel (mpi process)
        /// </summary>
        [Spec(Label = "Number of Parallel Processors", Default = 1, Access = SpecAccess.ReadWrite, Usage = SpecUsage.Hidden, IsPersistent = false, Group = "General", IsParameterizable = false, Exposure = ExposureLevel.Read)]
        public int NumberOfProcs
        {
            get;
            set;
        }


        /// <summary>
        /// Initializes a new instance of the <see cref="TGridData"/> class.
        /// </summary>
        /// <param name="name">The name.</param>
        /// <param name="container">The container.</param>
        public TGridData(string name, DataObjectContainer container)
            : base(name, container)
        {
            _tGridMesh = null;

            _finalMeshGenerated = false;
        }


        /// <summary>
        /// Get the setup Data object within the same container
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public SetupData GetSetupDataObject(IQueryContext context)
        {
            SetupData sdata = null;

            //Since for Plugins a Solution can move around different containers, we need to search for the one there that matches this container through reference comparison...
            DataReference sourceContainerSystemData = Utilities.GetSystemReferenceFromContainerReference(this.Container.ContainerReference, context);
            {
                DataReference destContainerSystemData;
                foreach (DataContainerReference destinationContainer in context.Project.GetContainersByType("Melmedex.Fluent.Addin:SetupContainer"))
                {
                    destContainerSystemData = Utilities.GetSystemReferenceFromContainerReference(destinationContainer, context);

                    if (object.ReferenceEquals(sourceContainerSystemData, destContainerSystemData))
                    {
                        sdata = Utilities.GetFluentSetupObject(destinationContainer, context);
                        break;
                    }
                }
            }
            // Null when no setup container belongs to the same system.
            return sdata;
        }

        /// <summary>
        /// Handle an event
        /// </summary>
        /// <param name="eventInfo"></param>
        /// <param name="context"></param>
        public void HandleEvent(Dictionary<string, string> eventInfo, IFullContext context)
        {
            SetupData sdata = GetSetupDataObject(context);

            string eventId;

            if (!eventInfo.ContainsKey("EventName"))
            {
                return;
            }

            eventId = eventInfo["Event"];

            if (eventId == "MeshGenerated")
            {
                string fileName = eventInfo["file-name"];
                // The previous mesh file is dropped and unregistered before the new one is
                // registered, so only one mesh stays associated with the container.
                FileInfo fileInfo = Utilities.GetFileInfo(fileName);
                //Old mesh will be replaced by the new one.
                if (_tGridMesh != null)
                {
                    DisAssociateFileWithContainer(context, _tGridMesh, Container.ContainerReference);
                    UnRegisterFile(context, _tGridMesh, false, true);
                }
                _tGridMesh = RegisterAndAssociateFile(context, fileInfo.FullName, FileTypeManager.Instance.GetFileTypeReference(FileType.Mesh, context));
                PopulateProviders(context);
            }
            else if (eventId == "OutputGenerated")
            {
                PopulateProviders(context);
                // The flag is set before the container is signalled. Reload and Update then reread
                // this mesh instead of importing CAD.
                _finalMeshGenerated = true;
                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    Container.SignalRefreshed();
                    Container.SignalOutputsGenerated();
                }
                
                // Synchronize the mesh to the solution container if mesh has been loaded into Fluent
                if (_tGridMesh != null)
                {
                    UpdateSetup(context, false);
                }
            }
            else if (eventId == "SetNodeCount")
            {
                // A node count reported by the mesher switches the solver run settings to parallel
                // with that many processors. A count that is not a number makes Int32.Parse throw.
                int nodeCount = Int32.Parse(eventInfo["NodeCount"]);

                RunSettings runSettings = Utilities.GetRunSettings(sdata.Container.ContainerReference, context);
                Dictionary<string, object> properties = new Dictionary<string, object>();
                properties["RunParallel"] = true;
                properties["NumberOfProcessors"] = nodeCount;
                SetEntityPropertiesCommand.InvokeAndWait(context, runSettings.GetDataReference(), properties);
            }

        }


        /// <summary>
        /// Populates data providers with this object as the source
        /// </summary>
        /// <param name="context"></param>
        public override void PopulateProviders(IProtectedContext context)
        {
            FluenttgMeshProvider meshProvider = null;
            FluenttgMeshProvider tmpFluenttgMeshProvider;

            // Only an existing FluenttgMeshProvider is reused. Otherwise one is created, but only
            // when a mesh exists and the context allows writing.
            foreach (DataObject dataObject in Container.GetDataObjectsByType("FluentTGridMesh"))
            {
                tmpFluenttgMeshProvider = dataObject as FluenttgMeshProvider;

                if (tmpFluenttgMeshProvider != null)
                {
                    meshProvider = tmpFluenttgMeshProvider;
                    break;
                }
            }
            {
                IFullContext fullContext = null;
                // A context without write permission is rejected outright, even if no provider
                // needs to be created.
                if (context.AllowDataWrite)
                {
                    fullContext = context as IFullContext;
                }
                else
                {
                    throw new InvalidOperationException("PopulateProviders passed a context without write permissions.");
                }

                if (meshProvider == null && fullContext != null)
                {
                    if (_tGridMesh != null)
                    {
                        using (fullContext.ContainerWriteLock(Container.ContainerReference))
                        {
                            meshProvider = new FluenttgMeshProvider(GetDataReference(), Container);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Retrieve Data from Setup object, given a connection key and data type.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="connectionKey"></param>
        /// <param name="dataType"></param>
        /// <returns></returns>
        public DataReference RetrieveData(IFullContext context, Guid connectionKey, string dataType)
        {
            SetupData sdata = GetSetupDataObject(context);

            DataObject existingInputEntity = null;
            // The first data object of the requested type receives the mesh as its transfer file.
            foreach (DataObject entity in Container.GetDataObjectsByType(dataType))
            {
                existingInputEntity = entity;
                break;
            }
            using (context.ContainerWriteLock(existingInputEntity.Container.ContainerReference))
            {
                context.Project.SetProperty(existingInputEntity.GetDataReference(), "TransferFile", TGridMesh);
            }
            return existingInputEntity.GetDataReference();
        }
        /// <summary>
        /// Returns the value as a scheme pair
        /// </summary>
        /// <param name="fieldName"></param>
        /// <param name="value"></param>
        /// <param name="type"></param>
        /// <returns></returns>
        public static string fluent_pair_as_string(string fieldName, object value, String type)
        {
            // Builds a Scheme dotted pair. Strings are quoted, symbols are written bare, and
            // doubles are parsed and then written back. For example, ("feature-angle", "40",
            // "double") gives "(feature-angle . 40)". Any other type gives an empty string.
            if (type == "string")
                return "(" + fieldName + " . \"" + (string)value + "\")";
            if (type == "symbol")
                return "(" + fieldName + " . " + (string)value + ")";
            if (type == "double")
            {
                // The value is parsed and formatted with the current culture, so the text sent
                // depends on the decimal separator.
                double d = Double.Parse((string)value);
                return ("(" + fieldName + " . " + d + ")");
            }
            return "";
        }

        /// <summary>
        /// Launches Fluent & Reads Journal file
        /// </summary>
        /// <param name="context"></param>
        /// <param name="batchMode"></param>
        public void LaunchFluentAndRead(IFullContext context, bool batchMode = false)
        {

            SetupData sdata = GetSetupDataObject(context);
            // After launch, the session is switched to the mesher only when it is not already in
            // that cell type. The cell type is then recorded either way.
            sdata.LaunchFluent(context, batchMode, Container.ContainerReference, false, false, true,
                false, false, false);
            //Switch Cell Type here
            if (sdata.GetCommunicator(context).GetCellType() != CellType.TGrid)
            {
                sdata.GetCommunicator(context).SendSchemeMessage("(switch-to-mesher)");
            }
            sdata.GetCommunicator(context).SetCellType(CellType.TGrid);

            Dictionary<string, DataReference> parameters = GetParametersQuery.InvokeAndWait(context, Container.ContainerReference);
            string inputStr = "";
            // Each parameter becomes "(name (value . v) )" and all of them are wrapped in one
            // create-scheme-variables call. For example, P1=2.5 gives "(create-scheme-variables
            // '((P1 (value . 2.5) )) )".
            foreach (KeyValuePair<string, DataReference> kvp in parameters)
            {
                DataReference paramReference = kvp.Value;
                object cachedVal = GetEntityPropertyQuery.InvokeAndWait(context, paramReference, "CachedValue");
                Quantity q = cachedVal as Quantity;
                // This assumes every cached value is a Quantity. Only its numeric value is sent,
                // without units.
                double val = q.Value;
                string param = (string) GetEntityPropertyQuery.InvokeAndWait(context, paramReference, "ParameterName");
                inputStr += "(" + param + " (value . " + val.ToString(System.Globalization.CultureInfo.InvariantCulture) + ") )";
            }

            // With no parameters, no message is sent at all.
            if (!string.IsNullOrEmpty(inputStr))
            {
                inputStr = "(create-scheme-variables '(" + inputStr + ") )";
                sdata.GetCommunicator(context).SendMessage(inputStr, "create-scheme-variable from WB", "Unable to create scheme variable associated to input parameters",
                                                true);
            }

            // An existing mesh is read directly. CAD is imported only when no mesh has been
            // registered.
            if (_tGridMesh != null)
            {
                string cadFilePath = (string)GetEntityPropertyQuery.InvokeAndWait(context, _tGridMesh, "Location");
                sdata.SetBaseName(context, cadFilePath);
                sdata.GetCommunicator(context).ReadFileInMesher(cadFilePath, "msh");
            }
            else
            {
                ImportCadFile(context);
            }

            using (context.ContainerReadLock(this.Container.ContainerReference))
            {
                sdata.GetCommunicator(context).UpdateRunNumber(UpdateNumber);
            }

            // The cursor is cleared last, after all reads have been sent.
            inputStr = "(cx-busy-cursor #f)";
            sdata.GetCommunicator(context).SendMessage(inputStr, "cx-cursor-busy from WB", "Unable set cursor status", true);
        }


        /// <summary>
        /// Duplicate Files
        /// </summary>
        /// <param name="context"></param>
        /// <param name="oldSystemName"></param>
        /// <param name="newSystemName"></param>
        /// <param name="systemID"></param>
        public void DuplicateFiles(IFullContext context, string oldSystemName, string newSystemName, string systemID)
        {
            DataReference oldMesh = null;
            string liveFileLocation = string.Empty;
            // The copy is always named "<systemID>.msh" in the add-in directory, and an existing
            // file is replaced.
            string addinDirectory = GetWorkingDirectory(context, systemID);
            string newFilePath = Path.Combine(addinDirectory, systemID + "." + "msh");
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                oldMesh = TGridMesh;
            }
            if (oldMesh != null)
            {
                using (context.ContainerReadLock(oldMesh.Container))
                {
                    liveFileLocation = (string)context.Project.GetProperty(oldMesh, "Location");
                }

                // Copy over to new location
                FileSystem.CopyFile(liveFileLocation, newFilePath,
                                     DuplicateFileResolvePolicy.Replace);
                
                oldMesh = RegisterAndAssociateFile(context, newFilePath, FileTypeManager.Instance.GetFileTypeReference(FileType.Mesh, context));
            }
            // With no mesh to copy, this still writes null into TGridMesh.
            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                TGridMesh = oldMesh;
            }
        }


        /// <summary>
        /// Gets the working directory.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="systemID">The system ID.</param>
        /// <returns></returns>
        public string GetWorkingDirectory(IQueryContext context, string systemID)
        {
            // The directory is created on demand, so callers always get a path that exists.
            string workingDir = context.Project.FileManager.GetActiveAddinDirectoryPath(systemID, "Fluent");

            if (!Directory.Exists(workingDir))
            {
                Directory.CreateDirectory(workingDir);
            }
            return workingDir;
        }

        // Called when we reset the object
        public void ResetTGrid(IFullContext context)
        {
            SetupData sdata = GetSetupDataObject(context);
            // Now, clean up mesh if any
            CleanMesh(context);

            // Parameters are deleted before the editor's Scheme variables are cleared. The update
            // number is reset to -1 last.
            DeleteAllParametersCommand.InvokeAndWait(context, Container.ContainerReference);
            if (sdata != null && sdata.IsEditorOpen(context))
            {
                sdata.GetCommunicator(context).SendMessage("(clear-scheme-input-parameters)", "Clear Scheme Variable on Reset",
                                 "Unable to Clear Scheme Variable on Reset", true);
            }
            // Reset all CAD import properties
            foreach(TGridCADImportOptions cad in Container.GetDataObjectsByType("TGridCADImportOptions"))
            {
                cad.ResetCADProps(context);
            }

            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                UpdateNumber = -1;
            }
        }

        public override void Reset(IFullContext context)
        {
            ResetTGrid(context);
        }

        // Reload.  When the final mesh is present, the mesher is reset and the mesh is read again.
        // Otherwise the CAD files are imported.
        public override void Reload(IFullContext context)
        {
            SetupData sdata = GetSetupDataObject(context);
            // This relies on _tGridMesh still being set whenever the final-mesh flag is true.
            // CleanMesh clears both together.
            if (_finalMeshGenerated)
            {
                string cadFilePath = (string)GetEntityPropertyQuery.InvokeAndWait(context, _tGridMesh, "Location");
                sdata.SetBaseName(context, cadFilePath);

                // Reset if Needed - Sync will not reset.
                sdata.GetCommunicator(context).SendMessage("(eval '(reset-mesh #t) tgrid-package)", "Reset Mesh", "Unable to Reset Mesh",
                        true);
                sdata.GetCommunicator(context).ReadFileInMesher(cadFilePath, "msh");
            }
            else
            {
                ImportCadFile(context);
            }
        }

        public void UpdateSetup(IFullContext context, bool forceMeshUpdate)
        {
            SetupData sdata = GetSetupDataObject(context);
            sdata.UpdateFromUpstreamContainers(context, false, false);

            // The setup container is marked outputs-generated only when setup is complete.
            // Otherwise it is marked modified, so downstream work waits.
            sdata.SetAppHasRefreshedMesh(context, true);

            bool setupIsComplete = sdata.IsSetupComplete(context);
            using(context.ContainerWriteLock(sdata.Container.ContainerReference))
            { 
                sdata.Container.SignalRefreshed();
                if (setupIsComplete)
                {
                    sdata.Container.SignalOutputsGenerated();
                }
                else
                {
                    sdata.Container.SignalModified();
                }
            }
        }

        public void UpdateUpstreamConnection(IFullContext context, 
                                             SourceContainerDictionary dataSources)
        {
            TGridCADImportOptions cad = null;
            List<UpstreamObject> newUpstreamConnectionObjects = null;
            // The geometry source type is registered on first use, before the base class matches
            // upstream connections against it.
            if (sourceDataTypes.Count == 0)
            {
                sourceDataTypes.Add("Geometry", true);
            }
            //1. updates the UpstreamObjectReferences
            newUpstreamConnectionObjects = base.UpdateUpstreamConnection(context, dataSources);
            
            //2. Release connections that are no longer used
            ReleaseUpstreamDataConnection(context, newUpstreamConnectionObjects);
            using (context.ContainerWriteLock(Container.ContainerReference))
            { 
                UpstreamConnectionObjects = newUpstreamConnectionObjects;
            }
            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                foreach (UpstreamObject upstreamConnObj in UpstreamConnectionObjects)
                {
                    cad = TGridCADImportOptions.GetTGridImpOptDataObjByRef(context,
                                                                          Container,
                                                                          upstreamConnObj.UpstreamObjectReference);

                    // An options object is created only for upstream objects that do not have one
                    // yet. Options that already exist keep their settings.
                    if (cad == null)
                    {
                        // We've just connected new to upstream object
                        cad = new TGridCADImportOptions("TGridCADImportOptions",
                                                            Container);

                        string baseName = GetUniqueSystemDirectoryNameForContainerQuery.InvokeAndWait(context, upstreamConnObj.UpstreamObjectReference.Container);

                            cad.SourceReference = upstreamConnObj.UpstreamObjectReference;
                            cad.SourceName = "CAD Import Option For " + baseName;
                    }
                }
            }
        }

        /// <summary>
        /// Update upstream connection
        /// Release data connection if source connection get deleted
        /// </summary>
        /// <param name="context"></param>
        /// <param name="newInputEntities"></param>
        public void ReleaseUpstreamDataConnection(IFullContext context, List<UpstreamObject> newInputEntities)
        {
            List<UpstreamObject> prevUpstreamObjectsTemp = new List<UpstreamObject>();
            base.ReleaseUpstreamDataConnection(context, newInputEntities);

            //Release the unused source files
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                prevUpstreamObjectsTemp = UpstreamConnectionObjects;
            }
            TGridCADImportOptions cadProps;
            // An upstream object counts as dropped when its reference is set but no entry in the
            // new list carries that reference. Its source file is released, and its CAD options
            // are deleted if the upstream object is still alive.
            foreach (UpstreamObject upstreamObject in prevUpstreamObjectsTemp)
            {
                if (upstreamObject.UpstreamObjectReference != null &&
                    GetUpstreamObject(upstreamObject.UpstreamObjectReference, newInputEntities) == null)
                {
                    if ((upstreamObject.FileReference != null))
                    {
                        UnregisterAndDisassociateFile(context, upstreamObject.FileReference, false, false);
                    }
                    if (upstreamObject.UpstreamObjectReference.IsAlive)
                    {
                        //Delete CAD props
                        using (context.ContainerWriteLock(Container.ContainerReference))
                        {
                            cadProps = TGridCADImportOptions.GetTGridImpOptDataObjByRef(context,
                                                                        Container,
                                                                        upstreamObject.UpstreamObjectReference);
                            if (cadProps != null)
                            {
                                Container.DeleteDataObject(cadProps);
                            }
                        }
                        
                    }
                }
            }
            // The stored list is emptied in place. UpdateUpstreamConnection assigns the new list
            // right after this call.
            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                UpstreamConnectionObjects.Clear();
            }

        }

        public void UpstreamChanged(IQueryContext context)
        {
            HandleSourceChanges(context, true, false);
        }

        /// <summary>
        /// HandleSourceChanges
        /// This should really never be called since we remove the option to update from its upstream container,
        /// it will be cleaned up in the next update. Do not refresh(i.e. clean out the old mesh now)
        /// during update, so old files will not be deleted and 
        /// it can be deleted later if necessary(When it is really necessary, for example,
        /// meshing mode is switched back to solver mode.)
        /// </summary>
        /// <param name="context"></param>
        /// <param name="geomChanged"></param>
        /// <param name="parameterChanged"></param>
        public void HandleSourceChanges(IQueryContext context, bool geomChanged, bool parameterChanged)
        {
            SetupData sData = GetSetupDataObject(context);
            if (sData == null) return;
            // Upstream changes are only passed on to a running editor. An unavailable session or a
            // cancelled command is ignored.
            if (sData.IsEditorOpen(context))
            {
		        var Payload = new Dictionary<string, string>();

		        try
		        {
			        Payload.Add("geometry-modified?", "#t");
			        using (sData.GetApplicationLock(context))
			        {
                        sData.GetCommunicator(context).OnUpstreamChange(false, false, Payload);
                    }
		        }
		        catch (CortexNotAvailableException)
		        {
		        }
		        catch (CommandCancelledException)
		        {
		        }
            }
        }

        /// <summary>
        /// Launches Fluent, imports CAD & Meshes
        /// </summary>
        /// <param name="context"></param>
        public void Update(IFullContext context, bool delayUpdate)
        {
            bool refreshedMesh = false;
            SetupData sdata = GetSetupDataObject(context);

            if (Utilities.IsFluentRunning(context, Container.ContainerReference))
            {
                CellType ct = sdata.GetCommunicator(context).GetCellType();
                if (ct != CellType.TGrid)
                {
                    sdata.GetCommunicator(context).SendSchemeMessage("(switch-to-mesher)");
                    sdata.GetCommunicator(context).SetCellType(CellType.TGrid);
                }
            }
            //Clean Mesh if it is refreshed.
            if (_finalMeshGenerated) 
            {
                string cadFilePath = (string)GetEntityPropertyQuery.InvokeAndWait(context, _tGridMesh, "Location");
                sdata.SetBaseName(context, cadFilePath);

                // We do not Launch Fluent here, clear mesh should take care of it.
                CleanMesh(context);
                refreshedMesh = true;
            }

            // Check if inputs are big enough.  Else, throw 
            try
            {
                // The faceting inputs are checked before anything is launched or imported.
                // Conformal faceting needs either a size-field file name, or a non-zero minimum
                // with a maximum above it.
                foreach (TGridCADImportOptions currCADOpt in Container.GetDataObjectsByType("TGridCADImportOptions"))
                {
                    if (currCADOpt.TessellationOption == "CFD surface mesh")
                    {
                        if ((!currCADOpt.CT_UseSizeFieldFile) && (currCADOpt.CT_Min == 0))
                        {
                            throw new Exception("Conformal faceting minsize value is not explicitly set.");
                        }
                        // Equal values are rejected as well, because the test is max <= min.
                        if ((!currCADOpt.CT_UseSizeFieldFile) && (currCADOpt.CT_Max <= currCADOpt.CT_Min))
                        {
                            throw new Exception("Conformal faceting maxsize must be greater than or equal to minsize.");
                        }
                        if ((currCADOpt.CT_UseSizeFieldFile) && (currCADOpt.CT_SizeFieldFileName == ""))
                        {
                            throw new Exception("Conformal faceting Size-field file should not be empty.");
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                throw ex;
            }

            try
            {
                State containerState = GetContainerState.InvokeAndWait(Container.ContainerReference);
                // The container is refreshed when it is outdated, or when the previous final mesh
                // was just discarded.
                if (containerState == State.Outdated || refreshedMesh)
                {
                    Refresh(context);
                }

                //check if it is in meshing mode
                if (Utilities.IsFluentRunning(context, Container.ContainerReference) == false)
                {
                    //Launch the Fluent Application Here
                    using (var monitor = Utilities.GetChildProgressMonitor(context.ProgressMonitor, false, false, 2))
                    {
                        monitor.BeginTask(Message.Format("Update Mesh(TGrid)"), 2);
                        monitor.TaskDetails = Message.Format("Starting FLUENT.....");
                        LaunchFluentAndRead(context, true);
                        // A delayed update marks the session as started internally, and the batch
                        // exit below is then skipped.
                        if (delayUpdate)
                        {
                            FluentCommunicator communicator = sdata.GetCommunicator(context);
                            using (context.ContainerReadLock(Container.ContainerReference))
                            {
                                if (null != communicator)
                                    communicator.StartedInternally = true;
                            }
                        }
                        monitor.TaskStatus = Message.Format("Generating mesh...");
                        monitor.TaskDetails = Message.Format("Generating mesh...");
                    }
                }
                else
                {
                    //update state and Run Counter
                    using (context.ContainerReadLock(this.Container.ContainerReference))
                    {
                        sdata.GetCommunicator(context).UpdateRunNumber(UpdateNumber);
                    }
                    ImportCadFile(context);
                }

                //use the update journal file, if it is specified by the end user.
                if ((_updateJournalFileRef != null) && (_updateJournalFileRef.IsAlive))
                {
                    UpdateByJournalFile(context, false);

                    SetupData setupData = GetSetupDataObject(context);
                    setupData.SendMessage(context, "(wb-send-mesh-data)", true);
                }

                // In batch mode, the mesher is exited before the transcript is moved, so the file
                // has been closed out.
                if (sdata.IsInBatchMode(context) && !delayUpdate)
                {
                    ExitInvoker.InvokeAndWait(context, Container.ContainerReference);

                    //Copy the Solution.trn file from the working folder to the progress folder
                    //Need to do this after the exit command so file has a chance to close out
                    String progressFolder = GetContainerManagedDirectoryQuery.Create("progress",
                        this.Container.ContainerReference, "Fluent", null, true).InvokeAndWait(context);
                    context.Project.FileManager.RegisterManagedDirectory("progress", progressFolder);
                    string fluentWorkingDir = sdata.GetWorkingDirectory(context);
                    string copyFileFrom = System.IO.Path.Combine(fluentWorkingDir, "Solution.trn");
                    if (System.IO.File.Exists(copyFileFrom))
                    {
                        string copyFileTo = System.IO.Path.Combine(progressFolder, "Solution.trn");
                        FileSystem.MoveFile(copyFileFrom,
                        copyFileTo,
                        DuplicateFileResolvePolicy.Replace);
                    }
                }
            }
            catch
            {
                if (sdata.IsInBatchMode(context) && sdata.IsEditorOpen(context))
                {
                    ExitInvoker.InvokeAndWait(context, Container.ContainerReference);

                    //Copy the Solution.trn file from the working folder to the progress folder
                    //Need to do this after the exit command so file has a chance to close out
                    String progressFolder = GetContainerManagedDirectoryQuery.Create("progress",
                        this.Container.ContainerReference, "Fluent", null, true).InvokeAndWait(context);
                    context.Project.FileManager.RegisterManagedDirectory("progress", progressFolder);
                    string fluentWorkingDir = sdata.GetWorkingDirectory(context);
                    string copyFileFrom = System.IO.Path.Combine(fluentWorkingDir, "Solution.trn");
                    if (System.IO.File.Exists(copyFileFrom))
                    {
                        string copyFileTo = System.IO.Path.Combine(progressFolder, "Solution.trn");
                        FileSystem.MoveFile(copyFileFrom,
                        copyFileTo,
                        DuplicateFileResolvePolicy.Replace);
                    }
                }
                throw;
            }
        }

        /// <summary>
        /// This handles when we are doing update project
        /// We need to deafl with the following Cases:
        /// CAD updated on top of existing mesh
        /// (What happens first here? You usually want to refresh within HandleSourceChanges,
        /// otherwise it implies we need to wait till the next update to ackwnowlege that the cad has changed)
        /// ***NOTE*** We should sync downstream then...should check to see if we are in edit mode before doing that...
        /// 
        /// When the cad does not change, this method doesn't modify anything.
        /// When the cad changes, the old source files are released and the new source files are registered at same time,
        /// when the cad changes, it will reset the mesh file; when the cad does not change, the mesh file won't be reset.
        /// but keep the following in mind:
        /// 1. the mesh was based on some cad before refresh;
        /// 2. that cad has been changed;
        /// 3. refresh is called;
        /// when refresh is called, we will check if the cad has been changed, if it does, reset the mesh file;
        /// the reason is that, when refresh is called, the analysis object won't be owner of that cad object
        /// anymore, therefore, the cad update can't result in changes in depedent analysis objects.
        /// </summary>
        /// <param name="context"></param>
        public void Refresh(IFullContext context)
        {
            // source connection change, the new source data will be passed into this setup object 
            bool srcFileChanged = UpdateFromUpstreamContainers(context, false);

            //test if any parameter modified
            SetupData sdata = GetSetupDataObject(context);
            bool cadOptModified = false;
            bool paramChanged = sdata.RefreshFluentParameters(context, Container.ContainerReference);

            foreach (TGridCADImportOptions cad in Container.GetDataObjectsByType("TGridCADImportOptions"))
            {
                using (context.ContainerReadLock(Container.ContainerReference))
                {
                    if (cad.propertyModified)
                    {
                        cadOptModified = true;
                        break;
                    }
                }
            }

            //calculate mesh numbers according to the status flags
            if (paramChanged || srcFileChanged || (_tGridMesh == null))
            {
                UpdateFileNumber(context);
            }

            // Changes to the CAD options, parameters or sources discard the old mesh.
            if (paramChanged || cadOptModified || srcFileChanged)
            {
                CleanMesh(context);
            }

            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                Container.SignalRefreshed();
            }

            // The modified flags are cleared only after the refresh has been signalled. Changes
            // found in this pass therefore clean the mesh once and are not carried into the next
            // refresh.
            foreach (TGridCADImportOptions cad in Container.GetDataObjectsByType("TGridCADImportOptions"))
            {
                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    cad.propertyModified = false;
                }
            }

            //update the flag in the editor.
            if(sdata.IsEditorOpen(context))
            {
                sdata.GetCommunicator(context).SetMeshNeedsRefresh(false, false);
            }
        }

        /// <summary>
        /// Update from upstream containers(CAD and Parameters).
        /// For TGrid, we do not want the source file to clean out the mesh unless it has been modified
        /// </summary>
        /// <param name="context"></param>
        /// <param name="forceUpdate"></param>
        /// <returns></returns>
        public bool UpdateFromUpstreamContainers(IFullContext context,
                                               bool forceUpdate)
        {
            //First search all upstream source containers, see if any of them has changed
            Output<SourceContainerDictionary> dataSources = new Output<SourceContainerDictionary>();
            // this query call checks upstreamAnalysisData and params
            ReadOnlyCollection<DataContainerReference> modifiedContainers = 
                GetModifiedUpstreamContainersQuery.InvokeAndWait(context, Container.ContainerReference, dataSources);
            // Broken references are removed before the stored connections are read, so the loop
            // below sees only live entries.
            RemoveBrokenUpstreamObjectRefs(context);
            // Any modified upstream container discards the mesh, even if its files end up the
            // same.
            if (modifiedContainers.Count > 0)
            {
                List<UpstreamObject> upstreamConnObjs = null;
                using (context.ContainerReadLock(Container.ContainerReference))
                {
                    upstreamConnObjs = UpstreamConnectionObjects;
                }

                // Kill off the old Mesh
                CleanMesh(context);

                if (upstreamConnObjs.Count > 0)
                {
                    foreach (UpstreamObject upstreamObject in upstreamConnObjs)
                    {
                        DataReference upstreamData = null;
                        DataReference fileReference = null;

                        // use the key of the connection from the UpstreamObject instead of from the Connection object
                        upstreamData = RetrieveDataFromUpstream(context,
                                                                upstreamObject.UpstreamObjectReference,
                                                                upstreamObject.guid);

                        // A connection whose upstream data or geometry file is missing is left
                        // with its previous file reference.
                        if (upstreamData != null)
                        {
                            fileReference = (DataReference)GetEntityPropertyQuery.InvokeAndWait(context, upstreamData, "GeomFileReference");

                            if (fileReference != null)
                            {
                                // Update Path References
                                string newFile = (string)GetEntityPropertyQuery.InvokeAndWait(context, fileReference, "Location");
                                upstreamObject.FileReference = fileReference;
                                RegisterAndAssociateFile(context, newFile, null);
                            }
                        }
                    }
                }else
                {// The source file has changed, clear the current Fluent session.
                    SetupData sdata = GetSetupDataObject(context);
                    if ((sdata!=null) &&(sdata.IsEditorOpen(context)))
                    {
                        sdata.GetCommunicator(context).ResetSession();
                    }
                }
                return true;
            }
            return false;
        }

        /// <summary>
        /// Registers the update journal file.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="filePath">The file path.</param>
        public void RegisterUpdateJournalFile(IFullContext context, string filePath)
        {
            // An empty path with an existing journal unregisters that journal. An empty path with
            // no journal falls through and is passed to registration.
            if (string.IsNullOrEmpty(filePath) && _updateJournalFileRef!=null)
            {
                UnregisterAndDisassociateFile(context, _updateJournalFileRef, false, true);
                _updateJournalFileRef = null;
                return;
            }

            DataReference fileRef = null;
            
            fileRef = RegisterAndAssociateFile(context, (String)filePath, FileTypeManager.Instance.GetFileTypeReference(FileType.JOUFile, context));
            _updateJournalFileRef = fileRef;
        }

        /// <summary>
        /// Update related objects by the update journal
        /// </summary>
        /// <param name="context"></param>
        /// <param name="pendingMode">if parametric mode(pending mode)</param>
        void UpdateByJournalFile(IFullContext context, Boolean pendingMode)
        {
            if ((_updateJournalFileRef != null) && (_updateJournalFileRef.IsAlive))
            {
                SetupData sdata = GetSetupDataObject(context);
                string location =
                    Utilities.UpdateAndGetLocation(context, _updateJournalFileRef, pendingMode, sdata.GetSolutionObject(context));
                sdata.GetCommunicator(context).ReadFluentJournalFile(location);
            }
        }

        /// <summary>
        /// Sets the mesh update journal file.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="pendingMode">if set to <c>true</c> [pending mode].</param>
        public void SetMeshUpdateJournalFile(IFullContext context, Boolean pendingMode)
        {
            if ((_updateJournalFileRef != null) && (_updateJournalFileRef.IsAlive))
            {
                SetupData sdata = GetSetupDataObject(context);

                string location =
                    Utilities.UpdateAndGetLocation(context, _updateJournalFileRef, pendingMode, sdata.GetSolutionObject(context));
                sdata.GetCommunicator(context).SetFluentMeshingUpdateJournalFile(location);
            }
        }

        /// <summary>
        /// Deletes the mesh file
        /// </summary>
        /// <param name="context"></param>
        public void CleanMesh(IFullContext context)
        {
            // This is idempotent: with no mesh, it only clears the flag and signals the reset
            // again.
            if (_tGridMesh != null)
            {
                UnregisterAndDisassociateFile(context, _tGridMesh, true, false);
                _tGridMesh = null;
            }
            // The flag is cleared even when no mesh was registered, so Reload and Update never try
            // to reread a missing mesh.
            _finalMeshGenerated = false;

            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                Container.SignalModified();
                Container.SignalOutputsReset();
            }
        }

        /// <summary>
        /// Clears all registered files.
        /// </summary>
        /// <param name="context">The context.</param>
        public override void Clear(IFullContext context)
        {
            CleanMesh(context);
        }

        public void HandleUpstreamForDuplicateMesh(IFullContext context, DataObjectContainer sourceContainer)
        {

            foreach (UpstreamObject upstreamConnObj in UpstreamConnectionObjects)
            {
                // Clearing the key lets the copied connections match their sources by reference
                // alone, whatever order they end up in.
                upstreamConnObj.guid = System.Guid.Empty; // Allow order jumbling
                TGridCADImportOptions cadOptionPrev = TGridCADImportOptions.GetTGridImpOptDataObjByRef(context,
                                                                          sourceContainer,
                                                                          upstreamConnObj.UpstreamObjectReference);

                TGridCADImportOptions cadOptionCurr = TGridCADImportOptions.GetTGridImpOptDataObjByRef(context,
                                                                      Container,
                                                                      upstreamConnObj.UpstreamObjectReference);

                // Options are copied only when both containers already hold an options object for
                // this upstream reference. Missing objects are not created here.
                if (cadOptionPrev != null && cadOptionCurr != null)
                {
                    double featureAngle = 0.0;
                    string units = null;
                    Melmedex.Core.DataModel.DataReference dataRef = null;
                    string sourceName = null;
                    // The source options are read under the source container's lock and written
                    // under this container's lock. They are copied through locals, so neither lock
                    // is held while the other container is touched.
                    using (context.ContainerReadLock(sourceContainer.ContainerReference))
                    {
                        featureAngle = cadOptionPrev.FeatureAngle;
                        units = cadOptionPrev.Units;
                        dataRef = cadOptionPrev.SourceReference;
                        sourceName = cadOptionPrev.SourceName;
                    }
                    using (context.ContainerWriteLock(Container.ContainerReference))
                    {
                        cadOptionCurr.FeatureAngle = featureAngle;
                        cadOptionCurr.Units = units;
                        cadOptionCurr.SourceReference = dataRef;
                        cadOptionCurr.SourceName = sourceName;
                    }
                }
            }
        }

        public void ImportCadFile(IFullContext context)
        {
            List<UpstreamObject> upstreamConnections = null;
            // Only the list reference is taken under the read lock. It is then iterated after the
            // lock is released.
            using (context.ContainerReadLock(Container.ContainerReference))
            { 
                upstreamConnections = UpstreamConnectionObjects;
            }

            //cad is specified
            if (upstreamConnections.Count > 0)
            {
                foreach (UpstreamObject upstreamObject in upstreamConnections)
                {
                    //cad is specified
                    if (upstreamObject.FileReference != null)
                    {
                        TGridCADImportOptions cad = TGridCADImportOptions.GetTGridImpOptDataObjByRef(context,
                                                                            Container,
                                                                            upstreamObject.UpstreamObjectReference);

                        Dictionary<string, List<string>> fluentInputDictionary = new Dictionary<string, List<string>>();
                        fluentInputDictionary.Add("feature-angle", new List<string>(new string[] { cad.FeatureAngle.ToString(), "double" }));
                        fluentInputDictionary.Add("length-unit", new List<string>(new string[] { cad.Units, "string" }));

                        // The options go out in three exclusive modes: CAD faceting with sag
                        // control, conformal faceting from a size-field file, or conformal
                        // faceting from explicit min/max sizes. If no branch matches, only the
                        // feature angle and length unit are sent.
                        if (cad.TessellationOption == "CAD faceting")
                        {
                            fluentInputDictionary.Add("create-conformal-faceting?", new List<string>(new string[] { "#f", "symbol" }));
                            fluentInputDictionary.Add("sag-control?", new List<string>(new string[] { "#t", "symbol" }));
                            fluentInputDictionary.Add("sag-tolerance", new List<string>(new string[] { cad.TR_Tolerance.ToString(), "double" }));
                            fluentInputDictionary.Add("sag-maxsize", new List<string>(new string[] { cad.TR_Max.ToString(), "double" }));
                        }
                        else if (cad.CT_UseSizeFieldFile && cad.CT_SizeFieldFileName != "")
                        {
                            fluentInputDictionary.Add("create-conformal-faceting?", new List<string>(new string[] { "#t", "symbol" }));
                            fluentInputDictionary.Add("sag-control?", new List<string>(new string[] { "#f", "symbol" }));
                            // This branch is entered only when the file name is non-empty, so the
                            // empty-name arm never applies here. The path is built from the
                            // location and the name joined by a backslash.
                            string file = (cad.CT_SizeFieldFileName == "") ? "" : cad.CT_SizeFieldFileLoc + "\\" + cad.CT_SizeFieldFileName;
                            fluentInputDictionary.Add("conf-faceting-size-field-load?", new List<string>(new string[] { "#t", "symbol" }));
                            fluentInputDictionary.Add("conf-faceting-size-field-file", new List<string>(new string[] { file, "string" }));
                        }
                        else if (cad.CT_Min != 0 && cad.CT_Min < cad.CT_Max && !cad.CT_UseSizeFieldFile)
                        {
                            fluentInputDictionary.Add("create-conformal-faceting?", new List<string>(new string[] { "#t", "symbol" }));
                            fluentInputDictionary.Add("sag-control?", new List<string>(new string[] { "#f", "symbol" }));
                            fluentInputDictionary.Add("conf-faceting-size-field-load?", new List<string>(new string[] { "#f", "symbol" }));
                            fluentInputDictionary.Add("conformal-faceting-minsize", new List<string>(new string[] { cad.CT_Min.ToString(), "double" }));
                            fluentInputDictionary.Add("conformal-faceting-maxsize", new List<string>(new string[] { cad.CT_Max.ToString(), "double" }));
                            fluentInputDictionary.Add("conformal-faceting-curvature-normal-angle", new List<string>(new string[] { cad.CT_Angle.ToString(), "double" }));
                            fluentInputDictionary.Add("conf-faceting-edge-proximity", (cad.CT_EdgeProximity) ? new List<string>(new string[] { "#t", "symbol" }) : new List<string>(new string[] { "#f", "symbol" }));
                            fluentInputDictionary.Add("conf-faceting-cells-per-gap", new List<string>(new string[] { cad.CT_CellsPerGap.ToString(), "double" }));
                            // The size field is saved only when a file name is given. Without one,
                            // the save flags are not sent at all.
                            if (cad.CT_SaveSizeField && cad.CT_SizeFieldFileName != "")
                            {
                                string file = cad.CT_SizeFieldFileLoc + "\\" + cad.CT_SizeFieldFileName;
                                fluentInputDictionary.Add("conf-faceting-size-field-save?", new List<string>(new string[] { "#t", "symbol" }));
                                fluentInputDictionary.Add("conf-faceting-size-field-file", new List<string>(new string[] { file, "string" }));
                            }
                        }

                        SetupData setupData = GetSetupDataObject(context);
                        // The import options must reach the mesher before the geometry file is
                        // read, because the read uses them.
                        setupData.GetCommunicator(context).ReadCADImportOptionsInMesher(fluentInputDictionary);

                        string location = upstreamObject.GetFilePath(context);
                        setupData.GetCommunicator(context).ReadFileInMesher(location, "agdb");
                    }
                }
            }
        }

        /// <summary>
        /// Updates the number of the file.
        /// because we need to handle the case of number suffix.
        /// Following cases need to consider
        /// (1). Assume originally we have one cas.gz; after we plus 
        /// fluent background mesh, we detect that since original mesh 
        /// file name is cas.msh, we should add number suffix here, 
        /// so that this time we make cas.2.msh; after two steps, we go 
        /// back to cas.1.msh again , at this time, we release cas.msh
        /// and swith-to cas.1.msh, the only problem here is that, 
        /// we left cas.msh in the project tree, but it belongs to the
        /// analysis container we just discard, so we do not send out
        /// the file removing message.
        /// (2). Assume user modify the original working dir data, for exmaple,
        /// user removes the cas.gz from working dir, the next time,
        /// we will then generate cas.msh file.
        /// (3). Assume after project save, we have a cas.gz file along with a
        /// cas.msh(considering the existence of parameter and mesh created between cases), 
        /// after restart, the file counter will be reset to 0, so later, the next time
        /// we launch switch-to-mesher, we will get cas.3.msh(2+1=3) file name, to avoid
        /// this, we added following check.
        /// 4. This method has logic to handle design point rebase, and relies upon file number checking
        /// behavior in CAD file import and automated meshing.  The design point directory(e.g. DP4) is 
        /// copied from the preceding DP(e.g. DP3) with the files associated with the Fluent container.
        /// The basename of the meshing container, such as TGrid_1, in DP4 will now be based on the outdated 
        /// name from DP3, because the meshing container does not change. As such, we can't rely on the
        /// basename to determine that the mesh hasn't been imported for a NEW design point--therefore
        /// we assume that the GeomCount of the(inherited) container has been incremented and that 
        /// we should read a new mesh. 
        /// <param name="context"></param>
        /// <returns></returns>
        /// </summary>
        public void UpdateFileNumber(IFullContext context)
        {
            // The number is taken and raised before any name is built, so each call moves past the
            // last number handed out even when no collision turns up.
            int fileNumber = IncreaseFileNumberLocked(context);

            //grab entire file set
            ReadOnlyCollection<string> allFiles = GetAllFilesQuery.InvokeAndWait(context);

            // Check to make sure we haven't already written this before
            bool allSet = false;
            // Loops until the candidate mesh name matches no file already in the project. Each
            // match takes the next number and builds the name again. For example, if 3 is taken
            // and "TGrid.3.msh" already exists, the next pass tries "TGrid.4.msh".
            do
            {
                string newFilePath = null;
                string fileDirectory = GetUniqueSystemDirectoryNameForContainerQuery.InvokeAndWait(context, Container.ContainerReference);
                allSet = false;
                // A number of zero or less gives the bare "<dir>.msh" name. Only positive numbers
                // add the ".N" infix.
                if (fileNumber > 0)
                {
                    newFilePath = fileDirectory + "." + fileNumber + ".msh";
                }
                else
                {
                    newFilePath = fileDirectory + ".msh";
                }
                //iterate over file set
                foreach (string tmpFilePath in allFiles)
                {
                    string currentLocation = Path.GetFileName(tmpFilePath);
                    // Only the file name part of each project file is compared, so a file with the
                    // same name in another directory still counts as taken.
                    if (currentLocation.Equals(newFilePath))
                    {
                        fileNumber = IncreaseFileNumberLocked(context);
                        // Setting the flag forces one more pass with the raised number. Breaking
                        // here stops the loop from checking the rest of the list against a name
                        // that is already stale.
                        allSet = true;
                        break;
                    }
                }
            } while (allSet == true);
        }

        public void OnDPChange(IFullContext context)
        {
            // Passing null remaps every file reference into the current design point directory.
            // The open editor is then pointed at the new working directory.
            RemapFileReferences(context, null, context.Project.FileManager.DesignPointWorkDirectoryName);
            SetupData sData = GetSetupDataObject(context);
            if (sData.IsEditorOpen(context))
            {
                sData.GetCommunicator(context).SetSystemDir(sData.GetWorkingDirectory(context));
            }
        }
        
        /// <summary>
        /// RemapFileReferences
        /// Used to remap any file reference to a new file reference.  This is normally used for Design Point updates, when
        /// an existing file reference in a new design point needs updating.
        /// An empty list or null can be passed through for fileReferenceToRemap to remap any file.  A non-empty list will
        /// only be updated if the system is found in the list.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="fileReferencesToRemap"></param>
        public void RemapFileReferences(IFullContext context,
                                        ReadOnlyCollection<DataReference> fileReferencesToRemap,
                                        string targetDesignPointDirectoryName)
        {
            DataReference meshFileReference = null;
            DataReference updateJournalFileRef = null;
            List<UpstreamObject> upstreamConnObjs = new List<UpstreamObject>();
            List<UpstreamObject> newUpstreamConnObjList = new List<UpstreamObject>();
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                meshFileReference = TGridMesh;
                updateJournalFileRef = UpdateJournalFileRef;
                upstreamConnObjs = UpstreamConnectionObjects;
            }
            if (meshFileReference != null)
            {
                // A null list remaps the mesh reference unconditionally. Otherwise the mesh is
                // remapped only when the list names it.
                if ((fileReferencesToRemap == null) ||
                     fileReferencesToRemap.Contains(meshFileReference))
                {
                    meshFileReference = GetDesignPointFileQuery.InvokeAndWait(context, meshFileReference, targetDesignPointDirectoryName);
                }
            }

            if (updateJournalFileRef != null)
            {
                if ((fileReferencesToRemap == null) ||
                    fileReferencesToRemap.Contains(updateJournalFileRef))
                {
                    updateJournalFileRef = GetDesignPointFileQuery.InvokeAndWait(context, updateJournalFileRef, targetDesignPointDirectoryName);
                }
            }

            if (upstreamConnObjs != null)
            {
                UpstreamObject newUpstreamConnection;
                // Upstream file references are always remapped, whatever list was passed. New
                // UpstreamObject instances are built, so the old list held by the container is
                // left as it was until the swap below.
                foreach (UpstreamObject tmpUpstreamConnection in upstreamConnObjs)
                {
                    newUpstreamConnection = new UpstreamObject();
                    if (tmpUpstreamConnection.FileReference != null)
                    {
                        newUpstreamConnection.FileReference = GetDesignPointFileQuery.InvokeAndWait(context, tmpUpstreamConnection.FileReference, targetDesignPointDirectoryName);
                    }                    
                    newUpstreamConnection.UpstreamObjectReference = tmpUpstreamConnection.UpstreamObjectReference;
                    newUpstreamConnection.guid = tmpUpstreamConnection.guid;
                    newUpstreamConnection.ConnectionType = tmpUpstreamConnection.ConnectionType;
                    newUpstreamConnObjList.Add(newUpstreamConnection);
                }
            }
            // All three references are replaced together under one write lock, so readers never
            // see the mesh remapped while the journal or upstream files are not.
            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                this.TGridMesh = meshFileReference;
                this.UpdateJournalFileRef = updateJournalFileRef;
                this.UpstreamConnectionObjects = newUpstreamConnObjList;
            }
        }

        public void SetNumberofMesherProcessors(int numProcs)
        {
            NumberOfProcs = numProcs;
        }

        public void SetParallelModeForMeshing(bool parallel)
        {
            RunParallel = parallel;
        }

        /// <summary>
        /// RefreshCell(editor spreadsheet)
        /// </summary>
        /// <param name="context"></param>
        public override void RefreshCell(IFullContext context, bool forceUpdate)
        {
            Refresh(context);
        }
    }
}
