/*
 * Keeps a Fluent setup container in step with the data arriving from its upstream containers, and
 * provides the helpers that surround that work. UpdateFromUpstreamContainers decides whether
 * anything changed and drops a stale mesh link. It then resolves the mesh from either an imported
 * file or the upstream connection objects, scans the mesh's dimension, and writes MeshReference,
 * FileType and the run-settings dimension. Container state such as MeshReference and
 * UpstreamConnectionObjects is read and written only inside container read or write locks. Other
 * methods start and stop an upstream mesh server through InvokeMethodAndWait with a connection key
 * and port, copy an upstream results folder, resolve case and data file names, list files for
 * backup, read a startup scheme file, set the base name and stop the solver communicator.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.IO.IsolatedStorage;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using Melmedex.Addins.Infrastructure.StaticHelpers;
using Melmedex.Addins.Infrastructure.Utilities;
using Melmedex.Core;
using Melmedex.Core.Commands;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.FileManagement;
using Melmedex.Core.FileManagement.Queries;
using Melmedex.Core.Locale;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.Cortex;
using Melmedex.JobManager;
using Melmedex.ParameterManager.Data;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Queries;
using Melmedex.Utilities;
using Melmedex.Fluent.External;


namespace Melmedex.Fluent.Data
{
    /// <summary>
    /// Fluent's Setup data class.
    /// </summary>
    public partial class SetupData : SourceDataObject, IFluentApp, ICortexDrivenApp
    {
        /// <summary>
        /// Update container with upstreamcontainers data
        /// </summary>
        /// <param name="context"></param>
        /// <param name="forceUpdate"></param>
        /// <param name="cleanSetup"></param>
        /// <returns></returns>
        public bool UpdateFromUpstreamContainers(IFullContext context, bool forceUpdate,
            bool cleanSetup = true)
        {
            // Starts as null and is first set from MeshReference under the read lock; its final
            // value decides after the loop whether mesh-related files are removed or the editor
            // session is reset.
            DataReference upstreamMesh = null;

            // A forced update or a previously flagged mesh deletion makes the update count as
            // changed from the start; the deletion flag is reset so it is counted only once.
            bool changed = forceUpdate || UpstreamMeshDeletedB;
            if (UpstreamMeshDeletedB)
            {
                UpstreamMeshDeletedB = false;
            }

            //Clear links to objects that no longer exist
            this.RemoveBrokenUpstreamObjectRefs(context);

            Output<SourceContainerDictionary> sourceContainers = new Output<SourceContainerDictionary>();
            // Returns the upstream containers modified since the last update and fills
            // sourceContainers as an output argument.
            ReadOnlyCollection<DataContainerReference> modifiedContainers = Melmedex.ProjectSchematic.Queries.GetModifiedUpstreamContainersQuery.InvokeAndWait(context, Container.ContainerReference, sourceContainers);
            if (modifiedContainers.Count > 0)
            {
                // Modified upstream containers can only add a change; a forced update or a deleted
                // mesh still counts.
                foreach (DataContainerReference container in modifiedContainers)
                {
                    // Any modified container whose type is not the generic container counts as a
                    // change; a generic one counts only while _forceUpdateForImportedMesh is set,
                    // and that flag is cleared the first time any container marks a change.
                    if (container.Type != "Melmedex.Prireza.CoreAddin.Addin:GenericContainer" || _forceUpdateForImportedMesh)
                    {
                        changed = true;
                        _forceUpdateForImportedMesh = false;
                    }
                }
            }

            bool externalMesh = false;
            // A non-null importFile means the mesh comes from an imported file rather than an
            // upstream connection; most later branches test importFile == null.
            ImportedFile importFile = Utilities.GetImportedFileObject(Container.ContainerReference, context);

            // An empty key (Guid.Empty) is treated below as having no mesh connection at all.
            Guid meshConnectionKey = GetMeshConnectionKey(context);
            List<UpstreamObject> upstreamObjs = new List<UpstreamObject>();
            // The connection list and mesh reference are read together under one read lock, so the
            // rest of the method works from this pair; the empty list created above is replaced.
            using (((IReadLockContainer)context).ContainerReadLock(Container.ContainerReference))
            {
                upstreamObjs = UpstreamConnectionObjects;
                upstreamMesh = MeshReference;
            }

            // With a mesh but no import file, the mesh must still belong to one of the upstream
            // connections; if none owns it, the file is unregistered when it is registered with
            // this container, and MeshReference is cleared under a write lock.
            if ((upstreamMesh != null) && (importFile == null))
            {
                UpstreamObject foundObj = GetUpstreamObject(upstreamMesh, upstreamObjs);
                if (foundObj == null)
                {
                    var files = GetFilesForContainerQuery.InvokeAndWait(Container.ContainerReference);
                    var mc1 = files.Contains(upstreamMesh);
                    if (mc1)
                        UnregisterAndDisassociateFile(context, upstreamMesh);
                    upstreamMesh = null;

                    using (((IWriteLockContainer)context).ContainerWriteLock(Container.ContainerReference))
                    {
                        MeshReference = null;
                    }
                }
            }

            // Having no mesh also counts as a change; for example, with forceUpdate false, no
            // modified containers and MeshReference null, changed becomes true.
            changed = (changed || (upstreamMesh == null));
            // With no import file, no connection key, a live mesh and at least one connection, the
            // mesh file is unregistered before any clean-up.
            if (importFile == null && meshConnectionKey.Equals(Guid.Empty) && (upstreamMesh != null) && upstreamMesh.IsAlive && (upstreamObjs.Count > 0))
                UnregisterAndDisassociateFile(context, upstreamMesh);
            if (cleanSetup)
            {
                // Clean-up runs on a change, and also whenever there is neither an import file nor
                // a connection key, even if nothing changed.
                if (changed || (importFile == null && meshConnectionKey.Equals(Guid.Empty)))
                {
                    CleanSetup(context);
                }
            }
            // Early exit when there is no import file and either no connection key or no
            // connections: the mesh is cleared, outputs are reset and an open editor session is
            // reset. The method then returns false even if changed was set above.
            if ((importFile == null && meshConnectionKey.Equals(Guid.Empty)) || (importFile == null && upstreamObjs.Count <= 0))
            {
                using (((IWriteLockContainer)context).ContainerWriteLock(Container.ContainerReference))
                {
                    SetProperty("MeshReference", null);
                    Container.SignalOutputsReset();
                }
                if (IsEditorOpen(context))
                {
                    GetCommunicator(context).ResetSession();
                }

                return false;
            }

            // Both the setup's and the solution's run settings are fetched so their Dimension
            // values can be kept equal.
            RunSettings editorSettings = Utilities.GetRunSettings(Container.ContainerReference, context);
            RunSettings solutionSettings = Utilities.GetRunSettings(GetSolutionReference(context).Container,
                context);

            if (importFile != null)
            {
                var targetObj = new List<DataReference>();
                targetObj.Add(importFile.GetDataReference());
                // The setup container is write-locked first and then the solution settings
                // container, the same order used at the later nested locks. Enum.Parse throws if
                // the import file's type name does not match a FileType member, and a Dimension of
                // 2 maps to TwoD while any other value maps to ThreeD.
                using (((IWriteLockContainer)context).ContainerWriteLock(Container.ContainerReference))
                {
                    using (((IWriteLockContainer)context).ContainerWriteLock(solutionSettings.Container.ContainerReference))
                    {
                        MeshReference = (DataReference)importFile.MeshFile;
                        FileType = (FileType)Enum.Parse(typeof(FileType), importFile.FileType);
                        editorSettings.Dimension = importFile.Dimension == 2 ? CaseDimension.TwoD : CaseDimension.ThreeD;
                        solutionSettings.Dimension = editorSettings.Dimension;
                    }
                }
            }
            // Defaults to 2 and becomes 3 as soon as there are upstream objects; it returns to 2
            // only when a scanned mesh reports TwoD, so for example a Cgns file leaves it at 3.
            int dimension = 2;
            if (upstreamObjs.Count > 0)
            {
                // Ensures that only the first accepted mesh in the loop resets the upstream
                // reference and writes MeshReference, FileType and Dimension; later meshes still
                // get a FileReference and are registered.
                bool setProperties = false;
                dimension = 3;

                using (((IWriteLockContainer)context).ContainerWriteLock(Container.ContainerReference))
                {
                    // Cleared so that a fluid-conditions dictionary from an earlier update is not
                    // reused when no physics provider supplies a new one.
                    aimDictionaryObj = null;
                }

                foreach (UpstreamObject obj in upstreamObjs)
                {
                    // Connection objects with an empty guid are skipped.
                    if (obj.guid != Guid.Empty)
                    {
                        DataReference upstreamData = null;
                        upstreamData = RetrieveDataFromUpstream(context, obj.UpstreamObjectReference,
                            obj.guid);
                        if ((upstreamData != null))
                        {
                            // Handle EMIT
                            if (obj.UpstreamObjectReference.Name == "PrirezaHeatLossProvider")
                            {
                                // The heat-loss provider is processed even when nothing changed:
                                // its transfer XML is stored, its results folder is copied into
                                // the working directory, and the loss-data flag is reset before
                                // RemovAnsoftRelatedFiles runs.
                                using (((IWriteLockContainer)context).ContainerWriteLock(Container.ContainerReference))
                                {
                                    PrirezaXmlString = ObtainTransferDataFromUpstreamContainer(context, upstreamData);
                                    _appHasUpdatedEMLossData = false;
                                }
                                RemovAnsoftRelatedFiles(context);
                            }
                            else if (changed)
                            {
                                // The remaining providers are processed only on a change; an
                                // importable object supplies its mesh through its MeshFile
                                // property.
                                if (upstreamData.Type == "FluentImportable")
                                {
                                    upstreamMesh = ((DataReference)GetEntityPropertyQuery.InvokeAndWait(context, upstreamData, "MeshFile"));
                                }
                                else
                                {

                                    // For the part-mesh provider, the provider reference itself
                                    // becomes MeshReference, and upstreamMesh keeps whatever value
                                    // it already had.
                                    if (obj.UpstreamObjectReference.Name == "AIMFluentPartMeshOutputProvider")
                                    {
                                        using (((IWriteLockContainer)context).ContainerWriteLock(Container.ContainerReference))
                                        {
                                            MeshReference = obj.UpstreamObjectReference;
                                        }

                                    }
                                    else
                                    {
                                        // The physics provider supplies both the conditions
                                        // dictionary and the mesh transfer file. The dictionary
                                        // indexers throw KeyNotFoundException if the
                                        // BoundaryConditions or ModelSettings key is absent.
                                        if (obj.UpstreamObjectReference.Name == "AIMFluentPhysicsDefinitionOutputProvider")
                                        {
                                            aimDictionaryObj = ((Dictionary<string, List<Dictionary<string, object>>>)GetEntityPropertyQuery.InvokeAndWait(context, upstreamData, "FluidConditionsDictionary"));

                                            upstreamMesh = ((DataReference)GetEntityPropertyQuery.InvokeAndWait(context, upstreamData, "MeshTransferFile"));
                                            Dictionary<string, List<Dictionary<string, object>>> recAIMDictionary;
                                            using (((IReadLockContainer)context).ContainerReadLock(Container.ContainerReference))
                                            {
                                                recAIMDictionary = aimDictionaryObj;
                                            }
                                            if (recAIMDictionary != null)
                                            {
                                                // Only the first ModelSettings entry is written,
                                                // followed by every boundary-condition entry. All
                                                // writes happen between startSettingFile and the
                                                // closing of _settingWriter, after which the file is
                                                // registered through SetModelInfoFile.
                                                startSettingFile();
                                                List<Dictionary<string, object>> regionBoundarys = recAIMDictionary["BoundaryConditions"];
                                                Dictionary<string, object>[] rp_vars = recAIMDictionary["ModelSettings"].ToArray();
                                                if (rp_vars.Length > 0)
                                                {
                                                    writeRpvars(rp_vars[0]);
                                                }
                                                foreach (Dictionary<string, object> regionBoundary in regionBoundarys)
                                                {
                                                    writeRegionBoundaryVars(regionBoundary);
                                                }
                                                _settingWriter.Close();
                                                SetModelInfoFile(context, _AIMbcFileName);
                                            }
                                        }
                                        else
                                        {
                                            // Any other provider supplies its mesh through the
                                            // TransferFile property.
                                            upstreamMesh = (DataReference)GetEntityPropertyQuery.InvokeAndWait(context, upstreamData, "TransferFile");
                                        }
                                    }
                                }
                                // Skipped when no mesh was found, or when the mesh is the same as
                                // the provider reference, as in the part-mesh case.
                                if (upstreamMesh != null && obj.UpstreamObjectReference != upstreamMesh)
                                {
                                    if (!setProperties)
                                    {
                                        ResetUpstreamReference(context, true, false);
                                    }
                                    obj.FileReference = upstreamMesh;
                                    string meshFileName = (string)GetEntityPropertyQuery.InvokeAndWait(context,
                                        upstreamMesh, "Location");
                                    FileType meshfileType = FileType.Mesh;
                                    // The initial Mesh value is replaced at once by the type the
                                    // manager derives from the file location.
                                    meshfileType = FileTypeManager.Instance.GetFileType(context, meshFileName);
                                    // Mesh and case files and files of unknown type are scanned for
                                    // their dimension; for example, a 2D case gives dimension 2.
                                    if (meshfileType == FileType.Unknown || meshfileType == FileType.Mesh || meshfileType == FileType.Case)
                                    {
                                        // The scanner reads the file at meshFileName; TwoD gives 2
                                        // and any other result gives 3.
                                        CaseDimension dim = new FluentFileScanner(meshFileName).Dimension;
                                        dimension = dim == CaseDimension.TwoD ? 2 : 3;
                                    }
                                    else if (meshfileType == FileType.Cgns)
                                    {
                                        // No proper way to read Cgns mesh for dimension
                                    }
                                    else
                                    {
                                        // Any other file type aborts the whole update with a
                                        // user-readable error; properties already written earlier
                                        // in the loop are kept.
                                        throw new UserReadableFailureException(Message.Format("Incoming mesh file \"{0}\" is not supported.",
                                            meshFileName));
                                    }

                                    // Every accepted mesh is registered before the properties are
                                    // written.
                                    RegisterMeshReferenceWithContainer(context, upstreamMesh, meshfileType);

                                    using (((IWriteLockContainer)context).ContainerWriteLock(Container.ContainerReference))
                                    {
                                        using (((IWriteLockContainer)context).ContainerWriteLock(solutionSettings.Container.ContainerReference))
                                        {
                                            if (!setProperties)
                                            {
                                                SetProperty("MeshReference",
                                                    upstreamMesh);
                                                setProperties = true;
                                                SetProperty("FileType", meshfileType);
                                                ((PropertyObject)editorSettings).SetProperty("Dimension",
                                                    dimension == 2 ? CaseDimension.TwoD : CaseDimension.ThreeD);
                                                solutionSettings.Dimension = editorSettings.Dimension;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                    }
                }
                // Runs only when there are connection objects; the import-file-only path returns
                // changed without reaching this step. A found mesh removes the mesh-related files,
                // otherwise an open editor session is reset, and in both cases
                // IsUpstreamMeshModified is set.
                if (changed)
                {
                    if ((upstreamMesh != null))
                    {
                        RemoveMeshRelatedFiles(context);
                    }
                    else if (IsEditorOpen(context))
                    {
                        GetCommunicator(context).ResetSession();
                    }

                    using (((IWriteLockContainer)context).ContainerWriteLock(Container.ContainerReference))
                    {
                        IsUpstreamMeshModified = true;
                    }
                }
            }

            return changed;
        }


        /// <summary>
        /// Receives the mesh from the upstream AIM mesh server and stops the server afterwards.
        /// </summary>
        /// <param name="context">The context.</param>
        private void RetriveIMeshFromAIM(IFullContext context)
        {

            // Only the first part-mesh provider is used; indexing [0] throws
            // ArgumentOutOfRangeException if none exists.
            List<UpstreamObject> upstreamObjs = GetUpstreamObjectsOfType(context, "AIMFluentPartMeshOutputProvider");

            DataReference upstreamMesh = RetrieveDataFromUpstream(context, upstreamObjs[0].UpstreamObjectReference,
                            upstreamObjs[0].guid);
            UpstreamObject obj = upstreamObjs[0];
            DataReference processedData = upstreamMesh;

            string namedSelection = DataModelHelper.GetProperty<string>(context, processedData, "NamedSelection");
            // A null or empty NamedSelection stops the process before any server is started.
            if (string.IsNullOrEmpty(namedSelection))
            {
                throw new UserReadableFailureException(Message.Format(
                                "Upstream mesh data is not available. First generate mesh data."));
            }

            // The upstream StartMeshServer call fills this output with the port, which is read
            // after the call returns.
            var portNumber = new Output<int>();
            var arg = new ArgumentDictionary
                {
                    {"ConnectionKey", obj.guid},
                    {"PortNumber", portNumber}
                };
            context.InvokeMethodAndWait(obj.UpstreamObjectReference, "StartMeshServer", arg);
            int port = portNumber.Get();
            string hostName = "localhost";
            // The mesh is received from the server on localhost, and the scheme statement is then
            // sent. The server is stopped only after both steps, so an exception here skips the
            // StopMeshServer call.
            _communicator.ReceiveMeshDatafromAcmo(hostName, port);
            // The named selection is inserted verbatim after a quote; for example, "fluid" gives
            // "(wb-assign-zone-type-name 'fluid )" at the start of the statement.
            string statement = "(wb-assign-zone-type-name '" + namedSelection + " )(rpsetvar 'parallel/read-mesh? #t)(wb-send-initial-setup-case-info-if-needed)";
            SendMessage(context, statement, true);
            var arg1 = new ArgumentDictionary
                {
                    {"Entity", obj.UpstreamObjectReference},
                    {"ConnectionKey", obj.guid}
                };
            context.InvokeMethodAndWait(obj.UpstreamObjectReference, "StopMeshServer", arg1);


        }

        /// <summary>
        /// Starts the upstream mesh server and returns its connection info.
        /// </summary>
        /// <param name="context"></param>
        private string RetriveIMeshInfoFromAIM(IFullContext context, UpstreamObject obj)
        {
            DataReference upstreamMesh = RetrieveDataFromUpstream(context, obj.UpstreamObjectReference,
                            obj.guid);
            DataReference processedData = upstreamMesh;

            string namedSelection = DataModelHelper.GetProperty<string>(context, processedData, "NamedSelection");
            // Unlike RetriveIMeshFromAIM, only a null selection is rejected here, so an empty one
            // passes.
            if (namedSelection == null)
            {
                throw new UserReadableFailureException("Invalid data from upstream");
            }
            var portNumber = new Output<int>();
            var arg = new ArgumentDictionary
                {
                    {"ConnectionKey", obj.guid},
                    {"PortNumber", portNumber}
                };
            // Starts the server but does not stop it; shutDowniMeshServer issues the
            // StopMeshServer call.
            context.InvokeMethodAndWait(obj.UpstreamObjectReference, "StartMeshServer", arg);
            int port = portNumber.Get();
            string hostName = "localhost";
            // For example, port 5000 and selection "fluid" give "(localhost 5000 999 fluid)".
            return "(" + hostName + " " + port + " 999 " + namedSelection + ")";

        }

        /// <summary>
        /// Stops the upstream mesh server.
        /// </summary>
        /// <param name="context">The context.</param>
        private void shutDowniMeshServer(IFullContext context)
        {

            // Stops the server of the first part-mesh provider, with the same [0] indexing as
            // RetriveIMeshFromAIM.
            List<UpstreamObject> upstreamObjs = GetUpstreamObjectsOfType(context, "AIMFluentPartMeshOutputProvider");
            RetrieveDataFromUpstream(context, upstreamObjs[0].UpstreamObjectReference,
                upstreamObjs[0].guid);
            UpstreamObject obj = upstreamObjs[0];

            var arg = new ArgumentDictionary
                {
                    {"Entity", obj.UpstreamObjectReference},
                    {"ConnectionKey", obj.guid}
                };
            context.InvokeMethodAndWait(obj.UpstreamObjectReference, "StopMeshServer", arg);
        }

        /// <summary>
        /// Obtains the transfer data (eg.Heat load) from upstream container
        /// </summary>
        /// <param name="context"></param>
        /// <param name="transferData">Reference of upstream data</param>
        internal string ObtainTransferDataFromUpstreamContainer(IFullContext context, DataReference transferData)
        {
            string transferXML = (string)GetEntityPropertyQuery.InvokeAndWait(context, transferData, "PrirezaTransferXMLString");

            string upstreamProjectResultFolder = (string)GetEntityPropertyQuery.InvokeAndWait(context,
                transferData, "PrirezaProjectResultsFolderAtCurrentDP");

            // The folder path is joined to the project files directory; per Path.Combine, a rooted
            // folder value would be used as it stands.
            string fullPathToDirectory = System.IO.Path.Combine(context.Project.FileManager.ProjectFilesDirectoryPath, upstreamProjectResultFolder);

            if (Directory.Exists(fullPathToDirectory))
            {
                var destDir = GetWorkingDirectory(context);
                if (!Directory.Exists(destDir))
                {
                    Directory.CreateDirectory(destDir);
                }

                // The results folder's contents are moved or copied into the working directory,
                // which is created first if missing, and duplicate files are overwritten.
                var movedFileList = FileSystem.MoveOrCopyDirectory(fullPathToDirectory, destDir, true,
                    DuplicateFileResolvePolicy.Overwrite);

                int filesCopied = movedFileList.Count;


                return transferXML;
            }
            else
            {
                // This is necessary (rather than returning an empty string) because if the directory
                // does not exist and gets obtained by another object, it causes problems.
                throw new System.InvalidOperationException(
                    Message.Format("Cannot refresh {0}.  Prireza results directory does not exist: {1}",
                    Melmedex.Addins.Infrastructure.Utilities.FormatUtilities.FormatComponentDisplayName(Container.ContainerReference), fullPathToDirectory));
            }
        }

        /// <summary>
        /// get ApplicationLock
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        public Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.IReadWriteLock GetApplicationLock(IQueryContext context)
        {
            // The busy check runs before the lock is taken from the communicator.
            CheckIfFluentBusy(context);
            return GetCommunicator(context).GetApplicationLock;
        }

        /// <summary>
        /// Get case file name
        /// </summary>
        /// <param name="context"></param>
        private string GetCaseFileName(IProtectedContext context)
        {
            string caseFile;
            using (((IReadLockContainer)context).ContainerReadLock(Container.ContainerReference))
            {
                // Without a registered case file, a bare file name is derived from the container
                // name, for example "Setup" gives "Setup.cas"; otherwise the full registered
                // location is returned.
                if (UserData.CaseFile == null)
                {
                    caseFile = Container.Name + ".cas";
                }
                else
                {
                    caseFile = (string)GetEntityPropertyQuery.InvokeAndWait(context,
                        UserData.CaseFile, "Location");
                }
            }

            return caseFile;
        }

        /// <summary>
        /// Get data file name
        /// </summary>
        /// <param name="context"></param>
        private string GetDataFileName(IProtectedContext context)
        {
            string dataFile;
            using (((IReadLockContainer)context).ContainerReadLock(Container.ContainerReference))
            {
                // Returns null when no data file is registered; returning inside the using block
                // still releases the read lock.
                if (UserData.DataFile == null)
                    return null;

                dataFile = (string)GetEntityPropertyQuery.InvokeAndWait(context, UserData.DataFile,
                        "Location");
            }
            return dataFile;
        }

        /// <summary>
        /// Does a backup of all addin files (Case and Data) present in the Container System directory.
        /// </summary>
        public void BackupFiles(IQueryContext context)
        {
            // Get the back up directory name
            string backupDirectory = GetUniqueSystemDirectoryNameForContainerQuery.InvokeAndWait(
                context, Container.ContainerReference);

            // Get all the files that we need to backup.
            List<string> fileNames = GetBackupAddinFileNames(context);

            // Pass the back up directory and filenames string to start a back up.
            ((IExecutionContext)context).Project.FileManager
                .BackupAddinFiles(backupDirectory, "Fluent", fileNames);
        }

        /// <summary>
        /// Gets a list of addin files names registered with a container that can be backed up.
        /// </summary>
        /// <param name="context"></param>
        public List<string> GetBackupAddinFileNames(IQueryContext context, DataContainerReference fromContainer = null)
        {
            // Collects registered files of every type except Case, Data and Unknown, then the
            // solver's side files found in the working directory.
            List<string> fileNames = new List<string>();
            string fileName = null;
            string filePath = null;
	    	FileType fileType = FileType.Mesh;
	    	bool triggerCopy = false;
            // Without an explicit container, this setup's own container is listed.
            if (fromContainer == null)
            {
                fromContainer = Container.ContainerReference;
            }
            // Get all the Client Files registered in this Fluent container.
            DataReferenceSet fileRefs = GetFilesForContainerQuery.InvokeAndWait(
                context, fromContainer);
            foreach (DataReference file in fileRefs)
            {
                fileName = (string)GetEntityPropertyQuery.InvokeAndWait(context,
                    file, "FileName");
                filePath = (string)GetEntityPropertyQuery.InvokeAndWait(context,
                    file, "Location");
                fileType = FileTypeManager.Instance.GetFileType(context, fileName);
                if (fileType == FileType.Case)
                {
                    var workingDirectory = GetWorkingDirectory(context);
                    var loactionpath = Path.GetDirectoryName(filePath);
                    // This is a substring test, so it matches when the file's directory appears
                    // anywhere in the working directory path, such as the working directory itself
                    // or one of its parents.
                    if (workingDirectory.Contains(loactionpath))
                    {
                        triggerCopy = true;
                    }
                }
                // Because && binds tighter than ||, triggerCopy alone admits a file. It is never
                // reset inside the loop, so once one case file matches, every later file of any
                // type is added too.
                if (fileType != FileType.Case && fileType != FileType.Data && fileType != FileType.Unknown || triggerCopy)
                {
                    fileNames.Add(filePath);
                }
            }

            List<string> filesToCopy = new List<string>();
            StringBuilder fluentLogFile = new StringBuilder();

            SolutionData solutionObject = GetSolutionObject(context);
            // The log name comes from the solution container's name; for example, "Solution" gives
            // "Solution.log".
            fluentLogFile.Append(solutionObject.Container.Name).Append(".log");
            filesToCopy.Add("fluentLauncher.txt");
            filesToCopy.Add("SolutionPending.jou");
            filesToCopy.Add("SolutionResult.xml");
            filesToCopy.Add(fluentLogFile.ToString());
            filesToCopy.Add("Solution.trn");
            filesToCopy.Add("fluenterror.log");
            // Directory.GetFiles returns full paths, and Path.Combine below keeps a rooted second
            // argument as it is, so these .ip paths pass through unchanged.
            filesToCopy.AddRange(Directory.GetFiles(GetWorkingDirectory(context), "*.ip"));

            foreach (string file in filesToCopy)
            {
                string path = Path.Combine(GetWorkingDirectory(context), file);
                // Only files that exist are added, so a missing log or journal is skipped
                // silently.
                if (File.Exists(path))
                {
                    fileNames.Add(path);
                }
            }

            return fileNames;
        }

        /// <summary>
        /// Loads the solver start-up scheme file read it.
        /// </summary>
        private void LoadStartupSchemeFile(IFullContext context, bool pendingMode)
        {
            // Nothing is read unless the scheme file reference is set and still alive; its
            // location is first updated for pending or normal mode.
            if (_startupSchemeFileRef != null && _startupSchemeFileRef.IsAlive)
            {
                string path = Utilities.UpdateAndGetLocation(context, _startupSchemeFileRef,
                    pendingMode, GetSolutionObject(context));
                GetCommunicator(context).ReadSchemeFile(path);
            }
        }

        /// <summary>
        /// Sets base name which will be used to generate shell name.
        /// </summary>
        /// <param name="context">The query context.</param>
        public void SetBaseName(IProtectedContext context, string file)
        {
            // Only the file name without its extension is kept; for example, a path ending in
            // "pipe.cas" gives "pipe". The new name is pushed to the editor only if it is open.
            string baseName = Path.GetFileNameWithoutExtension(file);
            _baseName = baseName;
            if (IsEditorOpen(context))
            {
                SendBaseName(context);
            }
        }

        /// <summary>
        /// Sets base name.
        /// </summary>
        /// <param name="context">The query context.</param>
        public void SetBaseName(IProtectedContext context)
        {
            // Get setup container data-model object
            DataReference containerObject
                  = Utilities.GetSystemReferenceFromContainerReference(Container.ContainerReference, context);

            string BaseName = null;
            BaseName = _baseName;
            // Unlike the other overload, this one fills _baseName only when it is unset, using the
            // system object's Name, and never sends it to the editor.
            if (BaseName == null)
            {
                _baseName = containerObject.Name;
            }
        }

        /// <summary>
        /// Stop Fluent communicator.
        /// </summary>
        /// <param name="context"></param>
        public void StopFluent(IProtectedContext context)
        {
            FluentCommunicator communicator = null;
            // The communicator is read under the read lock; when one exists, the observer is
            // deactivated before its processes are killed, and nothing happens when it is null.
            using (((IReadLockContainer)context).ContainerReadLock(Container.ContainerReference))
            {
                communicator = _communicator;

            }
            if (communicator != null)
            {
                DeActivateObserver(context);
                communicator.KillProcesses();
            }
        }
    }
}
