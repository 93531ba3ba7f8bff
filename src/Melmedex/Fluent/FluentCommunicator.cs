/*
 * Builds Scheme expressions and command-line arguments for an external client process and hands
 * them to the inherited CortexCommunicator members. The launch methods assemble argument lists
 * (dimension flags, a quoted launcher settings file, optional coupling-service options) and pass
 * them to StartClient. Almost every other method formats one s-expression, often quoting file
 * paths or wrapping a text-menu command in ti-menu-load-string, and sends it through SendMessage
 * with an error message, or through SendAsyncMessage with none. The instance keeps little state of
 * its own: the cell type, a started-internally flag, and the last system name and coordinate used
 * for the window title. Because of that title state, repeated title updates with unchanged values
 * send nothing. Process start and shutdown use the executable name and exit command supplied by
 * the two overrides at the end.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.Locale;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace Melmedex.Fluent
{
    public class FluentCommunicator : Cortex.CortexCommunicator
    {
        /// <summary>
        /// Cell type of the hosting cell, read and written only through GetCellType and
        /// SetCellType. The constructor never assigns it, so it holds the enum default until
        /// SetCellType is called.
        /// </summary>
        private CellType _cellType;
        /// <summary>
        /// Backing field for StartedInternally; within this class only the property reads or writes
        /// it after construction.
        /// </summary>
        private bool _startedInternally;
        /// <summary>
        /// Last non-empty system name and coordinate sent in a title update. Both start empty, so
        /// the first non-empty value passed to SetUpdatedAppTitle always counts as a change.
        /// </summary>
        private string _systemName = "";
        private string _systemCoord = "";
        #region constructors /destructors
        /// <summary>
        /// Forwards the app and context to the base communicator, then clears the
        /// started-internally flag explicitly.
        /// </summary>
        public FluentCommunicator(IFluentApp item, IFullContext context)
            : base(item, context)
        {
            _startedInternally = false;
        }

        public bool StartedInternally
        {
            get { return _startedInternally; }
            set { _startedInternally = value; }
        }

        /// <summary>
        /// Gets the cell type for the control within the cell
        /// </summary>
        /// <returns>enum of cell type</returns>
        public CellType GetCellType()
        {
            return _cellType;
        }
        /// <summary>
        /// Sets the cell type for the control within the cell
        /// </summary>
        /// <param name="cellType">CellType enum of the control container's parent cell</param>

        public void SetCellType(CellType cellType)
        {
            _cellType = cellType;
        }
        #endregion
        #region async calls to fluent


        /// <summary>
        /// Opens the launcher rather than starting a run. It builds flags from the case dimension,
        /// mesher mode and the last flag, then returns StartClient's result with batch mode off, a
        /// null working directory and no coupling arguments.
        /// </summary>
        public bool ShowLauncher(string settingsFileName, CaseDimension dimension, string workDir, Cortex.LauncherEditMode editMode, bool isMesherMode, bool iMeshMode = false)
        {
            var additionalArgs = new List<string>();

            // A dimension that is neither ThreeD nor TwoD adds no dimension flag at all.
            if (dimension == CaseDimension.ThreeD)
                additionalArgs.Add("--dim_3d 1");
            else if (dimension == CaseDimension.TwoD)
                additionalArgs.Add("--dim_2d 1");
            if (isMesherMode)
                additionalArgs.Add("--mesher_mode 1");
            // When this last flag is set, a second --dim_3d flag is appended even if --dim_2d was
            // already added. For TwoD the list becomes --dim_2d 1, --check_parallel_options 1,
            // --dim_3d 1, followed by the settings-file and pre/post flags.
            if (iMeshMode)
            {
                additionalArgs.Add("--check_parallel_options 1");
                additionalArgs.Add("--dim_3d 1"); //Starting iMesh/parallel checks the dim_2d option too, so we need to override it
            }
            // The settings path is wrapped in double quotes so that a path containing spaces stays
            // a single argument.
            additionalArgs.Add("--launcher_setting_file \"" + settingsFileName + "\"");
            additionalArgs.Add("--enable_pre_post");
            return StartClient(false, editMode, false, (string)null, additionalArgs, null);
        }

        /// <summary>
        /// Convenience overload that starts in non-pending mode and passes no extra environment
        /// variables.
        /// </summary>
        public void StartFluent(string settingsFileName, string workDir, bool batchMode)
        {
            StartFluent(settingsFileName, workDir, batchMode, false, null);
        }

        public void StartFluent(string settingsFileName, string workDir, bool batchMode, bool pendingMode, Dictionary<string, string> environmentVariables)
        {
            List<string> additionalArgs = new List<string>();
            // In pending mode only the file name is kept, so C:\work\dp0\case.set becomes case.set
            // and the argument carries no directory part; the working directory is still passed
            // separately.
            if (pendingMode)
            {
                settingsFileName = Path.GetFileName(settingsFileName);
            }
            additionalArgs.Add("--launcher_setting_file \"" + settingsFileName + "\"");
            // Passes batchMode through and uses Normal edit mode, true for the third flag, the
            // pending flag, the working directory and the environment, with null for the coupling
            // arguments.
            StartClient(batchMode, Cortex.LauncherEditMode.Normal, true, pendingMode, workDir, additionalArgs, null, environmentVariables);
        }

        /// <summary>
        /// Like StartFluent, but also builds a second list of coupling-service arguments.
        /// StartClient receives that list as a separate parameter from the launcher arguments.
        /// </summary>
        public void StartFluentWithCoupling(string settingsFileName, string workDir, bool batchMode,
            string couplingServiceHost, int couplingServicePort, string couplingServiceSolverName,
            string couplingLicensingId, string couplingLicensingHost,int couplingLicensingPort,
            bool pendingMode, Dictionary<string, string> environmentVariables)
        {
            List<string> additionalArgs = new List<string>();
            additionalArgs.Add("--launcher_setting_file \"" + settingsFileName + "\"");
            List<string> csArgs = new List<string>();
            // Every coupling argument is formatted with the invariant culture, so the port always
            // prints as plain digits whatever the user's locale is.
            csArgs.Add(string.Format(CultureInfo.InvariantCulture, "-schost={0}", couplingServiceHost));
            csArgs.Add(string.Format(CultureInfo.InvariantCulture, "-scport={0}", couplingServicePort));
            // The solver name is wrapped in backslash-escaped quotes: a name X becomes
            // -scname=\"X\", with the backslashes kept literally in the argument text.
            csArgs.Add(string.Format(CultureInfo.InvariantCulture, "-scname=\\\"{0}\\\"", couplingServiceSolverName));

            // Licensing arguments are added only when an id is given. The port and host are then
            // joined as port@host, so port 1055 and host lichost give -sclic=1055@lichost.
            if (!string.IsNullOrEmpty(couplingLicensingId))
            {
                csArgs.Add(string.Format(CultureInfo.InvariantCulture, "-scid={0}", couplingLicensingId));
                csArgs.Add(string.Format(CultureInfo.InvariantCulture, "-sclic={0}@{1}", couplingLicensingPort, couplingLicensingHost));
            }
            // Pending mode selects the StartClient overload that takes the pendingMode flag.
            // Otherwise the overload without it is called with the same remaining arguments.
            if (pendingMode)
                StartClient(batchMode, Cortex.LauncherEditMode.Normal, true, pendingMode, workDir, additionalArgs, csArgs, environmentVariables);
            else
                StartClient(batchMode, Cortex.LauncherEditMode.Normal, true, workDir, additionalArgs, csArgs, environmentVariables);
        }

        /// <summary>
        /// Sends host and port to the running client as a Scheme call. The host is quoted, the port
        /// is appended as its decimal text, and the literal 999 is passed through unchanged.
        /// </summary>
        public void ReceiveMeshDatafromAcmo(string host, int port)
        {
            //Scheme command to read iMesh Data
            string ioMesher = "(wb-read-mesh-from-imesher \"" + host + "\" " + port + " 999)";
            // Waits on the common SendMessage path with a specific error text, unlike the
            // fire-and-forget SendAsyncMessage calls further down.
            SendMessage(ioMesher, Message.Format("An error occurred in FLUENT during receiving iMesh Data"));
        }

        /// <summary>
        /// Same launch as StartFluent, but with an empty (non-null) coupling-argument list. The
        /// settings path keeps its directory part even in pending mode.
        /// </summary>
        public void StartFluentInMesherMode(string settingsFileName, string workDir, bool batchMode, bool pendingMode, Dictionary<string, string> environmentVariables)
        {
            List<string> additionalArgs = new List<string>();
            additionalArgs.Add("--launcher_setting_file \"" + settingsFileName + "\"");
            List<string> csArgs = new List<string>();
            StartClient(batchMode, Cortex.LauncherEditMode.Normal, true, pendingMode, workDir, additionalArgs, csArgs, environmentVariables);
        }

        public void InitFluentSession()
        {
            // Sends a parameterless initialization call. InitializeFluentSession is the separate
            // method that sends the pre-setup information.
            string cmd = "(wb-init-fluent-session)";
            SendMessage(cmd, Message.Format("An error occurred when initializing FLUENT session"));
        }

        /// <summary>
        /// Send CAD import information in Meshing applications. Automatically associates CAD format with a reader
        /// </summary>
        /// <param name="info">Dictionary containing mesh generation information</param>
        public void ReadCADImportOptionsInMesher(Dictionary<string, List<string>> info)
        {
            // Each entry contributes one pair built by TGridData.fluent_pair_as_string from the
            // key and the first two list items. Every list must therefore hold at least two
            // elements, or the indexing throws ArgumentOutOfRangeException.
            string args = string.Empty;
            foreach (KeyValuePair<string, List<string>> pair in info)
            {
                args += Fluent.Data.TGridData.fluent_pair_as_string(pair.Key, pair.Value[0], pair.Value[1]);
            }
            // The pairs are joined into one list and prefixed with a quote so the receiver gets
            // them as data; an empty dictionary yields (wb-mesh-set-cad-import-options '()).
            args = "(" + args + ")";
            args = "(wb-mesh-set-cad-import-options '" + args + ")";
            SendMessage(args, Message.Format("An error occured in FLUENT while applying CAD import information in meshing mode."));
        }

        public void ReadFileInMesher(string filePath, string fileType="msh")
        {
            // The file type defaults to msh. Both the path and the type are sent as double-quoted
            // Scheme strings.
            string cmd = "(wb-read-mesh-in-mesher \"" + filePath + "\"  \"" + fileType + "\" )";
            SendMessage(cmd, Message.Format("An error occurred in Mesher while reading mesh file"));
        }

        public void ReadSchemeFile(string customSchemeFile)
        {
            // A null or empty path sends nothing. The file's existence is not checked here, unlike
            // in ReadProfileFile.
            if (!string.IsNullOrEmpty(customSchemeFile))
            {
                string cmd = "(load \"" + customSchemeFile + "\" )";
                SendMessage(cmd, Message.Format("An error occurred while reading custom scheme file"));
            }
        }

        public void ReadProfileFile(string profileFile)
        {
            // Sends only when the path is non-empty and the file exists on this machine; otherwise
            // the call does nothing and raises no error.
            if (!string.IsNullOrEmpty(profileFile) && File.Exists(profileFile))
            {
                // Builds a text-menu command, escapes its quotes, and wraps it in
                // ti-menu-load-string. For p.prof the text /file/read-profile "p.prof" becomes
                // (ti-menu-load-string "/file/read-profile \"p.prof\"").
                string cmd = @"/file/read-profile """ + profileFile + @"""";
                cmd = cmd.Replace("\"", "\\\"");
                cmd = string.Format(CultureInfo.InvariantCulture, "(ti-menu-load-string \"{0}\")", cmd);
                SendMessage(cmd, Message.Format("An error occurred while reading profile file"));
            }
        }

        public void SetFluentMeshingUpdateJournalFile(string fluentJournalFile)
        {
            // Uses the same existence guard as ReadProfileFile, but this Scheme call is sent
            // directly instead of being wrapped in ti-menu-load-string.
            if (!string.IsNullOrEmpty(fluentJournalFile) && File.Exists(fluentJournalFile))
            {
                string cmd = "(wb-mesh-set-update-journal-file \"" + fluentJournalFile + "\" )";
                cmd = string.Format(CultureInfo.InvariantCulture, cmd);
                SendMessage(cmd, Message.Format("An error occurred while setting update journal file for Mesh cell"));
            }
        }
        public void ReadFluentJournalFile(string fluentJournalFile)
        {
            if (!string.IsNullOrEmpty(fluentJournalFile) && File.Exists(fluentJournalFile))
            {
                // Two expressions are concatenated: one sets the journal file and one updates the
                // cell. After escaping, both go inside a single ti-menu-load-string, so they
                // travel in one message and run in that order.
                string cmd = "(wb-mesh-set-update-journal-file \"" + fluentJournalFile + "\" )" + "(wb-mesh-update-cell)";
                cmd = cmd.Replace("\"", "\\\"");
                cmd = string.Format(CultureInfo.InvariantCulture, "(ti-menu-load-string \"{0}\")", cmd);
                SendMessage(cmd, Message.Format("An error occurred while reading fluent journal file"));
            }
        }

        public void SetICEnginePostIterationJournalFile(string fluentJournalFile)
        {
            if (!string.IsNullOrEmpty(fluentJournalFile) && File.Exists(fluentJournalFile))
            {
                // Only stores the path in a Scheme variable, through the same escape-and-wrap step
                // used for profiles. RegisterICEnginePostIterationJournalFile sends the separate
                // registration call.
                string cmd = "(set! wb-ice-post-iteration-journal \"" + fluentJournalFile + "\" )";
                cmd = cmd.Replace("\"", "\\\"");
                cmd = string.Format(CultureInfo.InvariantCulture, "(ti-menu-load-string \"{0}\")", cmd);
                SendMessage(cmd, Message.Format("An error occurred while setting  IC Engine Post-iteration Journal File"));
            }
        }

        public void RegisterICEnginePostIterationJournalFile()
        {
            string cmd = "(wb-ic-register-post-journal)";
            SendMessage(cmd, Message.Format("An error occurred while registering Post-iteration Journal File"));
        }

        public void ExecuteSchemeMethod(string iSchemeMethod)
        {
            string cmd = "(" + iSchemeMethod + ")";
            SendMessage(cmd, Message.Format("An error occurred while executing the scheme method"));
        }

        public void WriteICEngineCustomFiles()
        {
            string cmd = "(wb-ic-write-custom-files)";
            // The command name depends on this process's ICE_SCHEME variable. Exactly "1" keeps
            // wb-ic-write-custom-files; any other value, or an unset variable, switches to
            // wb-ice-write-custom-files.
            if (Environment.GetEnvironmentVariable("ICE_SCHEME") != "1")
            {
                cmd = "(wb-ice-write-custom-files)";
            }
            SendMessage(cmd, Message.Format("An error occurred while writing the custom files"));
        }

        public void SetICEnginePreIterationJournalFile(string fluentJournalFile)
        {
            if (!string.IsNullOrEmpty(fluentJournalFile) && File.Exists(fluentJournalFile))
            {
                // Mirrors the post-iteration setter: the file must exist, and the set! is escaped
                // and wrapped in ti-menu-load-string.
                string cmd = "(set! wb-ice-pre-iteration-journal \"" + fluentJournalFile + "\" )";
                cmd = cmd.Replace("\"", "\\\"");
                cmd = string.Format(CultureInfo.InvariantCulture, "(ti-menu-load-string \"{0}\")", cmd);
                SendMessage(cmd, Message.Format("An error occurred while setting  IC Engine Pre-iteration Journal File"));
            }
        }

        public void SetICEngineDyMeshSettingFile(string DyMeshSetFile)
        {
            if (!string.IsNullOrEmpty(DyMeshSetFile) && File.Exists(DyMeshSetFile))
            {
                // Unlike the journal setters, this set! and the user BC set! below are sent
                // directly, without ti-menu-load-string; both still require the file to exist.
                string cmd = "(set! ICDyMeshSetFile \"" + DyMeshSetFile + "\" )";
                SendMessage(cmd, Message.Format("An error occurred while setting  IC Engine Dynamic Settings File"));
            }
        }

        public void SetICEngineUserBCFile(string UserBCFile)
        {
            if (!string.IsNullOrEmpty(UserBCFile) && File.Exists(UserBCFile))
            {
                string cmd = "(set! wb-ice-user-bc-file \"" + UserBCFile + "\" )";
                SendMessage(cmd, Message.Format("An error occurred while setting  IC Engine User Settings File"));
            }
        }

        public void SetupICEngineCase(string settingFile)
        {
            // The four IC setup methods differ only in the Scheme function they call. None of them
            // checks that the settings file exists, and all four share one error message.
            string cmd = "(wb-setup-ic-case \"" + settingFile + "\" )";
            SendMessage(cmd, Message.Format("An error occurred when Setting the IC case"));
        }

        public void SetupICEngineSolver(string settingFile)
        {
            string cmd = "(wb-setup-ic-solver \"" + settingFile + "\" )";
            SendMessage(cmd, Message.Format("An error occurred when Setting the IC case"));
        }

        public void SetupICEngineSystemSolverSettings(string settingFile)
        {
            string cmd = "(wb-setup-ic-global-solver-setting \"" + settingFile + "\" )";
            SendMessage(cmd, Message.Format("An error occurred when Setting the IC case"));
        }

        public void SetupICEngineUserSolverSettings(string settingFile)
        {
            string cmd = "(wb-setup-ic-user-solver-setting \"" + settingFile + "\" )";
            SendMessage(cmd, Message.Format("An error occurred when Setting the IC case"));
        }

        public void CheckFluentCompatibility()
        {
            // Sends a fixed version string for the client to compare against.
            // InitializeFluentSession sends the same string as wb-version, so the two must be
            // changed together.
            string cmd = @"(wb-check-version-compatibility ""16.0.2013.11.18.01"")";
            SendMessage(cmd, Message.Format("An error occurred when checking compatibility of FLUENT application with WB"));
        }

        public void EnableMonitorPathWarning()
        {
            string cmd = "(wb-enable-monitor-path-warning)";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT while enabling monitor path warning"));
        }

        public void ReadCase(string fileName)
        {
            string cmd = "(wb-read-case \"" + fileName + "\")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when reading case {0}", fileName));
        }

        public void EnableWarnings(bool warnings)
        {
            // Booleans map to Scheme #t and #f; the extra space after #t is only whitespace inside
            // the call.
            string cmd = "(wb-enable-warnings " + (warnings ? "#t " : "#f") + ")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when enabling/disabling warnings"));
        }

        public void StartTranscript(string fileName, bool append_mode = false)
        {
            // Without append mode, an existing transcript is deleted first so the new one starts
            // empty. A failed delete is swallowed and the start command is still sent. In append
            // mode the file is kept and #t is passed.
            if (!append_mode && File.Exists(fileName))
            {
                try
                {
                    File.Delete(fileName);
                }
                catch (Exception)
                {
                    // do nothing
                }
            }
            string cmd = "(wb-start-transcript-file \"" + fileName + "\" " + (append_mode ? "#t" : "#f") + ")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when enabling writing of transcript file {0}", fileName));
        }

        public void StopTranscript()
        {
            string cmd = "(wb-stop-transcript-file)";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when disabling writing of transcript file"));
        }

        public void ResetSession()
        {
            string cmd = "(wb-reset-session)";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when resetting session"));
        }

        /// <summary>
        /// Forces Fluent to flush out recorded journal commands
        /// to disk. This happens in the background in chunks 20000 or even later. This is a synchronous peice of
        /// scheme code
        /// </summary>
        public void FlushJournalCommands()
        {
            string cmd = "(wb-call-flush-journal)";
            SendMessage(cmd, Message.Format("An error occured while recording journal commands from FLUENT."));
        }

        public void Initialize()
        {
            string cmd = "(wb-init-flow)";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when initializng the flow"));
        }

        public void ReadData(string fileName)
        {
            string cmd = "(wb-read-data \"" + fileName + "\")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when reading data file {0}", fileName));
        }

        public void ReadInitData(string fileName)
        {
            // The choice is a substring test anywhere in the name, not an extension check. run.ip
            // and a.ipx.dat both contain .ip and go to wb-read-ip-data, while init.dat goes to
            // wb-read-init-data. A null name throws NullReferenceException.
            bool for_ip_files = fileName.IndexOf(".ip") != -1;
            string cmd_ip = "(wb-read-ip-data \"" + fileName + "\")";
            string cmd_init = "(wb-read-init-data \"" + fileName + "\")";
            SendMessage(for_ip_files ? cmd_ip : cmd_init,
                Message.Format("An error occurred in FLUENT when reading initial data-file/interpolation-file {0}", fileName));
        }

        public void Save()
        {
            string cmd = "(wb-save #t)";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during save"));
        }

        public void SaveModelInfo()
        {
            string cmd = "(wb-save-model-info)";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during save of model information"));
        }

        public void MenuLoad(string cmd)
        {
            // The caller's text is sent unchanged as the command, and the same text is substituted
            // into the error message.
            string cmdString = cmd;
            SendMessage(cmdString, Message.Format("An error occurred in FLUENT when executing command {0}", cmd));
        }

        public void OnUpstreamChange(bool meshChanged, bool parameterChange, Dictionary<string, string> argList = null)
        {
            // argString starts as null, and string concatenation treats null as empty, so without
            // arguments the command closes right after the flags. Each entry adds its own quoted
            // dotted pair: {a: 1} with both flags true gives (wb-on-upstream-change #t #t '(a .
            // 1)).
            string argString = null;
            if (argList != null)
            {
                foreach (KeyValuePair<string, string> kvp in argList)
                {
                    argString += "'(" + kvp.Key + " . " + kvp.Value + ")";
                }
            }
            string cmd = "(wb-on-upstream-change " + (meshChanged ? "#t " : "#f ") + (parameterChange ? "#t " : "#f") + argString + ")";
            // Sent through SendAsyncMessage, which takes no error message, unlike the SendMessage
            // calls in most other methods.
            SendAsyncMessage(cmd);
        }

        public void OnACLEReleaseRequest()
        {
            string cmd = "(wb-try-release-acle)";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when requesting release of license"));
        }

        #region SetUpdatedAppTitle

        /// <summary>
        /// Sets the application container title. The title remains appended
        /// as a prefix string until set to another title
        /// </summary>
        /// <param name="coordinate">Coordinate</param>
        /// <param name="systemName">SystemNAme</param>
        public void SetUpdatedAppTitle(string coordinate, string systemName)
        {
            // A null or empty argument never clears the stored value, so each part keeps its last
            // non-empty value. A command is built only when at least one stored part actually
            // differs from the new one.
            bool changed = false;
            if (!string.IsNullOrEmpty(systemName))
            {
                if (_systemName != systemName)
                {
                    changed = true;
                    _systemName = systemName;
                }

            }
            if (!string.IsNullOrEmpty(coordinate))
            {
                if (_systemCoord != coordinate)
                {
                    changed = true;
                    _systemCoord = coordinate;
                }
            }
            if (changed)
            {
                // With coordinate B and name Fluid Flow the result is (wb-pre-append-title
                // "B:Fluid Flow"); with no coordinate stored, only the name is sent. Double quotes
                // in the name are turned into spaces so they cannot close the Scheme string early.
                string cmd = "(wb-pre-append-title \"";
                if (!string.IsNullOrEmpty(_systemCoord))
                {
                    cmd += _systemCoord + ":";
                }
                cmd += _systemName.Replace('"', ' ') + "\")";
                SendAsyncMessage(cmd);
            }
        }

        #endregion

        public void UpdateMeshAndModel(string meshReadCmd, string bcFileName)
        {
            // Both arguments are inserted as double-quoted strings in the order mesh read command,
            // then BC file name.
            string cmd = "(wb-update-model-source \"" + meshReadCmd + "\" \"" + bcFileName + "\")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when updating mesh and settings"));
        }

        public void UpdatePreReadCaseSettings(Dictionary<string, List<string>> fileList)
        {
            string cmd = "(wb-update-preread-model-settings  ";
            // A null list is sent as #f. Otherwise each key with at least one file becomes (cons
            // "key"(list "f1" "f2" )) inside an outer (list ...). Keys with empty lists are
            // skipped, so a dictionary holding only empty lists yields an empty (list )).
            if (fileList == null)
            {
                cmd += " #f)";
            }
            else
            {
                cmd += " (list ";
                foreach (string dbfileName in fileList.Keys)
                {
                    if (fileList[dbfileName].Count >= 1)
                    {
                        cmd += "(cons \"" + dbfileName + "\"(list ";
                        foreach (string datafileName in fileList[dbfileName])
                        {
                            cmd += "\"" + datafileName + "\" ";
                        }
                        cmd += ")) ";
                    }
                }
                cmd += "))";
            }
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when updating input file list"));
        }

        /// <summary>
        /// This method converts a double value into scheme representation, and sends it to Fluent
        /// </summary>
        /// <param name="id">The identifier name, the first item of the pair.
        /// Scheme symbol expected, such as "id", "name", NOT '"id"'</param>
        /// <param name="value">The actual parameter value to write into Fluent</param>
        public void SetInputParameterValue(string name, string id, double value)
        {
            // The name is sent as a string and the id as a quoted symbol. The value uses
            // exponential format with the invariant culture, so 1.5 becomes 1.500000e+000 and the
            // decimal separator is always a period.
            string cmd = "(wb-set-input-parameter-value \"" + name + "\" '" + id +
                            " " + value.ToString("e", CultureInfo.InvariantCulture) + " )";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when setting parameter value"));
        }

        public void SendContainerInfo(int upstream, int connections, int internallyProvided, bool isShared)
        {
            // Counts are formatted with the invariant culture and the shared flag becomes #t or
            // #f. For example, 1, 2, 0 and true give (wb-set-container-info 1 2 0 #t).
            string cmd = "(wb-set-container-info " + upstream.ToString(CultureInfo.InvariantCulture) + " "
                + connections.ToString(CultureInfo.InvariantCulture) + " "
                + internallyProvided.ToString(CultureInfo.InvariantCulture) + " "
                + (isShared ? "#t" : "#f") + ")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when setting connection information"));
        }

        public void ChangeDirectory(string dirName)
        {
            // Trailing backslashes are removed first, so C:\work\ is sent as C:\work. A null
            // directory throws NullReferenceException before anything is sent.
            string cmd = "(wb-changedir \"" + dirName.TrimEnd(new char[] { '\\' }) + "\")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when changing working directory to {0}", dirName));
        }

        public void SetSystemDir(string dirName)
        {
            // Uses the same trailing-backslash trimming as ChangeDirectory, applied to the system
            // directory.
            string cmd = "(wb-set-system-dir \"" + dirName.TrimEnd(new char[] { '\\' }) + "\")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when setting system directory to {0}", dirName));
        }

        public void CreateS2sData(string fileName)
        {
            string cmd = "(ti-write-sglobs \"" + fileName + "\")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when creating S2s data file"));
        }

        public void Interrupt()
        {
            string cmd = "(wb-interrupt)";
            SendAsyncMessage(cmd);
        }

        /// <summary>
        /// Flag this session so that save is not needed after context change
        /// </summary>
        /// <param name="isNeeded"></param>
        public void SendSetupSaveNeeded(bool isNeeded)
        {
            string cmd = null;
            // true sends (set-setup-save-needed #t) and false sends #f, both with the same error
            // text.
            if (isNeeded)
            {
                cmd = "(set-setup-save-needed #t)";
            }
            else
            {
                cmd = "(set-setup-save-needed #f)";
            }
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during execution of an internal command"));
        }

        public void SetBaseName(string baseName)
        {
            string cmd = "(wb-set-base-name \"" + baseName + "\")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during execution of an internal command"));
        }

        public void ApplyMeshOperations(string savedOperations)
        {
            // Backslashes are doubled before quotes are escaped; in the other order, the
            // backslashes just added for the quotes would be doubled too. For example, c:\x"y
            // becomes c:\\x\"y inside the string. A second message is passed along with the error
            // text.
            string cmd = "(wb-apply-mesh-operations \"" + savedOperations.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\" )";
            SendMessage(cmd, Message.Format("An error occured in FLUENT when applying mesh operations."), Message.Format("The mesh modification operations failed.\n"));
        }

        public void InitializeFluentSession(string workDir, bool isSolution, bool isConnectToSC, string systemType)
        {
            // Builds a quoted association list of five dotted pairs: the working directory, system
            // type and version as strings, and the solution and connection flags as #t or #f.
            string argString = "(";
            argString += "(work-dir . \"" + workDir + "\")";
            argString += "(system-type . \"" + systemType + "\")";
            argString += "(is-sol . " + (isSolution ? "#t" : "#f") + ")";
            argString += "(wb-version . \"16.0.2013.11.18.01\")";
            argString += "(is-connected-to-sc . " + (isConnectToSC ? "#t" : "#f") + ")";
            argString += ")";
            string cmd = "(wb-load-pre-setup-info '" + argString + ")";
            SendMessage(cmd, Message.Format("An error occurred when initializing FLUENT session"));
            // After the pre-setup information is sent, the system directory is also set to
            // workDir, but only when the shared GlobalCommunicatorCache.reuseEditorSessionForDP
            // flag is on.
            if (Fluent.Data.GlobalCommunicatorCache.reuseEditorSessionForDP)
                SetSystemDir(workDir);
        }

        public void UpdateSetupInfo(Dictionary<string, string> info)
        {
            string args = string.Empty;
            foreach (KeyValuePair<string, string> pair in info)
            {
                // Only a case-file value starting with ( is sent unquoted, as a Scheme list; every
                // other value, including an empty one, is quoted as a string. So {case-file: (a
                // b)} gives (case-file . (a b)), while {x: y} gives (x . "y").
                if(!string.IsNullOrEmpty(pair.Value) && (pair.Value[0] == '(') && pair.Key == "case-file")
                {
                    args += "(" + pair.Key + " . " + pair.Value + ")";
                }
                else
                    args += "(" + pair.Key + " . \"" + pair.Value + "\")";
            }
            args = "(" + args + ")";
            args = "(wb-load-case-setting-info '" + args + ")";
            SendMessage(args, Message.Format("An error occured in FLUENT while applying case and settings informatins."));
        }

        public void PostReadSettingsInfo(bool originalMesh, int runNumber, bool checkGridOnLoad,
                    bool solutionNeedsRefresh)
        {
            string args = string.Empty;
            // Builds four dotted pairs. For false, 3, true, false the result is
            // (wb-load-post-setup-info '((original-mesh . #f)(run-number . 3)(check-grid .
            // #t)(sol-needs-refresh . #f))).
            args = "(original-mesh . " + (originalMesh ? "#t" : "#f") + ")";
            args += "(run-number . " + runNumber + ")";
            args += "(check-grid . " + (checkGridOnLoad ? "#t" : "#f") + ")";
            args += "(sol-needs-refresh . " + (solutionNeedsRefresh ? "#t" : "#f") + ")";
            args = "(" + args + ")";
            args = "(wb-load-post-setup-info '" + args + ")";
            SendMessage(args, Message.Format("An error occured in FLUENT while applying case and settings informatins."));
        }

        public void ProjectAboutToSave()
        {
            string cmd = "(wb-project-about-to-save)";
            SendMessage(cmd, Message.Format("An error occured in FLUENT during closing Monitors Port"));
        }

        public void ReadModelInfo(string bcFileName, string profileFileName)
        {
            // Both file names are quoted strings. A second message about possible incompatibility
            // with the mesh is passed alongside the error text.
            string cmd = "(wb-read-model-info \"" + bcFileName + "\" \"" + profileFileName + "\")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when reading model information."),
                Message.Format("The model information may not be compatible with the mesh"));
        }

        public void SetCortexState(string state)
        {
            // Uses the same escape order as ApplyMeshOperations: backslashes are doubled first,
            // then double quotes are escaped, so the state text survives as one Scheme string.
            string cmd = "(wb-apply-cx-state-and-surfaces \"" + state.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\" )";
            SendMessage(cmd, Message.Format("An error occured in FLUENT when applying cx state information."), Message.Format("The cortex state and surfaces could not be updated"));
        }

        public void UpdateSolution(bool resumeSolution)
        {
            // A resumed solution passes #t, a fresh update #f.
            string cmd = "(wb-update-solution " + (resumeSolution ? "#t" : "#f") + " )";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during update of solution"));
        }

        public void CheckGrid(bool isSetupMesh)
        {
            string cmd = "(wb-grid-check ";
            // isSetupMesh selects #t; otherwise #f is sent.
            if (!isSetupMesh)
                cmd += " #f)";
            else
                cmd += " #t)";

            SendMessage(cmd, Message.Format("An error occurred in FLUENT when checking the mesh"));
        }

        public void CheckSetupStatus(bool check)
        {
            // check selects #t; otherwise #f is sent. Only the amount of leading whitespace
            // differs between the two branches.
            string argForCheck = "  #f";
            if (check)
                argForCheck = " #t";
            string cmd = "(wb-check-setup " + argForCheck + ")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when checking the setup"));
        }

        public void OpenRunCalculationPage()
        {
            string cmd = "(wb-open-solve-iterate-page)";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during execution of an internal command"));
        }

        public void CheckMeshCompatibility()
        {
            string cmd = "(wb-check-mesh-compatibility)";
            SendMessage(cmd, Message.Format("An error occured in FLUENT during checking mesh compatibility"));
        }

        public void ClearSolutionHistoryData()
        {
            // Clears the history by sending an empty list with -1, through the same Scheme
            // function that UpdateSolutionHistoryData uses.
            string cmd = "(wb-update-solution-points-by-one (list ) -1 )";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when updating the solution history"));
        }

        public void UpdateSolutionHistoryData(string solution, int currentSolution)
        {
            // A currentSolution of -2 is sent as #f, and any other value as its number. solution
            // is inserted without quoting, so the caller must pass a complete Scheme expression.
            string cmd = "(wb-update-solution-points-by-one " + solution + " " +
                (currentSolution == -2 ? "#f" : currentSolution.ToString()) + " )";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when updating the solution history"));
        }
        public void IsFinalDataImported()
        {
            string cmd = "(wb-is-final-data-imported)";
            SendMessage(cmd, Message.Format("An error occuerd in FLUENT when setting imported-final-data? flag"));
        }
        public void GetCouplingInfo()
        {
            string cmd = "(wb-send-coupling-info)";
            SendMessage(cmd, Message.Format("An error occured in FLUENT when retrieving coupling information"));
        }

        public void WbSetSystemCouplingEnabled(bool val)
        {
            // true sends #t and false sends #f to toggle coupling in the client.
            string cmd = "(wb-set-system-coupling-enabled " + (val ? "#t " : "#f") + ")";
            SendMessage(cmd, Message.Format("An error occured in FLUENT when retrieving coupling information"));
        }

        public void UpdateRunNumber(int currentRun)
        {
            // The run number is appended with default integer formatting, so run 4 gives
            // (wb-update-run-number 4).
            string cmd = "(wb-update-run-number " + currentRun + ")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during execution of an internal command"));
        }

        public void UpdatetoNewRun()
        {
            string cmd = "(wb-set-new-run #t)";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during execution of an internal command"));
        }

        public void SetMeshNeedsRefresh(bool geometrystatus, bool parameterStatus)
        {
            // Each status becomes #t or #f in order, so true and false give
            // (wb-set-mesh-needs-refresh #t #f  ).
            string cmd = "(wb-set-mesh-needs-refresh " + (geometrystatus ? "#t " : "#f ") +
                (parameterStatus ? "#t " : "#f ") + " )";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during execution of an internal command"));
        }

        public void SetSetupNeedsRefresh(bool meshStatus, bool parameterStatus)
        {
            // Same two-flag layout as SetMeshNeedsRefresh, sent to the setup refresh function.
            string cmd = "(wb-set-setup-needs-refresh " + (meshStatus ? "#t " : "#f ") +
                (parameterStatus ? "#t " : "#f ") + " )";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during execution of an internal command"));
        }

        public void SetSolutionNeedsRefresh(bool value)
        {
            string cmd = "(wb-set-solution-needs-refresh " + (value ? "#t" : "#f") + " )";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during execution of an internal command"));
        }

        public void RaiseError(string errMessage)
        {
            // The message text is placed between double quotes exactly as given.
            string cmd = "(wb-raise-error \"" + errMessage + "\")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during execution of an internal command"));
        }
        
        // This is to be used for debugging in the fluent console only.
        public void UnlockWaitingApplication()
        {
            // Sends #f to the client's wait function through the normal SendMessage path.
            string cmd = "(cx-ext-wait-for-message #f)";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during execution of an internal command"));
        }


        public void UpdateFluentPreferences(IProtectedContext context, Dictionary<string, bool> preferences)
        {
            string cmd = "(wb-set-preferences (list ";
            foreach (KeyValuePair<string, bool> kvpair in preferences)
            {
                // Keys are lower-cased with the current culture and sent as quoted symbols, so
                // {ShowGrid: true} gives (cons 'showgrid #t). All the pairs go inside a single
                // list.
                cmd += "(cons '" + kvpair.Key.ToLower() + (kvpair.Value ? " #t" : " #f") + ")";
            }
            cmd += "))";
            SendMessage(cmd, Message.Format("An error occured in FLUENT during updating Fluent Preferences"));
        }

        public void SetChartEnable(bool showConvChart)
        {
            // The chart flag maps to #t or #f.
            string cmd = "(wb-set-chart-enabled? " + (showConvChart ? "#t" : "#f") + " )";
            SendMessage(cmd, Message.Format("An error occured in FLUENT during Enable Fluent Chart"));
        }

        //Synchronous call, therefore be careful to use only in Project Save
        public void DumpPendingRunStatus(IProtectedContext context)
        {
            string cmd = "(wb-dump-pending-run-status)";
            SendMessage(cmd, Message.Format("An error occured in FLUENT during saving Pending FLUENT run status"));
        }

        public void CheckContainer(bool isSolution)
        {
            // isSolution maps to #t, otherwise #f.
            string cmd = "(wb-set-container " + (isSolution ? "#t" : "#f") + " )";
            SendMessage(cmd, Message.Format("An error occured in FLUENT during sending container info"));
        }

        public void GetSchedulerJobId()
        {
            string cmd = "(wb-send-scheduler-job-id)";
            SendMessage(cmd, Message.Format("An error occured in FlUENT during sending SGE job id"));
        }

        public void UpdateAnsoftSelection(Dictionary<string, string> ansoftData)
        {
            string cmd = "(wb-update-ansoft-selection '(list ";
            // An empty dictionary replaces the partly built command with a quoted empty list.
            // Otherwise SelectedZones and SelectedFaceZones values are inserted unquoted, as
            // Scheme data, and any other value is a quoted string placed directly after its key,
            // as in (Name"x").
            if (ansoftData.Count == 0)
            {
                cmd = "(wb-update-ansoft-selection '())";
            }
            else
            {
                foreach (KeyValuePair<string, string> kvpair in ansoftData)
                {
                    if (kvpair.Key == "SelectedZones" || kvpair.Key == "SelectedFaceZones")
                    {
                        cmd += "(" + kvpair.Key + " " + kvpair.Value + ")";
                    }
                    else
                    {
                        cmd += "(" + kvpair.Key + "\"" + kvpair.Value + "\")";
                    }
                }
                cmd += "))";
            }
            SendMessage(cmd, Message.Format("An error occured in Fluent during setting ansoft selections"));
        }

        public void UpdateEMLossData(string value, string ansoftInstallPath, bool needGenerate)
        {
            // The value is spliced in right after a quote mark, followed by the install path as a
            // quoted string and the regenerate flag as #t or #f.
            string cmd = "(wb-update-em-loss-data '" + value + "\"" + ansoftInstallPath + "\"" + (needGenerate ? "#t" : "#f") + ")";
            SendMessage(cmd, Message.Format("An error occured in Fluent during setting ansoft xml string value"));
        }

        public void WriteAnsoftFeedbackFile()
        {
            string cmd = "(em-write-feedback-file)";
            SendMessage(cmd, Message.Format("An error occured in Fluent during writing temperature feedback file"));
        }

        public void EnableProgressWriting(bool value)
        {
            string cmd = "(wb-enable-progress-writing " + (value ? "#t" : "#f") + ")";
            SendMessage(cmd, Message.Format("An error occured in Fluent during enabling progress status writing"));
        }

        public void SendSchemeMessage(string exp)
        {
            SendMessage(exp, Message.Format("Error occured in executing scheme expression"));
        }

        public void EnableRomFeature()
        {
            // Two menu commands are sent in order: the add-on module is loaded first, then the rom
            // builder is enabled. Only the first needs quote escaping, because the second contains
            // no double quotes.
            string cmd = "(load-addon-module \"rom\")";
            cmd = cmd.Replace("\"", "\\\"");
            //v14.5 use ti_menu_load_string to make the console display, C141475
            cmd = string.Format(CultureInfo.InvariantCulture, "(ti-menu-load-string \"{0}\")", cmd);
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during ROM call"));
            cmd = "/solve/rombuilder/enable? yes";
            cmd = string.Format(CultureInfo.InvariantCulture, "(ti-menu-load-string \"{0}\")", cmd);
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during ROM call"));
        }

        public void SaveDxRomSnapshot(string completName, string reducedFieldNames, string zonesNames)
        {
            // Variables and zones are selected before the snapshot is written, each in a separate
            // message. Only the snapshot name is quoted and escaped; the field and zone lists go
            // in as plain space-separated menu input.
            string cmd = "/solve/rombuilder/select-variables " + reducedFieldNames;
            cmd = string.Format(CultureInfo.InvariantCulture, "(ti-menu-load-string \"{0}\")", cmd);
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during ROM call"));
            cmd = "/solve/rombuilder/select-zones " + zonesNames;
            cmd = string.Format(CultureInfo.InvariantCulture, "(ti-menu-load-string \"{0}\")", cmd);
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during ROM call"));
            cmd = "/solve/rombuilder/write-snapshot \"" + completName + "\"";
            cmd = cmd.Replace("\"", "\\\"");
            cmd = string.Format(CultureInfo.InvariantCulture, "(ti-menu-load-string \"{0}\")", cmd);
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during ROM call"));
        }

        #endregion

        protected override string _GetExecutableName()
        {
            // Unix platforms get the bare executable name, and every other PlatformID value gets
            // the .exe suffix.
            if (Environment.OSVersion.Platform == PlatformID.Unix)
                return "fluent";
            return "fluent.exe";
        }

        protected override string _GetExitCommand()
        {
            // Supplies the Scheme expression that the base communicator sends as the client's exit
            // command.
            return "(wb-exit)";
        }
    }
}
