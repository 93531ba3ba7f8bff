/*
 * Partial SetupData members drive the setup cell's lifecycle: reshaping an XML setup definition
 * into a reduced layout, running an update that may first launch the solver and then push
 * parameters and coupling data, resetting the cell by unregistering files, clearing properties and
 * deleting parameters, and checking upstream connections before they are stored. Update calls
 * executeSetupUpdate and passes init as true only when it had to launch the solver itself, so mesh
 * and model info are re-read only for a freshly started session. Most writes to cell state happen
 * inside write locks on the owning container. In batch mode (_inbatchmode), after the solver
 * exits, the Solution.trn transcript is moved into a registered progress directory.
 * UpdateUpstreamConnection runs PreventInvalidConnections first, so an invalid upstream mesh or
 * physics connection throws a user-readable error before any connection objects are stored.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Text;
using System.Xml;
using Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.FileManagement.Queries;
using Melmedex.Core.Locale;
using Melmedex.Core.Preference.Queries;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Fluent.Commands;
using Melmedex.Fluent.Common;
using Melmedex.Fluent.Cortex;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Commands;
using Melmedex.ProjectSchematic.Queries;
using Melmedex.ProjectSchematic.Update;
using Melmedex.Utilities;

namespace Melmedex.Fluent.Data
{
    /// <summary>
    /// Setup data entity.
    /// </summary>
    public partial class SetupData : SourceDataObject, IFluentApp, ICortexDrivenApp
    {
        /// <summary>
        /// Converts the XML definition from Ansoft to a Fluent compatible format.   
        /// </summary>
        /// <param name="ansoftString">Original Ansoft definition</param>
        internal static string ConvertXMLStringToFluentCompatible(string ansoftString)
        {
            // The whole string is parsed up front. Malformed XML makes LoadXml throw an
            // XmlException, which this method does not catch.
            XmlDocument theXmlDoc1 = new XmlDocument();
            theXmlDoc1.LoadXml(ansoftString);

            // FirstChild is used as the root element throughout. The code relies on it being an
            // element that carries the 'project' and 'design' attributes and the SolutionSetups,
            // VOLUMES and SURFACES children.
            XmlAttributeCollection designAttributeCollection = theXmlDoc1.FirstChild.Attributes;

            XmlNode BaseXmlNode = theXmlDoc1.FirstChild;



            XmlAttribute projAtt = designAttributeCollection["project"];
            // The first child of SolutionSetups holds both the Solution element and the FEEDBACK
            // element that is read later. If SolutionSetups is absent, the indexer returns null
            // and this line throws NullReferenceException.
            XmlNode solutionSetupsNode = theXmlDoc1.FirstChild["SolutionSetups"].FirstChild;
            XmlNode setupNode = solutionSetupsNode["Solution"];
            XmlAttribute solutionSetupAtt = setupNode.Attributes["name"];

            XmlNode timesNode = null;
            XmlNode productNode;

            string designName = designAttributeCollection["design"].Value;
            // Qualifies the solution name with the design name: design 'D1' and solution 'Setup1'
            // become 'D1:Setup1'. This attribute object is detached by RemoveAll further down and
            // re-attached to the rebuilt Solution element, so the renamed value is what appears in
            // the output.
            solutionSetupAtt.Value = designName + ":" + solutionSetupAtt.Value;
            //append PRODUCT node at the top under document
            productNode = theXmlDoc1.CreateNode(XmlNodeType.Element, "PRODUCT", "");
            XmlAttribute productAtt = theXmlDoc1.CreateAttribute("name");
            productAtt.Value = "Maxwell";
            productNode.Attributes.Append(productAtt);
            // Setting InnerText to a newline gives the element a single text child, so it
            // serializes with separate open and close tags and newline content.
            productNode.InnerText = "\n";

            XmlAttribute setupAtt = setupNode.Attributes["name"];

            XmlNode variationNode = setupNode["VARIATION"];
            // Assigning InnerText replaces every child of VARIATION. Any nested elements are
            // discarded, but the element and its attributes remain.
            variationNode.InnerText = "\n";
            XmlNode startTimeNode, endTimeNode;
            string startTime, endTime;
            XmlAttribute timesAtt;
            // TIMES is optional. When present, it is rewritten so that only its units attribute
            // and two new START_TIME and END_TIME children remain.
            if (setupNode["TIMES"] != null)
            {
                timesNode = setupNode["TIMES"];
                timesAtt = timesNode.Attributes["units"];

                // Start and end are taken by position from the first and last child, whatever
                // those children are named. A TIMES element with a single child yields the same
                // value for both.
                startTime = timesNode.FirstChild.InnerText;
                endTime = timesNode.LastChild.InnerText;

                startTimeNode = theXmlDoc1.CreateNode(XmlNodeType.Element, "START_TIME", "");
                startTimeNode.InnerText = startTime;
                endTimeNode = theXmlDoc1.CreateNode(XmlNodeType.Element, "END_TIME", "");
                endTimeNode.InnerText = endTime;

                // RemoveAll clears attributes as well as children, which is why the saved units
                // attribute is appended back straight afterwards.
                timesNode.RemoveAll();
                timesNode.Attributes.Append(timesAtt);

                timesNode.AppendChild(startTimeNode);
                timesNode.AppendChild(endTimeNode);
            }

            // These references are captured before the removals below. Nodes that RemoveAll
            // detaches stay usable and are re-appended to the root later.
            XmlNode frequenciesNode = setupNode["FREQUENCIES"];
            XmlNode feedBackForceXmlNode = solutionSetupsNode["FEEDBACK"];
            // Each direct child of FEEDBACK keeps its element and attributes but has its content
            // replaced by a newline. A missing FEEDBACK element makes this loop throw.
            foreach (XmlNode node in feedBackForceXmlNode.ChildNodes)
            {
                node.InnerText = "\n";
            }

            XmlNode designXml;
            // SelectSingleNode looks for a direct VOLUMES child of the root. Its first child is
            // stripped of all content and attributes, then given a single name attribute of
            // AllVolumes, while the VOLUMES element itself is kept.
            designXml = theXmlDoc1.FirstChild.SelectSingleNode("VOLUMES");
            designXml.FirstChild.RemoveAll();

            XmlAttribute firstChildAtt;

            firstChildAtt = theXmlDoc1.CreateAttribute("name");
            firstChildAtt.Value = "AllVolumes";
            designXml.FirstChild.Attributes.Append(firstChildAtt);
            XmlNode designXml1;
            // SURFACES is carried over without changes.
            designXml1 = theXmlDoc1.FirstChild["SURFACES"];

            setupNode.RemoveAll();
            setupNode.Attributes.RemoveAll();
            setupNode.Attributes.Prepend(solutionSetupAtt);

            // Empties the root, which drops the SolutionSetups wrapper and the design attribute,
            // then rebuilds it in a fixed order. The order is PRODUCT, Solution, VOLUMES,
            // SURFACES, then FREQUENCIES and TIMES when present, then FEEDBACK. The root ends up
            // with only the project attribute.
            BaseXmlNode.RemoveAll();
            BaseXmlNode.Attributes.Prepend(projAtt);
            BaseXmlNode.PrependChild(productNode);

            setupNode.AppendChild(variationNode);
            BaseXmlNode.AppendChild(setupNode);
            BaseXmlNode.AppendChild(designXml);
            BaseXmlNode.AppendChild(designXml1);
            if (frequenciesNode != null)
            {
                BaseXmlNode.AppendChild(frequenciesNode);
            }
            if (timesNode != null)
            {
                BaseXmlNode.AppendChild(timesNode);
            }

            BaseXmlNode.AppendChild(feedBackForceXmlNode);
            // Clears the whole document, including any other top-level nodes, and puts back only
            // the rebuilt root. InnerXml then gives the serialized text that is returned.
            theXmlDoc1.RemoveAll();
            theXmlDoc1.PrependChild(BaseXmlNode);
            string test = theXmlDoc1.InnerXml;
            return test;
        }

        /// <summary>
        ///  Updates the Setup component data.
        /// </summary>
        /// <param name="context">Context from which the update is being executed</param>
        /// <param name="updateOptions">Type of update</param>
        /// <param name="delayUpdate">Flag if update will execute immediately</param>
        public void Update(IFullContext context, UpdateOptions updateOptions, bool delayUpdate)
        {
            // Any exception is rethrown at the end of the catch block after a batch-mode cleanup,
            // so callers still see the original failure.
            try
            {
                // If an editor session is open but its communicator reports a cell type other than
                // Setup, the session is switched to solver mode and the cell type is recorded as
                // Setup before the update continues.
                if (IsEditorOpen(context) && GetCommunicator(context).GetCellType() != CellType.Setup)
                {
                    GetCommunicator(context).SendSchemeMessage("(switch-to-solver)");
                    GetCommunicator(context).SetCellType(CellType.Setup);
                }
                bool IsProjectOrDpUpdateViaRSM = false;
                // A null updateOptions leaves the RSM flag false, and that value is forwarded to
                // the solver launch below.
                if (updateOptions != null)
                {
                    IsProjectOrDpUpdateViaRSM = updateOptions.IsProjectOrDpUpdateViaRsm;
                }
                DataReference meshRef = null;

                // Refresh runs before MeshReference is sampled under the read lock, so whatever
                // Refresh updates is already in place when the mesh reference is read.
                Refresh(context, false);


                using (context.ContainerReadLock(Container.ContainerReference))
                {
                    meshRef = MeshReference;
                }

                // successfulLoad stays true unless this call launches the solver. In that case it
                // becomes false, so executeSetupUpdate receives init as true and re-reads mesh and
                // model info.
                bool successfulLoad = true;
                SolutionData solution = GetSolutionObject(context);
                if (delayUpdate)
                {
                    // In delayed mode the solution object is flagged for a lazy setup update, and
                    // no solver work is done in this call.
                    solution.NeedLazyUpdateForSetup();
                }

                // Without a mesh reference nothing below runs and no outputs are signalled.
                if (meshRef != null)
                {
                    if (!delayUpdate)
                    {
                        //check if fluent is running, if not invoke fluent launch

                        if (!Utilities.IsFluentRunning(context, Container.ContainerReference))
                        {
                            // A child progress monitor with two units of work. The finally block
                            // disposes it even if the launch throws.
                            IProgressMonitor pm = Utilities.GetChildProgressMonitor(context.ProgressMonitor, false, false, 2.0);

                            try
                            {
                                pm.BeginTask(Message.Format("Start FLUENT"), 2.0, null);
                                pm.TaskDetails = Message.Format("Starting FLUENT.....");
                                // Blocks until the launch command finishes.
                                LaunchFluentCommand.InvokeAndWait(context, pm, GetSolutionReference(context).Container, true, false, true, IsProjectOrDpUpdateViaRSM, true, false);
                                successfulLoad = false;
                            }
                            finally
                            {
                                if (pm != null)
                                {
                                    pm.Dispose();
                                }
                            }
                        }

                        executeSetupUpdate(context, !successfulLoad);

                        // In batch mode the session is exited after the update. The Solution.trn
                        // transcript in the working directory, if it exists, is moved into the
                        // registered progress directory. The catch block repeats these steps on
                        // failure, but only when an editor is open.
                        if (_inbatchmode)
                        {
                            ExitInvoker.InvokeAndWait(context, Container.ContainerReference);
                            string progressDir = GetContainerManagedDirectoryQuery.Create("progress", Container.ContainerReference, "Fluent", null, true).InvokeAndWait(context);
                            context.Project.FileManager.RegisterManagedDirectory("progress", progressDir);

                            string wkgDir = GetWorkingDirectory(context);
                            string solutionFile = Path.Combine(wkgDir, "Solution.trn");

                            if (File.Exists(solutionFile))
                            {
                                string progressFile = Path.Combine(progressDir, "Solution.trn");
                                FileSystem.MoveFile(solutionFile, progressFile, default(DuplicateFileResolvePolicy));
                            }
                        }
                    }
                    else
                    {
                        // With a delayed update the solver is not touched, but the cell is still
                        // marked as having specified iterations and valid initialization.
                        Dictionary<String, object> values = new Dictionary<string, object>();

                        values["IterationsSpecified"] = true;
                        values["InitializationValid"] = true;

                        using (context.ContainerWriteLock(Container.ContainerReference))
                        {
                            this.SetProperties(values);
                        }
                    }
                    // Outputs are signalled as generated in both the immediate and the delayed
                    // path, as long as a mesh reference exists.
                    using (context.ContainerWriteLock(Container.ContainerReference))
                    {
                        Container.SignalOutputsGenerated();
                    }



                }
            }
            catch
            {
                if (_inbatchmode && IsEditorOpen(context))
                {
                    ExitInvoker.InvokeAndWait(context, Container.ContainerReference);
                    string progressDir = GetContainerManagedDirectoryQuery.Create("progress", Container.ContainerReference, "Fluent", null, true).InvokeAndWait(context);
                    context.Project.FileManager.RegisterManagedDirectory("progress", progressDir);

                    string wkgDir = GetWorkingDirectory(context);
                    string solutionFile = Path.Combine(wkgDir, "Solution.trn");

                    if (File.Exists(solutionFile))
                    {
                        string progressFile = Path.Combine(progressDir, "Solution.trn");
                        FileSystem.MoveFile(solutionFile, progressFile, default(DuplicateFileResolvePolicy));
                    }
                }
                throw;
            }


        }

        /// <summary>
        /// This is the unified update method which is invoked by Update( ).
        /// </summary>
        public void executeSetupUpdate(IFullContext context, bool init)
        {
            // init is true only when Update had to launch the solver itself. A session that was
            // already running skips re-reading mesh and model info.
            if (init)
            {
                ReadMeshAndModelInfo(context);
            }
            UpdateFluentParameters(context);

            // Coupling info is requested only when a system coupling setup object in this
            // container has at least one data connection.
            if (IsConnectedToSC())
            {
                GetCommunicator(context).GetCouplingInfo();
            }
            CreateS2sFileIfNeeded(context);
            SendPrirezaInfo(context, true);
            // Set only after every earlier step returns. An exception from any of them leaves the
            // flag unchanged.
            _appHasUpdatedEMLossData = true;
        }

        /// <summary>
        /// Check if the setup cell is connected to the System Coupling
        /// </summary>

        public bool IsConnectedToSC()
        {
            bool connectedToSC = false;
            // Stops at the first setup object with a non-empty connection list. Returns false when
            // the container has no such objects, or when all of their lists are empty.
            foreach (DataObject dataObject in Container.GetDataObjectsByType("SystemCouplingSetupData"))
            {
                // The result of the as-cast is used without a null check, so each object returned
                // for this type name must be of the provider type.
                SystemCouplingDataTransferProvider.SystemCouplingSetupDataTransferProvider scdtp = dataObject as SystemCouplingDataTransferProvider.SystemCouplingSetupDataTransferProvider;

                List<Guid> connections = scdtp.DataConnections;
                if (connections.Count > 0)
                {
                    connectedToSC = true;
                    break;
                }
            }
            return connectedToSC;
        }
        /// <summary>
        /// This function unregisters and disassociates the Setup input files.
        /// It will run following Fluent Cortex launch or reset and serve to cleanup Setup cell state.
        /// </summary>

        public void ResetSetup(IFullContext context)
        {
            // Both file references are read before anything is unregistered, so each can be
            // handled independently below.
            DataReference modelInfoRef = GetModelInfoFile(context);
            DataReference boundaryProfileRef = GetBoundaryProfileFile(context);

            if (modelInfoRef != null)
            {
                // Dropping the model info file also resets the initialization, iteration,
                // variable-state and mesh-operation properties. A reset cell therefore reports
                // neither valid initialization nor specified iterations.
                UnregisterAndDisassociateFile(context, modelInfoRef, true, false);

                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    UserData.ModelInfoFile = null;
                    context.Project.SetProperty(GetDataReference(), "InitializationValid", false);
                    context.Project.SetProperty(GetDataReference(), "IterationsSpecified", false);
                    context.Project.SetProperty(GetDataReference(), "CortexVarState", string.Empty );
                    context.Project.SetProperty(GetDataReference(), "MeshOperations", string.Empty);
                }
            }

            // GenerateSetupOutput follows the preference when it exists and falls back to false
            // otherwise.
            if (DoesPreferenceExistQuery.InvokeAndWait(context, "EnableSetupOutputData"))
            {
                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    GenerateSetupOutput = (bool)GetPreferenceValueQuery.InvokeAndWait(context, "EnableSetupOutputData");
                }
            }
            else
            {
                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    GenerateSetupOutput = false;
                }
            }

            if (boundaryProfileRef != null)
            {
                UnregisterAndDisassociateFile(context, boundaryProfileRef, true, false);

                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    UserData.BoundaryProfileFile = null;
                }
            }

            // The startup scheme file is unregistered with the flag values swapped relative to the
            // other two files. The field is then cleared, so a second reset skips it.
            if (_startupSchemeFileRef != null)
            {
                UnregisterAndDisassociateFile(context, _startupSchemeFileRef, false, true);
                _startupSchemeFileRef = null;
            }

            CleanSetup(context);

            // The part-mesh connection is checked before taking the write lock. Run settings are
            // restored to their type defaults with an undefined dimension, but a part-mesh
            // connection turns parallel runs back on.
            RunSettings settings = Utilities.GetRunSettings(Container.ContainerReference, context);
            bool isConnectedToAIMPartMesh = IsConnectedToAIMPartMesh(context);

            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                settings.Dimension = CaseDimension.Undefined;
                settings.SetProperties((IDictionary<string, object>)settings.TypeSpec.Default);

                if (isConnectedToAIMPartMesh)
                {
                    settings.RunParallel = true;
                }
            }

            // Whether an imported file object exists decides both the first argument to
            // ResetUpstreamReference and whether internally provided data is cleared below.
            ImportedFile importedFile = Utilities.GetImportedFileObject(Container.ContainerReference, context);

            ResetUpstreamReference(context, importedFile == null, true);

            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                if (InputRefsToBeRemoved != null)
                {
                    InputRefsToBeRemoved.Clear();
                }
                if (UpstreamConnectionObjects != null)
                {
                    // The connection objects themselves are kept; only their file references are
                    // dropped.
                    foreach (UpstreamObject upstreamObject in UpstreamConnectionObjects)
                    {
                        upstreamObject.FileReference = null;
                    }
                }
            }

            if (importedFile != null)
            {
                SetInternallyProvidedDataCommand.InvokeAndWait(context, Container.ContainerReference, new List<string>(), true);
            }

            // The modified and outputs-reset signals are sent after all input state is cleared,
            // inside the same write lock.
            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                UserData.OtherInputFiles.Clear();
                Container.DeleteDataObjectsByType("FluentImportable");
                if (importedFile != null)
                {
                    importedFile.MeshFile = null;
                    Container.DeleteDataObjectsByType("FluentImportable");
                }
                context.Project.SignalModified(Container.ContainerReference);
                context.Project.SignalOutputsReset(Container.ContainerReference);
            }

            {
                // Deleting Setup.trn is best effort. Any exception is swallowed so the rest of the
                // reset still runs.
                try
                {
                    string file = Path.Combine(GetWorkingDirectory(context), "Setup.trn");
                    if (File.Exists(file))
                    {
                        File.Delete(file);
                    }
                }
                catch
                {
                    // Do nothing. Could not delete the file for some reason.
                }

                // Parameters are deleted from the solution container only when that reference
                // exists and is alive. They are deleted from this container in every case.
                if (GetSolutionReference(context) != null && GetSolutionReference(context).IsAlive)
                {
                    DeleteAllParametersCommand.InvokeAndWait(context, GetSolutionObject(context).Container.ContainerReference);
                }
                DeleteAllParametersCommand.InvokeAndWait(context, Container.ContainerReference);

                SourceContainerDictionary dataSources;
                {
                    // _isICEngineSystem acts as a cached tri-state: -1 until checked, then 1 if
                    // the data sources contain an ICEData key and 0 otherwise. Later resets reuse
                    // the cached value instead of querying again.
                    if (_isICEngineSystem == -1)
                    {
                        dataSources = GetSourcesForContainerQuery.InvokeAndWait(context, Container.ContainerReference);
                        if (dataSources.ContainsKey("ICEData"))
                            _isICEngineSystem = 1;
                        else
                            _isICEngineSystem = 0;
                    }
                    if (_isICEngineSystem == 1)
                    {
                        CleanICEngineData(context);
                        SetICEDefaults(context);
                    }
                }
            }
        }
        /// <summary>
        /// Resets the Fluent Setup cell
        /// </summary>
        public override void Reset(IFullContext context)
        {
            ResetSetup(context);
        }

        /// <summary>
        /// Reloads the Fluent Setup cell
        /// </summary>

        public override void Reload(IFullContext context)
        {
            // PostLoadFiles runs after LoadFiles, so it operates on the files that were just
            // loaded.
            this.LoadFiles(context);
            this.PostLoadFiles(context);
        }

        /// <summary>
        /// Populates the data providers. 
        /// </summary>
        
        public override void PopulateProviders(IProtectedContext context)
        {
            FluentSetupProvider provider = null;
            // Uses the first object of this type that is a FluentSetupProvider. Objects that fail
            // the cast are skipped.
            foreach (DataObject dataObject in Container.GetDataObjectsByType("FluentSetup"))
            {
                FluentSetupProvider fsp = dataObject as FluentSetupProvider;
                if (fsp != null)
                {
                    provider = fsp;
                    break;
                }
            }
            {
                IFullContext fullContext = null;
                // A context without write permission throws InvalidOperationException. A writable
                // context that is not an IFullContext leaves fullContext null, and nothing is
                // created.
                if (context.AllowDataWrite)
                {
                    fullContext = context as IFullContext;
                }
                else
                {
                    throw new System.InvalidOperationException("PopulateProviders passed a context without write permissions.");
                }
                // A provider is constructed only when none was found, initialization is valid, and
                // either a solution strategy is in use or iterations are specified.
                if (provider == null && fullContext != null && InitializationValid)
                {
                    if (UsingSolutionStrategy || IterationsSpecified) // So ACT Iteration Manager works in all scenarios
                    {
                        using (fullContext.ContainerWriteLock(Container.ContainerReference))
                        {
                            provider = new FluentSetupProvider(GetDataReference(), Container);                           
                        }
                    }

                }
            }
        }



        /// <summary>
        /// Gets the batch mode flag.
        /// </summary>
        public bool IsInBatchMode(IReadLockContainer context)
        {
            // The flag is read under the container read lock rather than directly.
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                return _inbatchmode;
            }
        }

        /// <summary>
        /// Closes Fluent session, the local file still there for the open app settings
        /// </summary>
        public void CloseFluentSession(IProtectedContext context)
        {
            CheckIfFluentBusy(context, false);

            // The transcript is stopped and the session reset only for an open editor in batch
            // mode.
            if (IsEditorOpen(context) && IsInBatchMode(context))
            {
                GetCommunicator(context).StopTranscript();
                GetCommunicator(context).ResetSession();
            }

            // Save off the global communicator and uniquesystemdirectoryname since they are key to the running Fluent session

            DataReference system = Utilities.GetSystemReferenceFromContainerReference(Container.ContainerReference, context);
            // The system name is only a fallback key. When the system reference is present, the
            // key is replaced by the UniqueSystemDirectoryName property, read under the system
            // container's read lock.
            string uniqueSystemDirectoryName = system.Name; // use System Name so the session is unique
            if (system != null)
            {
                using (context.ContainerReadLock(system.Container))
                {
                    uniqueSystemDirectoryName = (string)context.Project.GetProperty(system, "UniqueSystemDirectoryName");
                }
            }
            // The communicator is cached under that key before the field is cleared, so a later
            // session for the same system directory can pick it up. Its busy flag is cleared so it
            // is not stored as busy.
            GlobalCommunicatorCache.SaveGlobalCommunicator(uniqueSystemDirectoryName, _communicator);
            if (_communicator != null && _communicator.IsEditorBusy)
            {
                _communicator.IsEditorBusy = false;
            }
            _communicator = null;
            DeActivateObserver(context);
        }




        /// <summary>
        /// Exits Fluent session which will remove the case and data files on disk
        /// </summary>
        public void ExitFluent(IProtectedContext context)
        {
            CheckIfFluentBusy(context, false);

            // Unlike CloseFluentSession, the transcript keeps running when the cell is connected
            // to system coupling, and the session is shut down instead of being cached.
            if (IsEditorOpen(context) && IsInBatchMode(context) && !IsConnectedToSC())
            {
                GetCommunicator(context).StopTranscript();
            }
            ShutDownSession(context);
        }

        public void SendMessage(IReadLockContainer context, string msg, bool waitForReply)
        {
            // Echoes the command to standard output before sending it. waitForReply is passed
            // through unchanged.
            Console.WriteLine("Command = {0}", msg);
            GetCommunicator(context).SendMessage(msg, @"Generic Command", "", waitForReply);
        }

        public void UpdateUpstreamConnection(IFullContext context, SourceContainerDictionary dataSources)
        {
            // Validation runs first. An invalid upstream provider throws a user-readable exception
            // before any connection state is changed.
            PreventInvalidConnections(context, dataSources);
            // The type map is filled only when it is empty, so later calls reuse the entries added
            // on the first call.
            if (sourceDataTypes.Count == 0)
            {
                sourceDataTypes.Add("FluentMesh", true);
                sourceDataTypes.Add("FluentImportable", false);
                sourceDataTypes.Add("FluentCase", false);
                sourceDataTypes.Add("AnsoftHeatLossDataObject", true);
                sourceDataTypes.Add("FluentTGridMesh", false);
                sourceDataTypes.Add("AIMFluentMeshOutputProvider", true);
                sourceDataTypes.Add("AIMFluentPartMeshFileOutputProvider", true);
                sourceDataTypes.Add("AIMFluentPartMeshOutputProvider", true);
                sourceDataTypes.Add("AIMFluentPhysicsDefinitionOutputProvider", true);
            }
            List<UpstreamObject> connectionObjs = null;
            // The base implementation computes the connection objects. Their data connections are
            // released before the list is stored under the write lock.
            connectionObjs = base.UpdateUpstreamConnection(context, dataSources);

            ReleaseUpstreamDataConnection(context, connectionObjs);

            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                UpstreamConnectionObjects = connectionObjs;
            }

            // Each connection other than heat-loss data overwrites MeshEntity and ConnectionKey.
            // With two such connections, the second one in the list is what remains.
            foreach (UpstreamObject upstreamObject in UpstreamConnectionObjects)
            {
                if (upstreamObject.ConnectionType != "AnsoftHeatLossDataObject")
                {
                    using (context.ContainerWriteLock(Container.ContainerReference))
                    {
                        MeshEntity = upstreamObject.UpstreamObjectReference;
                        ConnectionKey = upstreamObject.guid;
                    }
                }
            }
            RunSettings settings;
                {
                    {
                        // A part-mesh connection turns on parallel runs for this cell and, when a
                        // solution is attached, for the solution cell as well, each under its own
                        // container's write lock.
                        if (IsConnectedToAIMPartMesh(context))
                        {
                            settings = Utilities.GetRunSettings(Container.ContainerReference, context);
                            using (context.ContainerWriteLock(Container.ContainerReference))
                            {
                                settings.RunParallel = true;
                            }

                            if (_fluentSolution != null)
                            {
                                SolutionData solution = GetSolutionObject(context);
                                RunSettings solutionSettings = Utilities.GetRunSettings(solution.Container.ContainerReference, context);
                                using (context.ContainerWriteLock(solution.Container.ContainerReference))
                                {
                                    solutionSettings.RunParallel = true;
                                }
                            }
                        }
                    }
                }
        }

        private void PreventInvalidConnections(IFullContext context, SourceContainerDictionary dataSources)
        {
            // Each validator checks only its own provider type and returns at once when that key
            // is absent. The first failing check throws, and the remaining validators do not run.
            ValidateVolumeMeshConnections(context, dataSources);
            ValidatePartMeshConnections(context, dataSources);
            ValidatePartFileMeshConnections(context, dataSources);
            this.ValidatePhysicsDefinitionConnections(context, dataSources);
        }

        private void ValidatePhysicsDefinitionConnections(IFullContext context, SourceContainerDictionary dataSources)
        {
            if (!dataSources.ContainsKey("AIMFluentPhysicsDefinitionOutputProvider"))
            {
                return;
            }
            List<DataContainerReference> physicsDefinitionDataSources = dataSources["AIMFluentPhysicsDefinitionOutputProvider"];

            foreach (DataContainerReference reference in physicsDefinitionDataSources)
            {
                // Only the first component of each source container is checked. Containers with no
                // components are skipped.
                ReadOnlyCollection<DataReference> components = GetComponentsForContainerQuery.InvokeAndWait(context, reference, false);

                if (components.Count == 0)
                {
                    continue;
                }

                DataReference component = components[0];

                if (!HasValidPhysicsDefinition(context, component))
                {
                    string error1 = Message.Format("The setup of the Physics Definition component in AIM doesn't provide the correct output for this connection.");
                    string error2 = Message.Format("Make sure the physics type of the physics region set to 'Fluid' and there are no 'Volume creation' task as its predecessor.");
                    string error = error1 + " " + error2;
                    throw new UserReadableFailureException(error);
                }
            }
        }

        private static void ValidateVolumeMeshConnections(IFullContext context, SourceContainerDictionary dataSources)
        {
            if (!dataSources.ContainsKey("AIMFluentMeshOutputProvider"))
            {
                return;
            }
            List<DataContainerReference> volumeMeshDataSources = dataSources["AIMFluentMeshOutputProvider"];

            foreach (DataContainerReference reference in volumeMeshDataSources)
            {
                ReadOnlyCollection<DataReference> components = GetComponentsForContainerQuery.InvokeAndWait(context, reference, false);

                if (components.Count == 0)
                {
                    continue;
                }

                DataReference component = components[0];

                // When a volume-mesh source lacks a valid volume mesh, the error depends on what
                // it does have. A valid part mesh gives the part-mesh transfer message; otherwise
                // the generic undefined-mesh error is thrown.
                if (!HasValidVolumeMesh(context, component))
                {
                    if (HasValidPartMesh(context, component))
                    {                        
                        throw new UserReadableFailureException(ErrorMessageForPartMeshTransfer());
                    }
                    else
                    {
                        ThrowMeshUndefinedError();
                    }
                }
            }
        }

        private static void ValidatePartFileMeshConnections(IFullContext context, SourceContainerDictionary dataSources)
        {
            if (!dataSources.ContainsKey("AIMFluentPartMeshFileOutputProvider"))
            {
                return;
            }
            List<DataContainerReference> partMeshDataSources = dataSources["AIMFluentPartMeshFileOutputProvider"];

            foreach (DataContainerReference reference in partMeshDataSources)
            {
                ReadOnlyCollection<DataReference> components = GetComponentsForContainerQuery.InvokeAndWait(context, reference, false);

                if (components.Count == 0)
                {
                    continue;
                }

                DataReference component = components[0];

                // Mirror of the volume-mesh check: a source with a valid volume mesh instead of a
                // part mesh gets the volume-mesh transfer message, and anything else gets the
                // generic undefined-mesh error.
                if (!HasValidPartMesh(context, component))
                {
                    if (HasValidVolumeMesh(context, component))
                    {
                        throw new UserReadableFailureException(ErrorMessageForVolumeMeshTransfer());
                    }
                    else
                    {
                        ThrowMeshUndefinedError();
                    }
                }
            }
        }

        private static void ValidatePartMeshConnections(IFullContext context, SourceContainerDictionary dataSources)
        {
            if (!dataSources.ContainsKey("AIMFluentPartMeshOutputProvider"))
            {
                return;
            }
            List<DataContainerReference> partMeshDataSources = dataSources["AIMFluentPartMeshOutputProvider"];

            foreach (DataContainerReference reference in partMeshDataSources)
            {
                ReadOnlyCollection<DataReference> components = GetComponentsForContainerQuery.InvokeAndWait(context, reference, false);

                if (components.Count == 0)
                {
                    continue;
                }

                DataReference component = components[0];

                if (!HasValidPartMesh(context, component))
                {
                    if (HasValidVolumeMesh(context, component))
                    {
                        throw new UserReadableFailureException(ErrorMessageForVolumeMeshTransfer());
                    }                    
                    // Because the line above throws, this call runs only when the source has
                    // neither a valid part mesh nor a valid volume mesh.
                    ThrowMeshUndefinedError();
                }
            }
        }

        private static string ErrorMessageForVolumeMeshTransfer()
        {
            // The result is a fixed cause sentence followed by one of two instructions, chosen by
            // this feature flag and joined with a single space.
            bool meshTransferFeatureIsEnabled = Melmedex.Utilities.Features.Current.GetFeatureState("Fluent.VolumeMeshTransferFromAIM").IsEnabled;

            string corruptedTransfer = Message.Format("A Volume Creation task was involved in the generation of this mesh.");
            string errorMessage;
            if (meshTransferFeatureIsEnabled)
            {
                errorMessage = Message.Format("You must select Volume-Creation-Based Mesh to transfer.");
            }
            else
            {
                errorMessage = Message.Format("To transfer this mesh, you must enable the 'Consume Volume-Creation-Based Mesh from AIM' beta option using Tools --> Options --> Fluent --> Beta feature selection.");
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(corruptedTransfer);
            sb.Append(" ");
            sb.Append(errorMessage);
            return sb.ToString();
        }

        private static string ErrorMessageForPartMeshTransfer()
        {
            // Same layout as the volume-mesh message, but it is driven by a different feature flag
            // and gives different instructions.
            bool meshTransferFeatureIsEnabled = Melmedex.Utilities.Features.Current.GetFeatureState("Fluent.IMeshTransferFromAIM").IsEnabled;

            string corruptedTransfer = Message.Format("A Volume Creation task was not involved in the generation of this mesh.");
            string errorMessage;
            if (meshTransferFeatureIsEnabled)
            {
                errorMessage = Message.Format("You must select 'Mesh Using File' or 'In-Memory Mesh' to transfer.");
            }
            else
            {
                errorMessage = Message.Format("You must select 'Mesh Using File' to transfer.");
            }

            StringBuilder sb = new StringBuilder();
            sb.Append(corruptedTransfer);
            sb.Append(" ");
            sb.Append(errorMessage);
            return sb.ToString();
        }

        private static bool HasValidPartMesh(IFullContext context, DataReference componentReference)
        {
            // Each wrapper only names the query command that HasValidData runs against the
            // component.
            return HasValidData(context, componentReference, "Study.HasValidPartMesh");
        }

        private static bool HasValidVolumeMesh(IFullContext context, DataReference componentReference)
        {
            return HasValidData(context, componentReference, "Study.HasValidVolumeFillMesh");
        }

        private static bool HasValidPhysicsDefinition(IFullContext context, DataReference componentReference)
        {
            return HasValidData(context, componentReference, "Study.HasValidPhysicsDefinitionForFluent");
        }

        private static bool HasValidData(IFullContext context, DataReference componentReference, string commandName)
        {
            // The command writes its answer into the Output holder passed under the HasValid key.
            // Waiting on the task makes the call synchronous, so the value is set before it is
            // read.
            Output<bool> hasValid = new Output<bool>();
            ArgumentDictionary arguments = new ArgumentDictionary
			{
				{"Component", componentReference},
				{"HasValid", hasValid}
			};

            context.InvokeAsync(commandName, arguments).Wait();

            return hasValid.Get();
        }

        private static void ThrowMeshUndefinedError()
        {
            // Always throws. Callers rely on this to stop validation at the first bad source.
            throw new UserReadableFailureException(Message.Format("A required mesh setting has not been defined for the Mesh task.") + " " +
                                                   Message.Format("In AIM, use the ‘Add Previous’ context menu option in the Workflow view to define a Modeling, Data Import, or Volume Creation task."));
        }
    }
}
