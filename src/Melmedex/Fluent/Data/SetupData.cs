/*
 * Holds the state of one setup entity in the project data model and cleans up the files tied to
 * its mesh. Most file and flag properties read from and write to the attached SetupUserData, and
 * they fall back to a default value when none is attached. ResetUpstreamReference collects the
 * upstream mesh references under a read lock on this container. It then disassociates and
 * unregisters each one, clears MeshReference, and can also unregister the other input files and
 * delete a UDF folder. The other helpers register mesh files, pick a mesh connection key, and
 * delete loss-data and S2S files, taking container locks around each project read or write.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.ComponentModel;
using System.IO;
using System.Windows.Forms;
using Melmedex.Core;
using Melmedex.Core.Commands;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.FileManagement;
using Melmedex.Core.FileManagement.Queries;
using Melmedex.Core.Messaging;
using Melmedex.Fluent.Common;
using Melmedex.Core.Units;
using DataModel = Melmedex.Core.DataModel;

using System.Linq;
using System.Text.RegularExpressions;
using Melmedex.Fluent.External;
using Melmedex.Fluent.Cortex;
using System.Management;

#pragma warning disable 1591 // Disable warnings for missing documentation

namespace Melmedex.Fluent.Data
{
    /// <summary>
    /// Entity to store setup data 
    /// </summary>
    [DataEntity(EntityName, Exposure = ExposureLevel.SystemConstruction)]
    public partial class SetupData : SourceDataObject, IFluentApp, ICortexDrivenApp
    {
        [Spec(Usage = SpecUsage.Internal, Default = null, Exposure = ExposureLevel.Hidden)]
        public DataReference _fluentSolution;

        [Spec(Usage = SpecUsage.Internal, Exposure = ExposureLevel.Hidden)]
        public SetupInfoData SetupInfo;

        /// <summary>
        /// entity name string
        /// </summary>
        public const string EntityName = "SetupData";

        /// <summary>
        /// status of warnings
        /// </summary>
        public bool IsWarningsEnabled;

        /// <summary>
        /// Upstream mesh file registered for this setup. ResetUpstreamReference adds it to the
        /// references it releases and then sets it to null.
        /// RegisterMeshReferenceWithContainerOnFileDuplication replaces it with the newly
        /// registered reference. Both writes happen under a write lock on this container.
        /// </summary>
        [Spec(Default = null, Exposure = ExposureLevel.Hidden)]
        public DataReference MeshReference;

        [Spec(Default = null, Exposure = ExposureLevel.Hidden)]
        public List<DataReference> UpstreamMeshReferences;



        /// <summary>
        /// basename of files for setup and solution
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Default = null, Exposure = ExposureLevel.Hidden)]
        public string InputFileName
        {
            get
            {
                return _baseName;
            }
            set
            {
                _baseName = value;
            }
        }

        [Spec(Default = FileType.Mesh, Exposure = ExposureLevel.Hidden)]
        public FileType FileType;

        /// <summary>
        /// Backing field for InputFileName. Only that property reads or writes it.
        /// </summary>
        private string _baseName;
        bool _inbatchmode;
        bool _checkGridOnLoad;

        /// <summary>
        /// While this is null, IsEventFromApplication and IsCommandFromApplication read as false,
        /// and their setters store false whatever value is passed.
        /// </summary>
        private FluentCommunicator _communicator;

        private bool _readingCase;
        private UpstreamChangedObserver _upstreamObserver;
        private ParameterObserver _parameterObserver;
        private SystemRenamedObserver _systemRenamedObserver;
        private SetupUserData _userData;
        private bool _isEventFromApplication;
        private bool _isCommandFromApplication;
        private Guid _connectionKey;
        private string _ansoftstring;
        private DataReference _meshEntity;
        private Dictionary<DataReference, Guid> _inputEntities;

        private bool _appHasRefreshedMesh;
        /// <summary>
        /// Cleared by RemoveMeshRelatedFiles and RemovAnsoftRelatedFiles once they have handled the
        /// loss-data files. It is cleared even when there were no files to delete.
        /// </summary>
        private bool _appHasUpdatedEMLossData;
        private Dictionary<string, string> _prirezaSelectedData;
        private bool _fluentPrireza2waycoupling;
        private DataReference _startupSchemeFileRef;
        private string _cxVarState;
        private string _queryResult;
        private int _isICEngineSystem;
        /// <summary>
        /// Set to true by SetForceUpdateNeededForImportedMesh.
        /// </summary>
        private bool _forceUpdateForImportedMesh;
        private string _errorMessage;

        /// <summary>
        /// Model Info file, post-solve
        /// </summary>
        [Spec(Usage = SpecUsage.Output, Access = SpecAccess.Private, IsPersistent = false, Exposure = ExposureLevel.Hidden)]
        public DataReference ModelInfoFile
        {
            get
            {
                // With no SetupUserData attached, the getter returns null and the setter discards
                // the value. A write made before UserData is assigned is lost, and the same guard
                // is used by each UserData-backed property below.
                if (UserData == null)
                {
                    return null;
                }
                return UserData.ModelInfoFile;
            }
            set
            {
                if (UserData != null)
                {
                    UserData.ModelInfoFile = value;
                }
            }
        }

        /// <summary>
        /// Case file of the user data
        /// </summary>
        [Spec(Usage = SpecUsage.Input, Access = SpecAccess.Private, Exposure = ExposureLevel.Hidden)]
        public DataReference CaseFile
        {
            // Uses the same null guard as ModelInfoFile: it reads null while UserData is unset,
            // and writes made then are dropped.
            get { return UserData == null ? null : UserData.CaseFile; }
            set
            {
                if (UserData != null)
                {
                    UserData.CaseFile = value;
                }
            }
        }

        /// <summary>
        /// Data file of the user data
        /// </summary>
        [Spec(Usage = SpecUsage.Input, Access = SpecAccess.Private, Exposure = ExposureLevel.Hidden)]
        public DataReference DataFile
        {
            get { return UserData == null ? null : UserData.DataFile; }
            set
            {
                if (UserData != null)
                {
                    UserData.DataFile = value;
                }
            }
        }



        /// <summary>
        /// Persisted, unlike the UserData-backed properties around it, and stored on this entity
        /// through _setupGeneratedCaseFile. CleanSetup unregisters the file and clears the field.
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Access = SpecAccess.Private, Exposure = ExposureLevel.Hidden, IsPersistent = true)]
        public DataReference SetupGeneratedCaseFile
        {
            get
            {
                return this._setupGeneratedCaseFile;
            }
            set
            {
                this._setupGeneratedCaseFile = value;
            }
        }

        /// <summary>
        /// Mesh operations (cell zone deletions, boundary profile updates), post-solve
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Access = SpecAccess.Private, IsPersistent = false, Exposure = ExposureLevel.Hidden)]
        public string MeshOperations
        {
            get
            {
                // Without user data this reads as an empty string rather than null, so callers can
                // treat it as "no mesh operations".
                if (UserData == null)
                {
                    return string.Empty;
                }
                return UserData.MeshOperations;
            }
            set
            {
                if (UserData != null)
                {
                    UserData.MeshOperations = value;
                }
            }
        }


        /// <summary>
        /// Boundary profiles (static or adaptive), post-solve
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Access = SpecAccess.Private, IsPersistent = false, Exposure = ExposureLevel.Hidden)]
        public DataReference BoundaryProfileFile
        {
            get
            {
                if (UserData == null)
                {
                    return null;
                }
                return UserData.BoundaryProfileFile;
            }
            set
            {
                if (UserData != null)
                {
                    UserData.BoundaryProfileFile = value;
                }
            }
        }




        /// <summary>
        /// Is the Solution Strategy feature activated, post-solve
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Access = SpecAccess.Private, IsPersistent = false, Exposure = ExposureLevel.Hidden)]
        public bool UsingSolutionStrategy
        {
            get
            {
                // Without user data this flag reads as false. InitializationValid and
                // IterationsSpecified follow the same pattern.
                if (UserData == null)
                {
                    return false;
                }
                return UserData.UsingSolutionStrategy;
            }
            set
            {
                if (UserData != null)
                {
                    UserData.UsingSolutionStrategy = value;
                }
            }
        }


        /// <summary>
        /// Is initialization completed, post-solve
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Access = SpecAccess.Private, IsPersistent = false, Exposure = ExposureLevel.Hidden)]
        public bool InitializationValid
        {
            get
            {
                if (UserData == null)
                {
                    return false;
                }
                return UserData.InitializationValid;
            }
            set
            {
                if (UserData != null)
                {
                    UserData.InitializationValid = value;
                }
            }
        }

        /// <summary>
        /// Is the iterations count specified, post-solve
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Access = SpecAccess.Private, IsPersistent = false, Exposure = ExposureLevel.Hidden)]
        public bool IterationsSpecified
        {
            get
            {
                if (UserData == null)
                {
                    return false;
                }
                return UserData.IterationsSpecified;
            }
            set
            {
                if (UserData != null)
                {
                    UserData.IterationsSpecified = value;
                }
            }
        }

        /// <summary>
        /// Is Fluent version compatible with ModelInfo reader, pre-solve and post-solve
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Access = SpecAccess.Private, IsPersistent = false, Exposure = ExposureLevel.Hidden)]
        public bool ModelInfoCompatible
        {
            get
            {
                // Without user data this reads as true, unlike the other flags here, which default
                // to false. Code that checks compatibility therefore proceeds when nothing is
                // attached.
                if (UserData == null)
                {
                    return true;
                }
                return UserData.ModelInfoCompatible;
            }
            set
            {
                if (UserData != null)
                {
                    UserData.ModelInfoCompatible = value;
                }
            }
        }



        /// <summary>
        /// User object
        /// </summary>
        [Spec(Usage = SpecUsage.Output, Exposure = ExposureLevel.Hidden)]
        public SetupUserData UserData
        {
            get
            {
                return _userData;
            }
            set
            {
                _userData = value;
            }
        }

        /// <summary>
        /// Flag indicating whether the event is from an Fluent application such as the GUI.
        /// </summary>
        public bool IsEventFromApplication
        {
            // Needs both the stored flag and an attached communicator. The setter stores false
            // while there is no communicator, so a true value set before a communicator exists
            // stays false after one is attached.
            get { return _communicator != null && _isEventFromApplication; }
            set { _isEventFromApplication = (_communicator != null) ? value : false; }
        }

        /// <summary>
        /// Flag indicating whether the command is from an Fluent application such as the GUI.
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Access = SpecAccess.NoAccess, Exposure = ExposureLevel.Hidden, IsPersistent = false)]
        public bool IsCommandFromApplication
        {
            // Same rule as IsEventFromApplication: the result is true only when a communicator is
            // attached and the stored flag was set while it was attached.
            get { return _communicator != null && _isCommandFromApplication; }
            set { _isCommandFromApplication = (_communicator != null) ? value : false; }
        }

        /// <summary>
        /// Connection Key
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Exposure = ExposureLevel.Hidden)]
        public Guid ConnectionKey
        {
            get
            {
                return _connectionKey;
            }
            set
            {
                _connectionKey = value;
            }
        }

        [Spec(Usage = SpecUsage.Internal, Exposure = ExposureLevel.Hidden)]
        public Dictionary<DataModel.DataReference, Guid> InputEntities
        {
            get
            {
                return _inputEntities;
            }
            set
            {
                _inputEntities = value;
            }
        }

        [Spec(Usage = SpecUsage.Internal, Exposure = ExposureLevel.Hidden)]
        public string PrirezaXmlString
        {
            get
            {
                return _ansoftstring;
            }
            set
            {
                _ansoftstring = value;
            }
        }
        [Spec(Usage = SpecUsage.Internal, Exposure = ExposureLevel.Hidden)]
        public DataModel.DataReference StartupSchemeFileRef
        {
            get
            {
                return _startupSchemeFileRef;
            }
            set
            {
                _startupSchemeFileRef = value;
            }
        }

        [Spec(Usage = SpecUsage.Internal, Exposure = ExposureLevel.Hidden)]
        public Dictionary<string, string> PrirezaSelectedData
        {
            get
            {
                return _prirezaSelectedData;
            }
            set
            {
                _prirezaSelectedData = value;
            }
        }

        /// <summary>
        /// Fluent mesh connected to the setup object
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Exposure = ExposureLevel.Hidden)]
        public DataModel.DataReference MeshEntity
        {
            get
            {
                return _meshEntity;
            }
            set
            {
                _meshEntity = value;
            }
        }

        public bool UpstreamMeshDeletedB
        {
            get;
            set;
        }

        /// <summary>
        /// Store the serialized variable-state of cortex if the host process terminated while the solution was running
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Access = SpecAccess.Private, Exposure = ExposureLevel.Hidden)]
        public string CortexVarState
        {
            get
            {
                return _cxVarState;
            }

            set
            {
                _cxVarState = value;
            }
        }

        /// <summary>
        /// Store a result that was generated by the query.
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Access = SpecAccess.NoAccess, IsPersistent = false, Exposure = ExposureLevel.Advanced)]
        public string QueryResult
        {
            get
            {
                return _queryResult;
            }

            set
            {
                _queryResult = value;
            }
        }

        /// <summary>
        /// Whether the system is an IC engine system.
        /// </summary>
        [Spec(IsPersistent = false, Exposure = ExposureLevel.Hidden)]
        public int IsICESystem
        {
            get
            {
                return _isICEngineSystem;
            }

            set
            {
                _isICEngineSystem = value;
            }
        }

        public string SystemId { get; set; }

        /// <summary>
        /// filename of the transcript file after Fluent run completes.
        /// </summary>
        public string SetupTranscriptName { get; set; }

        /// <summary>
        /// filename of the transcript file after Fluent run completes.
        /// </summary>
        public string SolutionTranscriptName { get; set; }

        public string CouplingServiceHost { get; set; }

        public int CouplingServicePort { get; set; }

        public string CouplingLicensingId { get; set; }

        public string CouplingLicensingHost { get; set; }

        public int CouplingLicensingPort { get; set; }

        public bool WithCoupling { get; set; }

        public bool CouplingRestart { get; set; }

        /// <summary>
        /// Persisted flag with a false default, kept on the entity rather than in UserData.
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, IsPersistent = true, Exposure = ExposureLevel.Hidden, Default = false)]
        public bool IsUpstreamMeshModified;

        [Spec(Usage = SpecUsage.Internal, IsPersistent = true, Exposure = ExposureLevel.Hidden, Default = null)]
        public Dictionary<string, List<Dictionary<string, Object>>> aimDictionaryObj;
        public bool isImportingMeshOrCase;
        /// <summary>
        /// Activate observers for upstream, parameters, systems. 
        /// </summary>
        /// <param name="context"></param>
        private void ActivateObservers(IFullContext context)
        {
            // Holds a write lock on this container while all three observers are activated. The
            // upstream observer is activated first, then the rename observer, then the parameter
            // observer.
            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
                _upstreamObserver.Activate();
                _systemRenamedObserver.Activate();
                _parameterObserver.Activate();
            }
        }

        /// <summary>
        /// DeActivate All the observers for this instance of Setup. 
        /// </summary>
        /// <param name="context"></param>
        private void DeActivateObserver(IProtectedContext context)
        {
            // This overload takes only a read lock, because an IProtectedContext is passed. The
            // IFullContext overload below takes a write lock, and both deactivate the observers in
            // the same order.
            using (context.ContainerReadLock(this.Container.ContainerReference))
            {
                _upstreamObserver.DeActivate();
                _parameterObserver.DeActivate();
                _systemRenamedObserver.DeActivate();
            }
        }

        /// <summary>
        /// DeActivate all the observers
        /// </summary>
        /// <param name="context"></param>
        private void DeActivateObserver(IFullContext context)
        {
            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
                _upstreamObserver.DeActivate();
                _parameterObserver.DeActivate();
                _systemRenamedObserver.DeActivate();
            }
        }

        /// <summary>
        /// Clean setup runs data
        /// </summary>
        /// <param name="context"></param>
        public void CleanSetup(IFullContext context)
        {
            // Does nothing when no setup-generated case file is recorded. Otherwise the file is
            // unregistered and disassociated, and the field is cleared so that a repeated call is
            // a no-op.
            if (_setupGeneratedCaseFile != null)
            {
                UnregisterAndDisassociateFile(context, this._setupGeneratedCaseFile, true, false);
                _setupGeneratedCaseFile = null;
            }
        }

        /// <summary>
        /// Delete files from disk
        /// </summary>
        /// <param name="context"></param>
        public override void Clear(IFullContext context)
        {
            // Delegates to CleanSetup, so only the setup-generated case file is affected. Mesh
            // references and other input files are left in place.
            this.CleanSetup(context);
        }

        /// <summary>
        /// Reset all associations to the upstream mesh reference
        /// </summary>
        /// <param name="context">Acting context</param>
        public void ResetUpstreamReference(IFullContext context, bool delete, bool resetInputFiles)
        {
            // Collects every mesh reference to release. The list is filled under a single read
            // lock and then processed outside it.
            List<DataReference> c = new List<DataReference>();
            Dictionary<FileType, List<DataReference>> ot = null;
            string folder = null;
            using (context.ContainerReadLock(this.Container.ContainerReference))
            {
                // The current MeshReference is released unless its Type is
                // "AIMFluentPartMeshOutputProvider".
                if (this.MeshReference != null && this.MeshReference.Type != "AIMFluentPartMeshOutputProvider")
                    c.Add(this.MeshReference);

                if (this.UpstreamConnectionObjects != null)
                {
                    // The upstream list is scanned only when a MeshReference exists or there is
                    // more than one connection. With a null MeshReference and exactly one
                    // connection, nothing from the list is added.
                    if (this.MeshReference != null || this.UpstreamConnectionObjects.Count > 1)
                    {
                        // to avoid deleting the meshreference twice in case it is
                        // also in the upstream objectlist
                        foreach (UpstreamObject upstrObj in this.UpstreamConnectionObjects)
                        {
                            if ((this.MeshReference != upstrObj.FileReference)
                                && upstrObj.FileReference != null)
                            {

                                if (upstrObj.ConnectionType == "FluentMesh")
                                {
                                    c.Add(upstrObj.FileReference);
                                }
                                else
                                {
                                    // For connections that are not of type "FluentMesh", the data
                                    // retrieved from upstream decides whether the file is a mesh;
                                    // a connection that retrieves none is skipped.
                                    DataReference dr = this.RetrieveDataFromUpstream(context, upstrObj.UpstreamObjectReference, upstrObj.guid);
                                    if (dr != null && dr.Name == "FluentMesh")
                                        c.Add(upstrObj.FileReference);
                                }
                            }
                        }
                    }
                }


                // Other input files are captured here and used by the reset step near the end.
                ot = this.UserData.OtherInputFiles;
            }



            // Each collected reference is processed in order: decide whether its file may be
            // deleted, disassociate it, unregister it, then drop its entry from
            // InputRefsToBeRemoved.
            foreach (DataReference upstrMesh in c)
            {
                {
                    string workdir = context.Project.FileManager.GetProjectDirectoryPath();
                    bool isMeshDeleted = false;
                    string filePath = null;
                    string meshDirPath = null;
                    List<UpstreamObject> _inputRefsToBeRemoved = null;

                    if (delete)
                    {
                        using (context.ContainerReadLock(upstrMesh.Container))
                        {
                            filePath = (string)context.Project.GetProperty(upstrMesh, Common.VisualName.Location);
                            meshDirPath = Path.GetDirectoryName(filePath);
                        }
                        if ((meshDirPath.StartsWith(workdir, StringComparison.Ordinal)) &&
                                (meshDirPath != workdir) && (!meshDirPath.Contains("user_files")))
                        {
                            isMeshDeleted = true;
                        }
                    }

                    // Disassociation from this container comes before unregistration.
                    // Unregistration receives both the computed isMeshDeleted flag and the
                    // caller's delete flag.
                    SourceDataObject.DisAssociateFileWithContainer(context, upstrMesh, this.Container.ContainerReference);
                    SourceDataObject.UnRegisterFile(context, upstrMesh, isMeshDeleted, delete);

                    using (context.ContainerReadLock(upstrMesh.Container))
                    {
                        // Reads InputRefsToBeRemoved under a lock on the mesh reference's own
                        // container, not on this setup's container.
                        _inputRefsToBeRemoved = this.InputRefsToBeRemoved;
                    }


                    // When a matching upstream object is found, it is removed from the list and
                    // the list is written back under a write lock. When no match is found, nothing
                    // is written.
                    UpstreamObject uo = SourceDataObject.GetUpstreamObject(upstrMesh, _inputRefsToBeRemoved);

                    if (uo != null)
                    {
                        _inputRefsToBeRemoved.Remove(uo);

                        using (context.ContainerWriteLock(upstrMesh.Container))
                        {
                            this.InputRefsToBeRemoved = _inputRefsToBeRemoved;
                        }
                    }
                }
            }

            // MeshReference is cleared even when no references were collected.
            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
                // Reset references
                this.MeshReference = null;
            }

            // Other input files are reset only when the caller asks for it and at least one mesh
            // reference was released.
            if ((resetInputFiles) && c.Count > 0)
            {
                foreach (FileType typ in ot.Keys)
                {
                    foreach (DataReference d in ot[typ])
                    {
                        bool isInWorkDir = false;
                        bool isOutsideWorkDir = false;
                        string d1 = null;
                        using (context.ContainerReadLock(d.Container))
                        {
                            d1 = (string)context.Project.GetProperty(d, Common.VisualName.Location);
                        }
                        // Exactly one of the two flags ends up true. A location under the working
                        // directory sets isInWorkDir. Any other location, including a null one,
                        // sets isOutsideWorkDir.
                        if (d1 != null && d1.StartsWith(GetWorkingDirectory(context), StringComparison.Ordinal))
                        {
                            isInWorkDir = true;
                        }

                        else
                        {
                            isOutsideWorkDir = true;
                        }

                        // Each Udflib entry overwrites folder, so the last UDF library found
                        // decides which directory may be deleted below.
                        if (typ == FileType.Udflib)
                        {
                            folder = Path.GetDirectoryName(d1);
                        }

                        if (d != null)
                        {
                            this.UnregisterAndDisassociateFile(context, d, isInWorkDir, isOutsideWorkDir);
                        }
                    }
                }
            }

            if ((resetInputFiles) && ot != null && c.Count > 0)
            {
                // The working directory bounds the recursive delete: a folder outside it, or equal
                // to it, is kept.
                string dir = this.GetWorkingDirectory(context);
                if (folder != null)
                {
                    folder = Directory.GetParent(folder).FullName;
                    folder = Directory.GetParent(folder).FullName;
                    // Deletes the directory two levels above the last UDF library file's folder,
                    // recursively. Example: a library at <work>/udf/lib/x/libudf.so gives folder
                    // <work>/udf/lib/x, and the parent steps delete <work>/udf with everything
                    // under it. Only the last Udflib entry seen sets the folder, and only a folder
                    // inside the working directory is deleted.
                    if (folder.StartsWith(dir, StringComparison.Ordinal) && folder != dir)
                        Directory.Delete(folder, true);
                }

                using (context.ContainerWriteLock(this.Container.ContainerReference))
                {
                    // Empties the other-input-files map under a write lock after its entries have
                    // been unregistered, so the setup no longer lists them.
                    this.UserData.OtherInputFiles.Clear();
                }
            }
        }

        /// <summary>
        /// Register mesh reference with work project folder
        /// Also, when duplicating, update name and location with corresponding
        /// items inside new duplicated folder.if duplicated file is found, use 
        /// it in below registration
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="meshReference">Mesh reference to register with project container</param>
        /// <param name="fileType">FileType of the input mesh filename</param>
        private void RegisterMeshReferenceWithContainerOnFileDuplication(IFullContext context, DataModel.DataReference meshReference, FileType fileType, string SystemID, string workDir)
        {
            // Looks for duplicated files first in <design point dir>\<SystemID>\MECH. If that
            // folder has no files, it falls back to the given work directory.
            string designPointDir = context.Project.FileManager.GetDesignPointDirectoryPath(null, false);
            string duplFilePath = Path.Combine(Path.Combine(designPointDir, SystemID), "MECH");
            DataReferenceSet duplFiles = GetFilesForDirectoryQuery.InvokeAndWait(context, duplFilePath);
            if (duplFiles.Count == 0)
                duplFiles = GetFilesForDirectoryQuery.InvokeAndWait(context, workDir);
            // The file type and location of the reference passed in are the defaults. They are
            // used when no duplicated mesh file is found.
            DataModel.DataReference ft = (DataModel.DataReference)GetEntityPropertyQuery.InvokeAndWait(context, meshReference, VisualName.FileType);
            string path = (string)GetEntityPropertyQuery.InvokeAndWait(context, meshReference, VisualName.Location);

            DataModel.DataReference rt = null;
            // The first file whose file type name is "FluentMeshFileType" or "FLUENTMesh" replaces
            // the reference, the type and the path. The search stops at that file, so the query's
            // order decides which duplicate wins.
            foreach (DataModel.DataReference rf in duplFiles)
            {
                rt = (DataModel.DataReference)GetEntityPropertyQuery.InvokeAndWait(context, rf, VisualName.FileType);
                if (rt.Name == "FluentMeshFileType")//To handle a duplicated meshing case
                {
                    meshReference = rf;
                    ft = rt;
                    path = (string)GetEntityPropertyQuery.InvokeAndWait(context, rf, VisualName.Location);
                    break;
                }
                else if (rt.Name == "FLUENTMesh")
                {
                    meshReference = rf;
                    ft = rt;
                    path = (string)GetEntityPropertyQuery.InvokeAndWait(context, rf, VisualName.Location);
                    break;
                }
            }
            // Registers the chosen path with its file type and stores the returned reference in
            // MeshReference under a write lock.
            meshReference = base.RegisterAndAssociateFile(context, path, ft);


            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
                // Reset references
                this.MeshReference = meshReference;
            }
        }

        /// <summary>
        /// Register mesh reference with work project folder
        /// </summary>
        /// <param name="context">Context</param>
        /// <param name="meshReference">Mesh reference to register with project container</param>
        /// <param name="fileType">FileType of the input mesh filename</param>
        private void RegisterMeshReferenceWithContainer(IFullContext context, DataModel.DataReference meshReference, FileType fileType)
        {
            // Registers the reference's own location and file type with this container, with no
            // search for duplicates.
            string path = (string)GetEntityPropertyQuery.InvokeAndWait(context, meshReference, VisualName.Location);
            DataModel.DataReference ft = (DataModel.DataReference)GetEntityPropertyQuery.InvokeAndWait(context, meshReference, VisualName.FileType);
            meshReference = base.RegisterAndAssociateFile(context, path, ft);
        }


        /// <summary>
        /// optimized to return only the connection key instead of upstreamobject
        /// </summary>
        /// <param name="context"></param>
        /// <returns></returns>
        internal Guid GetMeshConnectionKey(IQueryContext context)
        {
            // Returns Guid.Empty when no connection qualifies.
            Guid gkey = System.Guid.Empty;
            List<UpstreamObject> uoList = new List<UpstreamObject>();
            using (context.ContainerReadLock(this.Container.ContainerReference))
            {
                uoList = this.UpstreamConnectionObjects;
            }

            // Takes the first upstream connection that has an upstream reference not named
            // "AnsoftHeatLossProvider", so list order decides the key. The list is iterated after
            // the read lock has been released.
            foreach (UpstreamObject uo in uoList)
            {
                if (uo.UpstreamObjectReference != null && uo.UpstreamObjectReference.Name != "AnsoftHeatLossProvider")
                {
                    gkey = uo.guid;
                    break;
                }
            }

            return gkey;
        }


        /// <summary>
        /// Returns true only when the file's location begins with the working directory. Example:
        /// with working directory C:\w, the file C:\w\a.s2s gives true and D:\x\a.s2s gives false.
        /// </summary>
        public bool IsFileDeletable(IQueryContext context, DataReference fRef)
        {
            string filePath = string.Empty;
            string workdir = GetWorkingDirectory(context);
            using (context.ContainerReadLock(fRef.Container))
            {
                filePath = (string)context.Project.GetProperty(fRef, VisualName.Location);
            }
            if (filePath.StartsWith(workdir))
                return true;
            return false;


        }



        /// <summary>
        /// Returns full paths of files in the given folder only, without subfolders. Files matching
        /// loss-data*.xml come first, followed by files matching loss-data*.fld.
        /// </summary>
        public IEnumerable<string> get_loss_files_in_dir(string sourceDirectory)
        {
            string[] fileEntries = null;
            string[] files = null;
            List<string> finalList = new List<string>();
            // Both searches run before either AddRange call. If either search throws, for example
            // because the folder is missing, the message goes to the console and an empty list is
            // returned rather than a partial one.
            try
            {
                fileEntries = Directory.GetFileSystemEntries(sourceDirectory, "loss-data*.xml");
                files = Directory.GetFileSystemEntries(sourceDirectory, "loss-data*.fld");

                finalList.AddRange(fileEntries);
                finalList.AddRange(files);

            }
            catch (Exception ep) { Console.WriteLine(ep.Message); }


            return finalList;
        }


        /// <summary>
        /// Removes mesh related files
        /// </summary>
        /// <param name="context"></param>
        private void RemoveMeshRelatedFiles(IFullContext context)
        {


            //Remove the reference files for _loss and _s2s pairs

            if (this.IsConnectedToEM(context))
            {
                // Only when connected to EM, each loss-data file in the working directory is
                // deleted. An information message is published for each file deleted.
                foreach (string s in get_loss_files_in_dir(this.GetWorkingDirectory(context)))
                {
                    if (File.Exists(s))
                    {
                        File.Delete(s);
                        CommonUtilities.PublishStandardMessage(MessageType.Information, typeof(Addin).ToString(), this.Name,
                                                "Current loss data can not be used because of mesh incompatibility. Regenerate loss data to proceed",
                                                "loss data can not be used because of mesh incompatibility. Regenerate loss data to proceed", null, null);
                    }
                }

                // The flag is cleared whenever the setup is connected to EM, whether or not any
                // loss files existed.
                this._appHasUpdatedEMLossData = false;
            }



            {
                Dictionary<FileType, List<DataReference>> ot = new Dictionary<FileType, List<DataReference>>();
                using (context.ContainerReadLock(this.Container.ContainerReference))
                {
                    ot = this.UserData.OtherInputFiles;
                }
                {
                    string s;

                    // Only entries stored under the S2s key are considered. Other input file types
                    // are left alone.
                    if (ot.ContainsKey(FileType.S2s))
                    {
                        s = string.Empty;

                        foreach (DataReference d in ot[FileType.S2s])
                        {

                            // Null or dead references are skipped. A live reference has its file
                            // deleted only if the file exists and lies inside the working
                            // directory, so S2S files outside the working directory are kept on
                            // disk.
                            if (d != null && d.IsAlive == true)
                            {
                                using (context.ContainerReadLock(d.Container))
                                {
                                    s = (string)context.Project.GetProperty(d, VisualName.Location);
                                }

                                if (File.Exists(s) && this.IsFileDeletable(context, d))
                                {
                                    File.Delete(s);
                                }
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Deletes the same loss-data files as RemoveMeshRelatedFiles but publishes no messages and
        /// leaves S2S files alone.
        /// </summary>
        private void RemovAnsoftRelatedFiles(IFullContext context)
        {

            //Remove the reference files

            if (this.IsConnectedToEM(context))
            {
                foreach (string s in get_loss_files_in_dir(this.GetWorkingDirectory(context)))
                {
                    if (File.Exists(s))
                    {
                        File.Delete(s);
                    }
                }
                this._appHasUpdatedEMLossData = false;
            }
        }



        /// <summary>
        /// Create S2S file if required.
        /// </summary>
        /// <param name="context"></param>
        private void CreateS2sFileIfNeeded(IFullContext context)
        {
            // For each live S2S reference, the communicator is asked to create S2S data at the
            // recorded location, but only when no file exists there. Existing files are not
            // regenerated here.
            Dictionary<FileType, List<DataReference>> ot = new Dictionary<FileType, List<DataReference>>();
            string s = string.Empty;

            using (context.ContainerReadLock(this.Container.ContainerReference))
            {
                ot = this.UserData.OtherInputFiles;
            }
            //When we dont have an s2s file or the s2s is outdated we are regenerating it.
            if ((ot.ContainsKey(FileType.S2s)))
            {
                foreach (DataReference d in ot[FileType.S2s])
                {
                    if (d != null && d.IsAlive == true)
                    {
                        using (context.ContainerReadLock(d.Container))
                        {
                            s = (string)context.Project.GetProperty(d, VisualName.Location);
                        }

                        if (!File.Exists(s))
                        {
                            this.GetCommunicator(context).CreateS2sData(s);

                        }
                    }
                }
            }
        }

        /// <summary>
        /// Backing field for SetupGeneratedCaseFile. CleanSetup sets it to null after unregistering
        /// the file.
        /// </summary>
        private DataReference _setupGeneratedCaseFile;

        /// <summary>
        /// True to generate output case file after setup
        /// </summary>
        [Spec(Usage = SpecUsage.Internal, Label = "Generate Output Case File", Group = "Others")]
        public bool GenerateSetupOutput;


        StreamWriter _settingWriter;



        public void SetForceUpdateNeededForImportedMesh(bool update)
        {
            _forceUpdateForImportedMesh = true;
        }
    }
}
