/*
 * Handles what a connected solver session sends to a setup data object: batches of files to
 * register by type, single file read or write events, and named observer events that update
 * properties, files, messages or completeness. RegisterFilesByType resolves names against the
 * working directory or the mesh location, registers each file and stores the results per type in
 * UserData.OtherInputFiles. HandleFileOperation sends Case and Data events to the solution object
 * and registers or applies other types itself. HandleEvent dispatches on the "EventName" entry and
 * signals outputs generated when a status event turns IsSetupComplete from false to true. The
 * remaining methods wrap communicator calls, find this system's TGrid object and unregister files
 * by path.
 */
namespace Melmedex.Fluent.Data
{
    using Melmedex.Core.DataModel;
    using Melmedex.Core.DataModel.DataObjects;
    using Melmedex.Core.DataModel.ProjectSystem;
    using Melmedex.Core.DataSpecs;
    using Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer;
    using Melmedex.Core.Commands;
    using Melmedex.Core.Commands.Standard;
    using Melmedex.Core.Events;
    using Melmedex.Core.FileManagement.Queries;
    using Melmedex.Core.Messaging;
    using Melmedex.Fluent.Common;
    using Melmedex.Fluent.Commands;
    using Melmedex.Fluent.Cortex;
    using Melmedex.Fluent.External;
    using Melmedex.Fluent.Query;
    using Melmedex.ParameterManager.Queries;
    using Melmedex.ProjectSchematic;
    using Melmedex.ProjectSchematic.Commands;
    using Melmedex.ProjectSchematic.Queries;
    using Melmedex.UI;
    using Melmedex.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Diagnostics;
    using System.Globalization;
    using System.IO;
    
    /// <summary>
    /// The SetupData class.
    /// </summary>
    public partial class SetupData : SourceDataObject, IFluentApp, ICortexDrivenApp
    {
        /// <summary>
        /// Handles file registration.
        /// </summary>
        /// <param name="fileType">The fileType.</param>
        /// <param name="fileList">The fileList.</param>
        /// <param name="context">The context.</param>
        public void RegisterFilesByType(string fileType, List<string> fileList, IFullContext context)
        {
            // Parsing is case-insensitive and runs before any branch. Every fileType argument,
            // including "registeredTypes", must therefore match a FileType member name, or
            // Enum.Parse throws ArgumentException before anything is registered.
            FileType fluentFileType = (FileType)Enum.Parse(typeof(FileType), fileType, true);
            // The following is to prevent InputFile(TUIScript file from launcher) and UDF Source Files(for local nt) from being registered as attributes to the container
            if (GetCommunicator(context).ConnectionMode == CommunicatorMode.CORTEX_PIPE)
            {
                if (fluentFileType == FileType.UdfSource || fluentFileType == FileType.Udf)
                {
                    return;
                }
            }

            // fullPath is reset to null for each entry of fileList in the loop below; it never
            // carries a value from one file to the next.
            string fullPath;
            //SetProperty checks for valid tree
            Dictionary<FileType, List<DataReference>> userDataCopy = new Dictionary<FileType, List<DataReference>>();
            // The read lock covers only fetching the map. The map is then read and changed outside
            // any lock, and stored back under a write lock at the end of either branch.
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                userDataCopy = UserData.OtherInputFiles;
            }

            // When true, this triggers PreReadSettingInfo once at the end. It is set only in the
            // "registeredTypes" branch, and there on every pass over the stored keys, so it
            // becomes true whenever the map had at least one type.
            bool cleanSetup = false;
            // Starts true and flips to false after the first pass that unregisters the previously
            // stored files of this type. Old registrations are therefore dropped once per call,
            // not once per incoming file.
            bool hasFilesBeenRemoved = true;

            // When the mesh was updated from the Fluent for the first time, Fluent registers the mesh file and execution script automatically. 
            // Specifically steps are eg: User generates mesh outside WB and import into Setup block; Launch CFD-Post from Setup block; 
            // mesh is being modified within Fluen cell and then update Setup IC; Fluent automatically registers it with wrong UI message.
            // more info GesA #460521
            // Workaround: Do not register file from Fluent in DesignpointX.
            if (fileType == "registeredTypes")
            {
                List<FileType> typesOnClient = new List<FileType>();
                List<FileType> toRemove = new List<FileType>();
                // In a "registeredTypes" call, fileList holds FileType names rather than paths:
                // the types the client still reports. Each must parse, or Enum.Parse throws.
                foreach (string type in fileList)
                {
                    typesOnClient.Add((FileType)Enum.Parse(typeof(FileType), type, true));
                }

                // Each stored type missing from the client's list loses all its files. For
                // example, stored {Udf, Wave} with a client list of ["Wave"] unregisters every Udf
                // file and drops the Udf key.
                foreach (FileType type in userDataCopy.Keys)
                {
                    if (!typesOnClient.Contains(type))
                    {
                        toRemove.Add(type);
                        foreach (var file in userDataCopy[type])
                        {
                            UnRegisterFile(context, file, false, false);
                        }
                    }

                    cleanSetup = true;
                }

                // Keys are dropped only after the enumeration ends, because removing them from the
                // dictionary while iterating its Keys would throw InvalidOperationException.
                foreach (FileType t in toRemove)
                {
                    userDataCopy.Remove(t);
                }

                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    UserData.OtherInputFiles = userDataCopy;
                }
            }
            else if (fluentFileType != FileType.UdfSource || context.Project.FileManager.DesignPointWorkDirectoryName == context.Project.FileManager.BaseDesignPointDirectoryName)
            {
                List<DataReference> newFiles = new List<DataReference>(); //Holds registered files
                foreach (string file in fileList)
                {
                    // Null entries are skipped without any message and add nothing to newFiles.
                    if (file == null)
                    {
                        continue;
                    }

                    fullPath = null;
                    if (Path.IsPathRooted(file))
                    {
                        fullPath = Path.GetFullPath(file); // Absolute path
                        // RSM job doesn't support absolute path
                        if (fluentFileType == FileType.SurfaceMonitors || fluentFileType == FileType.VolumeMonitors || fluentFileType == FileType.ReportDefFiles)
                        {
                            // A rooted monitor or report-definition path outside the working
                            // directory is moved to a file of the same name inside it. For
                            // example, "/tmp/rep.out" becomes the working directory plus
                            // "rep.out". The test is a plain string comparison of the directory
                            // part.
                            string fileDir = GetWorkingDirectory(context);
                            if (Path.GetDirectoryName(file) != fileDir)
                            {
                                fullPath = Path.Combine(fileDir, Path.GetFileName(file));
                            }
                        }
                    }
                    else
                    {
                        DataReference fileRef = null;
                        using (context.ContainerReadLock(Container.ContainerReference))
                        {
                            // Relative names need a fallback folder. That folder comes from the
                            // "Location" of the entity held in the MeshReference property, which
                            // is read under the container lock.
                            fileRef = (DataReference)GetProperty("MeshReference");
                        }

                        string Location = (string)GetEntityPropertyQuery.InvokeAndWait(context, fileRef, "Location");

                        if (fluentFileType == FileType.SurfaceMonitors || fluentFileType == FileType.VolumeMonitors || fluentFileType == FileType.ReportDefFiles)
                        {
                            fullPath = Path.Combine(GetWorkingDirectory(context), file);
                        }
                        else
                        {
                            // Other types are looked up first in the working directory, then in
                            // the mesh location's directory if no file exists there. File.Exists
                            // is false for folders, so a folder name always moves to the mesh
                            // directory before the check below.
                            fullPath = Path.Combine(GetWorkingDirectory(context), file);
                            if (!File.Exists(fullPath))
                            {
                                fullPath = Path.Combine(Path.GetDirectoryName(Location), file);
                            }
                            
                            // If DPn run and the opened case's "Setup Generated Files" has wave cfd time history dir, copy the wavedata file to DPn dir.
                            string srcFilePath = Path.Combine(GetWorkingDirectory(context), file);
                            // If the chosen path is not an existing folder but the same name is a
                            // folder in the working directory, the working-directory folder is
                            // used. This lets folder entries such as wave history directories
                            // resolve locally.
                            if (!Directory.Exists(fullPath) && Directory.Exists(srcFilePath))
                            {
                                fullPath = srcFilePath;
                            }
                        }
                    }

                    FileInfo setupFile = Utilities.GetFileInfo(fullPath);

                    DataReference fileDataRef = null;
                    // A Udflib entry names a folder. Only .dll and .so files found recursively
                    // under it are registered, each as its own Udflib file. If fullPath is not a
                    // directory, this entry registers nothing and newFiles does not grow.
                    if (fluentFileType == FileType.Udflib)
                    {
                        List<string> ufdFiles = new List<string>();

                        // Only register the dlls in the user_define_library folder for now
                        if (Directory.Exists(fullPath))
                        {
                            // Also register the sources in the user_define_library folder
                            ufdFiles.AddRange(Directory.GetFiles(fullPath, "*.dll", SearchOption.AllDirectories));
                            ufdFiles.AddRange(Directory.GetFiles(fullPath, "*.so", SearchOption.AllDirectories));
                            string srcFolderPath = Path.Combine(fullPath, "src");
                            if (Directory.Exists(srcFolderPath))
                            {
                                ufdFiles.AddRange(Directory.GetFiles(srcFolderPath, "*", SearchOption.AllDirectories));
                            }
                        }

                        foreach (string ufdFile in ufdFiles)
                        {
                            setupFile = Utilities.GetFileInfo(ufdFile);
                            // The extension test is ordinal and case-sensitive, so a name ending
                            // in ".DLL" is not registered. Entries gathered from the src subfolder
                            // are registered only if they pass this same test.
                            if (ufdFile.EndsWith(".dll", StringComparison.Ordinal) || ufdFile.EndsWith(".so", StringComparison.Ordinal))
                            {
                                // Looks up the Udflib member by name to get the file type
                                // reference for each library file.
                                FileType fileType1 = (FileType)Enum.Parse(typeof(FileType), "Udflib", true);
                                fileDataRef = RegisterAndAssociateFile(context, setupFile.FullName, FileTypeManager.Instance.GetFileTypeReference(fileType1, context));
                                newFiles.Add(fileDataRef); //Add udf Library
                            }
                        }
                    }
                    else
                    {
                        fileDataRef = RegisterAndAssociateFile(context, setupFile.FullName, FileTypeManager.Instance.GetFileTypeReference(fluentFileType, context));
                        newFiles.Add(fileDataRef);
                    }

                    // A Wave file is copied after it is registered, from its resolved location
                    // into the working directory under the same file name. The Replace policy
                    // overwrites any existing copy there.
                    if (fluentFileType == FileType.Wave)
                    {
                        // copy wavedata.cas.h5 to working folder. GesA #736941
                        string destFileFullPath = Path.Combine(GetWorkingDirectory(context), Path.GetFileName(fullPath));
                        FileSystem.CopyFile(fullPath, destFileFullPath, DuplicateFileResolvePolicy.Replace);
                    }

                    // Earlier registrations of this type are unregistered only after the first new
                    // file has been registered. Only entries that are non-null and still alive are
                    // unregistered; dead or null references are skipped.
                    if (userDataCopy.ContainsKey(fluentFileType))
                    {
                        if (hasFilesBeenRemoved)
                        {
                            foreach (var v in userDataCopy[fluentFileType])
                            {
                                if (v != null && v.IsAlive)
                                {
                                    this.UnregisterAndDisassociateFile(context, v, false, true);
                                }
                            }

                            hasFilesBeenRemoved = false;
                        }
                    }
                }

                //Associate all the objects under one container, otherwise it will complain clean container per udf file
                foreach (var v in newFiles)
                {
                    AssociateFileRefWithcontainer(context, v, Container.ContainerReference);
                }

                // The stored list for this type is replaced by the new registrations. An empty or
                // all-null fileList stores an empty list, and since the removal step never ran,
                // earlier registrations stay registered.
                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    UserData.OtherInputFiles[fluentFileType] = newFiles;
                }
            }

            if (cleanSetup)
            {
                // PreReadSettingInfo runs after the write lock has been released, and only after a
                // "registeredTypes" call found stored types.
                PreReadSettingInfo(context);
            }
        }

        /// <summary>
        /// File Event handler from Fluent.
        /// </summary>
        /// <param name="fileEventInfo">The fileEventInfo.</param>
        /// <param name="context">The context.</param>
        public void HandleFileOperation(Dictionary<string, string> fileEventInfo, IFullContext context)
        {
            // Every key read below is required. A missing key throws KeyNotFoundException and a
            // badly formatted number or boolean throws FormatException; both are wrapped in
            // CortexCommException, so these defaults never reach the handlers.
            string name = string.Empty;
            string fileType = string.Empty;
            string operation = string.Empty;
            int iteration = -1;
            float flowTime = -1f;
            float crankAngle = 0f;
            int timeStep = -1;

            FileType fluentFileType;
            try
            {
                name = fileEventInfo["name"];
                fileType = fileEventInfo["type"];
                operation = fileEventInfo["operation"];
                // Numbers are parsed with the invariant culture, so "0.5" is read the same way
                // whatever the machine locale.
                iteration = int.Parse(fileEventInfo["iteration"], CultureInfo.InvariantCulture);
                flowTime = float.Parse(fileEventInfo["flow-time"], CultureInfo.InvariantCulture);

                bool unsteady = bool.Parse(fileEventInfo["unsteady"]);

                crankAngle = float.Parse(fileEventInfo["crank-angle"], CultureInfo.InvariantCulture);
                timeStep = int.Parse(fileEventInfo["time-step"], CultureInfo.InvariantCulture);

                // For a steady run that is not coupled through System Coupling, the time step is
                // forced to -1. For example, a steady event with "time-step" 12 reaches the
                // solution with -1.
                if (!unsteady && !IsConnectedToSC())
                {
                    timeStep = -1;
                }

                try
                {
                    // An unknown "type" string does not fail the event; the file type is then
                    // derived from the file name by FileTypeManager.
                    fluentFileType = (FileType)Enum.Parse(typeof(FileType), fileType, true);
                }
                catch
                {
                    fluentFileType = FileTypeManager.Instance.GetFileType(context, name);
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("Malformed file event information. Ignoring it.");
                throw new CortexCommException("Malformed file event information. Could not register file in WB", e);
            }

            string fullPath = null;
            if (Path.IsPathRooted(name))
            {
                fullPath = Path.GetFullPath(name); // Absolute path
            }
            else
            {
                fullPath = Path.Combine(GetWorkingDirectory(context), name);
            }

            // Relative names are resolved against this setup's working directory only, unlike
            // RegisterFilesByType, which also falls back to the mesh location.
            FileInfo setupFile = Utilities.GetFileInfo(fullPath);

            // When no FileInfo can be built, an error is published under this component's name and
            // the event is dropped without throwing.
            if (setupFile == null)
            {
                CommonUtilities.PublishStandardError(
                    Name,                                          // component DisplayName
                    "Unable to get fileInfo for file", // error
                    "Unable to get fileInfo for a file registered from FLUENT");
                return;
            }

            // The solution object is fetched for every event that gets this far but is used only
            // by the Case and Data branch.
            SolutionData solutionData = Utilities.GetFluentSolutionObject(GetSolutionReference(context).Container, context);

            // Make sure that this setup is responsible for this file event
            if (operation.StartsWith("write", StringComparison.Ordinal))
            {
                string wd = GetWorkingDirectory(context);
                // Write events are accepted only for files whose directory starts with this
                // setup's working directory (ordinal, case-sensitive prefix); read and import
                // events are not filtered.
                if (!setupFile.DirectoryName.StartsWith(GetWorkingDirectory(context), StringComparison.Ordinal))
                {
                    return;
                }
            }

            if (fluentFileType == FileType.Case || fluentFileType == FileType.Data)
            {
                // Case and Data files are handled entirely by the solution object, along with the
                // iteration, flow time, time step and crank angle parsed above.
                solutionData.HandleFileOperation(context, setupFile.FullName, fluentFileType, operation, iteration, flowTime, timeStep, crankAngle);
            }
            else if (fluentFileType == FileType.Mesh)
            {
                // This is the case where this application is launching fluent with -i journal.scm. The journal reads
                // the case file and then writes the mesh file. Both of these events should go to the setup.
                if ((operation.StartsWith("read", StringComparison.Ordinal) || operation.StartsWith("import", StringComparison.Ordinal)) && !_readingCase)
                {
                    // While the import runs, _readingCase stays true, so any mesh read or import
                    // event arriving during that time is not imported a second time. Mesh write
                    // events are never imported here.
                    _readingCase = true;
                    ImportMeshCommand.InvokeAndWait(context, Container.ContainerReference, setupFile.FullName, FileType.Mesh);
                    _readingCase = false;
                }
            }
            else if (fluentFileType == FileType.Bc)
            {
                // Boundary condition files matter only when written. The written file is handed to
                // SetModelInfoInvoker for this container, and other operations on it are ignored.
                if (operation.StartsWith("write", StringComparison.Ordinal))
                {
                    SetModelInfoInvoker.InvokeAndWait(context, Container.ContainerReference, setupFile.FullName);
                }
            }
            else if (fluentFileType == FileType.BoundaryProfile)
            {
                if (operation.StartsWith("write", StringComparison.Ordinal))
                {
                    // Old Fluent sends a confusing file event for boundary profiles; this is the behavior
                    // that GUI had to have; now WB will just record the latest boundary profile file
                    SetBoundaryProfileFile(context, setupFile.FullName);
                }
            }
            else
            {
                // Any other type is registered in this container with the type's reference.
                // UnsavedChanges is cleared afterwards, so registering such a file does not leave
                // the object marked as changed.
                CustomRegisterFileCommand.InvokeAndWait(context, Container.ContainerReference, setupFile.FullName, FileTypeManager.Instance.GetFileTypeReference(fluentFileType, context));
                this.UnsavedChanges = false;
            }
        }

        /// <summary>
        /// Checks if setup is complete.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <returns>Initialization Valid && Iterations Specified && Model Info Compatible.</returns>
        public bool IsSetupComplete(IReadLockContainer context)
        {
            // All four stored flags are read under one read lock, so they come from the same state
            // of the container.
            bool initializationvalid = false;
            bool iterations = false;
            bool usingSolutionStrategy = false;
            bool EmLossesOk = true;
            bool modelInfoCompatible = false;

            using (context.ContainerReadLock(Container.ContainerReference))
            {
                initializationvalid = (bool)GetProperty("InitializationValid");
                iterations = (bool)GetProperty("IterationsSpecified");
                usingSolutionStrategy = (bool)GetProperty("UsingSolutionStrategy");
                modelInfoCompatible = (bool)GetProperty("ModelInfoCompatible");
                // EM loss data gates completeness only when Prireza XML is present. Otherwise
                // EmLossesOk stays true.
                if (!string.IsNullOrEmpty(PrirezaXmlString))
                {
                    EmLossesOk = _appHasUpdatedEMLossData;
                }
            }

            // When coupled, every setup-side transfer provider in this container must already hold
            // a transfer data object. One provider without it makes the setup incomplete
            // regardless of the stored flags.
            if (this.IsConnectedToSC())
            {
                foreach (var transferProvider in this.Container.GetDataObjectsByType<SystemCouplingDataTransferProvider.SystemCouplingSetupDataTransferProvider>())
                {
                    if (transferProvider.TransferDataObject == null)
                    {
                        return false;
                    }
                }
            }

            if (!EmLossesOk)
            {
                return false;
            }

            // Without iterations specified the result is always false. Otherwise either valid
            // initialization with compatible model info, or a solution strategy, gives true. For
            // example, iterations and strategy true with initialization false returns true, while
            // iterations and initialization true with incompatible model info and no strategy
            // returns false.
            if (iterations)
            {
                if (initializationvalid && modelInfoCompatible != false)
                {
                    return true;
                }
                else 
                {
                    if (usingSolutionStrategy)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Gets the error message.
        /// </summary>
        /// <returns>the error message.</returns>
        public string GetErrorMessage()
        {
            // Returns whatever was last stored through SetErrorMessage, which the "ErrorMessage"
            // branch of HandleEvent calls before throwing.
            return _errorMessage;
        }

        /// <summary>
        /// Sets the error message.
        /// </summary>
        /// <param name="value">The errorMessage.</param>
        public void SetErrorMessage(string value)
        {
            _errorMessage = value;
        }

        /// <summary>
        /// Handles an observer event.
        /// </summary>
        /// <param name="eventInfo">The event information.</param>
        /// <param name="context">The context.</param>
        public void HandleEvent(Dictionary<string, string> eventInfo, IFullContext context)
        {
            // An event without an "EventName" entry is dropped before IsEventFromApplication is
            // touched.
            if (!eventInfo.ContainsKey("EventName"))
            {
                return;
            }

            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                // IsEventFromApplication stays true until the final block of this method. The
                // "ErrorMessage" branch clears it itself, because its throw skips that final
                // reset.
                IsEventFromApplication = true;
            }

            string eventName = eventInfo["EventName"];
            // canChangeCompleteness marks an event that can change completeness; completeBefore
            // holds the state before the event is applied.
            bool canChangeCompleteness = false;
            bool completeBefore = false;

            // Only these four events can move the setup into the complete state. For them,
            // completeness is measured before the change so that the end of the method can detect
            // a false-to-true transition.
            if (eventName == "InitializationValid" || eventName == "IterationsSpecified" || eventName == "UsingSolutionStrategy" || eventName == "SetupStatus")
            {
                canChangeCompleteness = true;
                completeBefore = IsSetupComplete(context);
            }

            if (eventName == "ParameterEvent")
            {
                HandleParameterEvent(eventInfo, context);
            }
            else if (eventName == "SaveProject")
            {
                // "SaveProject" asks the UI layer to run its standard save-project operation;
                // nothing else in this object changes.
                UIManager.Instance.InvokeOperation(typeof(Melmedex.UI.Standard.SaveProjectOperation));
            }
            else if (eventName == "ACLEReleaseRequest")
            {
                // The request is published with this container's unique system directory name, and
                // PublishAndWait waits until the event has been handled.
                string nuid = GetUniqueSystemDirectoryNameForContainerQuery.InvokeAndWait(context, Container.ContainerReference);
                context.EventManager.PublishAndWait(new RequestAcleReleaseEvent(nuid));
            }
            else if (eventName == "InitializationValid")
            {
                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    // The event only ever sets the property to true; no branch here clears it.
                    // Providers are repopulated afterwards, outside the lock.
                    context.Project.SetProperty(GetDataReference(), "InitializationValid", true);
                }

                this.PopulateProviders(context);
            }
            else if (eventName == "UsingSolutionStrategy")
            {
                bool useSolutionStrategy;
                // Without an "Enabled" entry this event changes nothing. "true" stores the flag
                // and sets the run settings initialization to SolutionStrategy; "false" stores
                // false and selects Hybrid. bool.Parse throws on any other text.
                if (eventInfo.ContainsKey("Enabled"))
                {
                    useSolutionStrategy = bool.Parse(eventInfo["Enabled"]);
                    // The run settings object is fetched before the write lock is taken, and its
                    // property is changed afterwards through a command rather than under this
                    // container's lock.
                    RunSettings runSettingsData = Utilities.GetRunSettings(GetSolutionReference(context).Container, context);
                    using (context.ContainerWriteLock(Container.ContainerReference))
                    {
                        context.Project.SetProperty(GetDataReference(), "UsingSolutionStrategy", useSolutionStrategy);
                    }

                    Dictionary<string, object> properties = new Dictionary<string, object>();
                    properties["Initialization"] = 
                        useSolutionStrategy ?
                        RunSettings.InitializationMethods.SolutionStrategy :
                        RunSettings.InitializationMethods.Hybrid;

                    SetEntityPropertiesCommand.InvokeAndWait(context, runSettingsData.GetDataReference(), properties);
                }
            }
            else if (eventName == "IterationsSpecified")
            {
                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    context.Project.SetProperty(GetDataReference(), "IterationsSpecified", true);
                }

                this.PopulateProviders(context);
            }
            else if (eventName == "GridCheck")
            {
                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    try
                    {
                        // Grid information is applied under the write lock. Any exception it
                        // throws is swallowed, so a bad GridCheck event leaves the handler running
                        // normally.
                        SetupInfo.HandleGridInfoData(context, eventInfo);
                    }
                    catch
                    {
                        // ignored
                    }
                }
            }
            else if (eventName == "SetupStatus")
            {
                HandleSetupStatusEvents(context, eventInfo);
            }
            else if (eventName == "ExitFluent")
            {
                ShutDownSession(context);

                // After the session is shut down, the solution container is marked modified only
                // when its state is Dirty or OutputsAreOutOfDate and the solution list's
                // CurrentPoint is at most 0. For example, CurrentPoint 0 signals, while 2 does
                // not.
                var obj = GetSolutionObject(context);
                if (obj != null)
                {
                    var settingState = GetContainerState.InvokeAndWait(obj.Container.ContainerReference);
                    if (settingState == State.Dirty || settingState == State.OutputsAreOutOfDate)
                    {
                        var solutionList = obj.GetSolutionList(context);
                        if (solutionList.CurrentPoint <= 0)
                        {
                            using (context.ContainerReadLock(obj.Container.ContainerReference))
                            {
                                obj.Container.SignalModified();
                            }
                        }
                    }
                }
            }
            else if (eventName == "SaveCortexState")
            {
                string cortexState = string.Empty;

                // A missing or empty "cx-state" leaves the stored CortexVarState unchanged.
                if (eventInfo.ContainsKey("cx-state"))
                {
                    cortexState = eventInfo["cx-state"];
                }

                if (!string.IsNullOrEmpty(cortexState))
                {
                    using (context.ContainerWriteLock(Container.ContainerReference))
                    {
                        context.Project.SetProperty(GetDataReference(), "CortexVarState", cortexState);
                    }
                }
            }
            else if (eventName == "SaveMeshOperations")
            {
                string meshOperations = string.Empty;
                // A missing "setup-modified" counts as modified. A missing "mesh-operations"
                // stores an empty string, overwriting the previous value.
                bool modified = true;

                if (eventInfo.ContainsKey("mesh-operations"))
                {
                    meshOperations = eventInfo["mesh-operations"];
                }

                if (eventInfo.ContainsKey("setup-modified"))
                {
                    modified = bool.Parse(eventInfo["setup-modified"]);
                }

                // Completeness is measured before the property is written. When the setup is both
                // modified and complete, the container is signalled modified first and then
                // outputs generated.
                bool outputsUpToDate = this.IsSetupComplete(context);

                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    context.Project.SetProperty(GetDataReference(), "MeshOperations", meshOperations);
                    if (modified)
                    {
                        Container.SignalModified();
                        if (outputsUpToDate)
                        {
                            Container.SignalOutputsGenerated();
                        }
                    }
                }
            }
            else if (eventName == "ModelCompatibilityUpdate")
            {
                HandleModelCompatibilityUpdateEvent(eventInfo, context);
            }
            else if (eventName == "FsiCouplingInfo")
            {
                HandleFsiCouplingEvent(eventInfo, context);
            }
            else if (eventName == "QueryResult")
            {
                // A missing "result" entry clears the stored QueryResult instead of keeping the
                // old one.
                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    if (eventInfo.ContainsKey("result"))
                    {
                        QueryResult = eventInfo["result"];
                    }
                    else
                    {
                        QueryResult = string.Empty;
                    }
                }
            }
            else if (eventName == "SGEJobID")
            {
                // This branch reads the _communicator field directly rather than through
                // GetCommunicator, and it needs a "Job_Id" entry; without it KeyNotFoundException
                // is thrown.
                this._communicator.SetSchedulerJobId(eventInfo["Job_Id"]);
            }
            else if (eventName == "WarningMessage")
            {
                string message = eventInfo["Message"];
                // The warning text gets the design point work directory name appended after " : ",
                // so the message shows which design point produced it.
                CommonUtilities.PublishStandardMessage(MessageType.Warning, "Warning", Name, message + " : " + context.Project.FileManager.DesignPointWorkDirectoryName, string.Empty, string.Empty, string.Empty, MessageType.Warning);
            }
            else if (eventName == "ErrorMessage")
            {
                // The error is published under the Addin type name and stored for GetErrorMessage.
                // The flag is then cleared, and the exception thrown at the end skips both the
                // completeness check and the final reset.
                CommonUtilities.PublishStandardError(typeof(Addin).ToString(), eventInfo["Message"], eventInfo["Message"]);
                this.SetErrorMessage(eventInfo["Message"]);
                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    IsEventFromApplication = false;
                }

                throw new UserReadableFailureException(eventInfo["Message"]);
            }
            else if (eventName == "PrirezaSelectedData")
            {
                // The whole event dictionary is kept as the selected data. Setting
                // _appHasUpdatedEMLossData lets IsSetupComplete pass its EM loss check whenever
                // Prireza XML is present, and outputs are signalled generated immediately.
                _prirezaSelectedData = eventInfo;
                _appHasUpdatedEMLossData = true;
                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    Container.SignalOutputsGenerated();
                }
            }
            else if (eventName == "TGridContainerInfo")
            {
                // The event is forwarded to this system's TGrid object; when the system has none,
                // it is dropped.
                TGridData tgridData = this.GetTGridDataObject(context);
                if (tgridData != null)
                {
                    tgridData.HandleEvent(eventInfo, context);
                }
            }
            else if (eventName == "SetupGeneratedCaseFile")
            {
                string fileName = eventInfo["FileName"];
                string filePath = Path.Combine(GetWorkingDirectory(context), fileName);
                // Only one setup-generated case file stays registered. Any earlier one is
                // unregistered before the new name, resolved in the working directory, is
                // registered with the Case file type.
                if (_setupGeneratedCaseFile != null)
                {
                    this.UnregisterAndDisassociateFile(context, _setupGeneratedCaseFile, false, true);
                }

                _setupGeneratedCaseFile = this.RegisterAndAssociateFile(context, filePath, (FileTypeManager.Instance.GetFileTypeReference(FileType.Case, context)));
            }
            else if (eventName == "FluentEditorMode")
            {
                string mode = eventInfo["Mode"];
                switch (mode)
                {
                    case "mesh2setup":
                        {
                            // The model info reload happens only when a model info file name is
                            // registered; its location is refreshed through
                            // Utilities.UpdateAndGetLocation first.
                            string fileRef = getModelInfoFileName(context);
                            if (fileRef != null)
                            {
                                fileRef = Utilities.UpdateAndGetLocation(context, fileRef, false, GetSolutionObject(context));
                                string boundaryProfileFileRef = getBoundaryProfileFileName(context);
                                if (boundaryProfileFileRef != null)
                                {
                                    boundaryProfileFileRef = Utilities.UpdateAndGetLocation(context, boundaryProfileFileRef, false, GetSolutionObject(context));
                                }

                                if (boundaryProfileFileRef == null)
                                {
                                    // When no boundary profile file is registered, the literal
                                    // "#f" is sent to ReadModelInfo in place of a path.
                                    boundaryProfileFileRef = "#f";
                                }

                                TGridData tgridData = null;
                                tgridData = this.GetTGridDataObject(context);
                                if (tgridData != null)
                                {
                                    // When this system has a TGrid mesh, the setup's base name is
                                    // set from the mesh file name and the setup is cleaned before
                                    // model info is read.
                                    DataReference meshRef = null;
                                    using (context.ContainerReadLock(tgridData.Container.ContainerReference))
                                    {
                                        meshRef = tgridData.TGridMesh;
                                    }

                                    if (meshRef != null)
                                    {
                                        string currentMeshLocation = (string)GetEntityPropertyQuery.InvokeAndWait(context, meshRef, "Location");
                                        string meshFileName = Path.GetFileName(currentMeshLocation);
                                        this.SetBaseName(context, meshFileName);
                                        this.CleanSetup(context);
                                        // Should not need to call Refresh here as it's done after every command.
                                    }
                                }

                                GetCommunicator(context).ReadModelInfo(fileRef, boundaryProfileFileRef);
                                SolutionData solObj = GetSolutionObject(context);
                                if (solObj != null)
                                {
                                    using (context.ContainerReadLock(solObj.Container.ContainerReference))
                                    {
                                        // An UpdateNumber of 0 is sent as run number 1; any other
                                        // value is sent as is. For example, 0 gives 1 and 3 gives
                                        // 3.
                                        GetCommunicator(context).UpdateRunNumber(solObj.UpdateNumber == 0 ? 1 : solObj.UpdateNumber);
                                    }
                                }
                            }

                            // The cell type is switched only when an editor is open. Mesh
                            // operations are applied in every mesh2setup case, even when no model
                            // info file is registered.
                            if (IsEditorOpen(context))
                            {
                                GetCommunicator(context).SetCellType(CellType.Setup);
                            }

                            this.ApplyMeshOperations(context);
                        }

                        break;

                    // These modes are accepted but cause no action. An unlisted mode also falls
                    // through the switch with no effect.
                    case "setup2solution":
                        break;

                    case "solution2mesh":
                        {
                            TGridData tgridData = this.GetTGridDataObject(context);
                            if (tgridData == null)
                            {
                                break;
                            }

                            // On a switch from solution to mesh, the TGrid object's mesh update
                            // journal flag is set to false, if this system has a TGrid object.
                            tgridData.SetMeshUpdateJournalFile(context, false);
                        }

                        break;

                    case "solution2setup":
                        break;

                    case "mesh":
                        break;

                    case "setup":
                        break;

                    case "solution":
                        break;
                }
            }
            else if (eventName == "ReloadSetting")
            {
                // When no model info file is registered, fileRef is set to the source path, so no
                // copy is made.
                string fileRef = getModelInfoFileName(context);
                string filePath = eventInfo["file-name"];
                if (fileRef == null)
                {
                    fileRef = filePath;
                }

                // When a model info file is registered at a different path, the reloaded file is
                // copied over it, replacing it. When both paths match, no copy is made.
                if (fileRef != filePath)
                {
                    File.Copy(filePath, fileRef, true);
                }
            }
            else if (eventName == "UnregisterFile")
            {
                // Requires a "file-name" entry; the registered file is looked up by that path and
                // then unregistered and disassociated.
                this.UnregisterAndDisassociateFileByPath(context, eventInfo["file-name"]);
            }
            else if (GetSolutionReference(context) != null)
            {
                // Any other event name goes to the solution object when a solution reference
                // exists; otherwise the event is dropped.
                this.GetSolutionObject(context).HandleEvent(context, eventInfo);
            }

            if (canChangeCompleteness)
            {
                // Outputs are signalled generated only on a false-to-true transition. For example,
                // IterationsSpecified arriving while initialization is already valid and model
                // info compatible flips completeness and signals once, while a repeat of the same
                // event signals nothing.
                bool isNowComplete = IsSetupComplete(context);
                if (isNowComplete && !completeBefore)
                {
                    using (context.ContainerWriteLock(Container.ContainerReference))
                    {
                        Container.SignalOutputsGenerated();
                    }
                }
            }

            // Clears the marker set at the start of the method under the write lock, so later
            // changes are no longer treated as coming from the application.
            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                IsEventFromApplication = false;
            }
        }

        /// <summary>
        /// Returns the TGridData for the current Setup, or null if it doesn't exist.
        /// </summary>
        /// <param name="context">The query context.</param>
        /// <returns>The TGridDataObject for the setup.</returns>
        public TGridData GetTGridDataObject(IQueryContext context)
        {
            TGridData tgridData = null;

            // Scans every TGrid container in the project and returns the first whose system
            // reference is the same object as this container's; the comparison is by reference,
            // not Equals. Null is returned when none matches.
            DataReference thisSystemRef = Utilities.GetSystemReferenceFromContainerReference(Container.ContainerReference, context);
            foreach (DataContainerReference containerRef in context.Project.GetContainersByType("Melmedex.Fluent.Addin:TGridContainer"))
            {
                DataReference otherSystemRef = Utilities.GetSystemReferenceFromContainerReference(containerRef, context);
                if (!object.ReferenceEquals(otherSystemRef, thisSystemRef))
                {
                    continue;
                }

                tgridData = Utilities.GetFluentTGridObject(containerRef, context);
                break;
            }

            return tgridData;
        }

        #region ICortexDrivenApp Members

        /// <summary>
        /// Sets the Communicator for the DataObject.
        /// </summary>
        /// <param name="communicator">The Communicator.</param>
        public void SetCommunicator(CortexCommunicator communicator)
        {
            // The "as" cast stores null when the given communicator is not a FluentCommunicator.
            this._communicator = communicator as FluentCommunicator;
        }

        /// <summary>
        /// This is called when a session is existed.
        /// </summary>
        /// <param name="context">The context.</param>
        public void OnExitSession(IFullContext context)
        {
            // The observer is deactivated first, while the communicator is still set, and the
            // communicator is then dropped.
            DeActivateObserver(context);
            _communicator = null;
        }

        #endregion

        /// <summary>
        /// Raises an error.
        /// </summary>
        /// <param name="errMessage">Error message.</param>
        /// <param name="context">The context.</param>
        public void RaiseError(string errMessage, IFullContext context)
        {
            try
            {
                // Every failure is only written to debug output; no exception from the
                // communicator reaches the caller.
                GetCommunicator(context).RaiseError(errMessage);
            }
            catch (CortexCommandFailedException)
            {
                String message = "Unable to execute commands at the moment.";
                Debug.WriteLine(this.GetType().ToString() + " : " + message);
            }
            catch (Exception e)
            {
                Debug.WriteLine("Unable to open application. Check if any other Fluent or Windows process is running. Exception : " + e.Message);
            }
        }

        /// <summary>
        /// Unlocks the waiting application.
        /// </summary>
        /// <param name="context">The context.</param>
        public void UnlockWaitingApplication(IFullContext context)
        {
            try
            {
                // Only CortexNotAvailableException and CommandCancelledException are caught and
                // logged; any other exception propagates to the caller.
                GetCommunicator(context).UnlockWaitingApplication();
            }
            catch (CortexNotAvailableException)
            {
                String message = "Unable to complete update. Please relaunch the Setup cell and run the solution again";
                Debug.WriteLine(this.GetType().ToString() + " : " + message);
            }
            catch (CommandCancelledException)
            {
                String message = "Unable to complete update. Please relaunch the Setup cell and run the solution again";
                Debug.WriteLine(this.GetType().ToString() + " : " + message);
            }
        }

        /// <summary>
        /// Unegisters a file.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="path">The path.</param>
        public void UnregisterAndDisassociateFileByPath(IFullContext context, string path)
        {
            // The registered file is looked up by path and then unregistered with both flags
            // false, as the "registeredTypes" cleanup does.
            DataReference dr = GetRegisteredFileQuery.InvokeAndWait(context, path);

            this.UnregisterAndDisassociateFile(context, dr, false, false);
        }
    }
}
