/*
 * Builds Scheme-style command expressions and hands them to the send and start methods inherited
 * from CortexCommunicator, which talks to an external solver process. The two launch helpers
 * assemble command-line option strings and pass them to StartClient. Most other methods format one
 * parenthesised expression and call SendMessage with a formatted error text. In these expressions,
 * file names and text go in double quotes, booleans become #t or #f, and numbers use invariant
 * culture. A few notifications (upstream change, title, interrupt) go through SendAsyncMessage,
 * which takes no error text. The only state kept here is the StartedInternally flag and the last
 * system name and coordinate sent for the title.
 */
using Melviren.Utilities;
using Melviren.UI;
using System;
using System.Collections.Generic;
using Melviren.Core;
using Melviren.Fluent.Common;
using Melviren.Fluent.Cortex;
using Melviren.Core.Locale;
using System.Globalization;
using Melviren.Core.Process;
using Melviren.Core.Commands;
using System.IO;

namespace Melviren.Fluent
{
    public class FluentCommunicator : CortexCommunicator
    {
        public FluentCommunicator(IFluentApp item, CommandContext context)
            : base(item, context)
        {
            // After construction, only the StartedInternally setter changes this flag.
            _startedInternally = false;
        }

        private bool _startedInternally;
        public bool StartedInternally
        {
            get { return _startedInternally; }
            set { _startedInternally = value; }
        }

        /// <summary>
        /// Only ThreeD and TwoD add a dimension flag; any other dimension value launches with no
        /// dimension option. Example: ThreeD, "C:\w" and "s.xml" give the options --dim_3d 1,
        /// --working_dir "C:\w", --launcher_setting_file "s.xml" and --enable_pre_post.
        /// </summary>
        public bool ShowLauncher(string settingsFileName, CaseDimension dimension, string workDir, LauncherEditMode editMode)
        {            
            List<string> cmdLineOptions = new List<string>();
            //Set the dimension
            if (dimension == CaseDimension.ThreeD)
                cmdLineOptions.Add("--dim_3d 1");
            else if (dimension == CaseDimension.TwoD)
                cmdLineOptions.Add("--dim_2d 1");
            // The path is wrapped in double quotes so that a directory containing spaces stays a
            // single option value.
            cmdLineOptions.Add("--working_dir \"" + workDir + "\"");
            cmdLineOptions.Add("--launcher_setting_file \"" + settingsFileName + "\"");
            cmdLineOptions.Add("--enable_pre_post");

            // Returns whatever StartClient reports. Unlike StartFluent, this passes false for both
            // boolean flags and the caller's edit mode.
            return StartClient(false,editMode,false, cmdLineOptions);
        }

        /// <summary>
        /// Sends the same setting-file and working-directory options as ShowLauncher, but in
        /// reverse order and with no dimension or pre/post flag. The edit mode is fixed to NoEdit,
        /// the batch flag comes from the caller, and the StartClient result is discarded.
        /// </summary>
        public void StartFluent(string settingsFileName, string workDir, bool batchMode)
        {
            List<string> cmdLineOptions = new List<string>();
            cmdLineOptions.Add("--launcher_setting_file \"" + settingsFileName + "\"");
            cmdLineOptions.Add("--working_dir \"" + workDir + "\"");
            this.StartClient(batchMode, LauncherEditMode.NoEdit, true, cmdLineOptions);
        }

        public void InitFluentSession()
        {
            string cmd = "(wb-init-fluent-session)";
            SendMessage(cmd, Message.Format("An error occurred when initializing FLUENT session"));
        }

        public void CheckFluentCompatibility()
        {
            // The version string is a fixed literal, sent as a quoted argument.
            string cmd = "(wb-check-version-compatibility \"12.1.2009.08.13.00\")";
            SendMessage(cmd, Message.Format("An error occurred when checking compatibility of FLUENT application with WB"));
        }

        public void ReadCase(string fileName)
        {
            string cmd = "(wb-read-case \"" + fileName + "\")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when reading case {0}", fileName));
        }

        public void ReadCaseWithWarningsDisabled(string fileName)
        {
            // The two trailing arguments are quoted Scheme symbols placed after the file name.
            string cmd = "(wb-read-case \"" + fileName + "\" \'cas \'warnings-disabled)";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when reading case {0}", fileName));
        }

        /// <summary>
        /// Any existing file at that path is deleted before the start request is sent, so the new
        /// transcript does not follow earlier content.
        /// </summary>
        public void StartTranscript(string fileName)
        {
            //if the transcript exists delete it
            if (File.Exists(fileName))
                File.Delete(fileName);
            string cmd = "(wb-start-transcript-file \"" + fileName + "\")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when enabling writing of transcript file {0}", fileName));
        }

        public void StopTranscript()
        {
            string cmd = "(wb-stop-transcript-file)";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when disabling writing of transcript file"));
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
            string cmd = "(wb-read-init-data \"" + fileName + "\")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when reading initial data file {0}", fileName));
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

        /// <summary>
        /// The command text is sent exactly as given, with nothing wrapped around it, so the caller
        /// must supply a complete expression. The same text is embedded in the error message.
        /// </summary>
        public void MenuLoad(string cmd)
        {
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when executing command {0}", cmd));
        }

        public void OnUpstreamChange(bool meshChanged, bool paramChanged)
        {
            // Example: meshChanged true and paramChanged false give "(wb-on-upstream-change #t
            // #f)".
            string cmd = "(wb-on-upstream-change " + (meshChanged?"#t ":"#f ") + (paramChanged?"#t ":"#f") + ")";
            SendAsyncMessage(cmd);
        }

        public void OnACLEReleaseRequest()
        {
            string cmd = "(wb-try-release-acle)";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when requesting release of license"));
        }

        /// <summary>
        /// These keep the last non-empty name and coordinate across calls, so the title is only
        /// resent when one of them changes.
        /// </summary>
        private string _systemName = "";
        private string _systemCoord = "";
        public void SetUpdatedAppTitle(string systemCoord, string systemName)
        {
            bool hasChanged = false;
            // A null or empty argument leaves the stored value as it was and does not count as a
            // change.
            if (systemName != null && systemName != "" && _systemName != systemName)
            {
                hasChanged = true;
                _systemName = systemName;
            }
            if (systemCoord != null && systemCoord != "" && _systemCoord != systemCoord)
            {
                hasChanged = true;
                _systemCoord = systemCoord;
            }

            if (hasChanged)
            {
                // Example: coordinate "A2" and name "Fluid" give (wb-pre-append-title "A2:Fluid").
                // While no coordinate has ever been stored, only the name is sent. A coordinate
                // change with no stored name gives "A2:".
                string cmd = "(wb-pre-append-title \"";
                if (_systemCoord != "")
                    cmd += _systemCoord + ":";
                cmd += _systemName + "\")";
                SendAsyncMessage(cmd);
            }
        }

        public void UpdateMeshAndModel(string meshReadCmd, string bcFileName)
        {
            string cmd = "(wb-update-model-source \"" + meshReadCmd + "\" \""+ bcFileName + "\")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when updating mesh and settings"));
        }

        /// <summary>
        /// A null dictionary sends #f. Otherwise each key with at least one file becomes (cons
        /// "key"(list "f1" "f2" )), and keys with empty lists are left out. Example: {"p":
        /// ["a","b"]} sends (list (cons "p"(list "a" "b" )) ). An empty dictionary sends an empty
        /// (list ).
        /// </summary>
        public void UpdatePreReadCaseSettings(Dictionary<string, List<string>> flist)
        {
            string cmd = "(wb-update-preread-model-settings  ";
            if (flist == null)
                cmd += " #f)";
            else
            {
                cmd += " (list ";
                foreach (string key in flist.Keys)
                {
                    if (flist[key].Count >= 1)
                    {
                        cmd += "(cons \"" + key + "\"(list ";
                        foreach (string file in flist[key])
                            cmd += "\"" + file + "\" ";
                        cmd += ")) ";
                    }
                }
                cmd += "))";
            }
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when updating input file list"));
        }

        public void SetInputParameterValue(string id, double val)
        {
            // The leading quote makes the id a Scheme symbol. Invariant culture keeps the decimal
            // point, so 1.5 is sent as 1.5 and not as 1,5.
            string cmd = "(wb-set-input-parameter-value '" + id + " " + val.ToString(CultureInfo.InvariantCulture) + " )";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when setting parameter value"));
        }

        public void SendContainerInfo(int nUpstreams, int nConnections, int nInternallyProvided, bool isShared)
        {
            // Example: (2, 3, 1, true) gives "(wb-set-container-info 2 3 1 #t)".
            string cmd = "(wb-set-container-info " + nUpstreams.ToString(CultureInfo.InvariantCulture) + " " + nConnections.ToString(CultureInfo.InvariantCulture) + " " + nInternallyProvided.ToString(CultureInfo.InvariantCulture) + " " + (isShared ? "#t" : "#f") + ")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when setting connection information"));
        }
        public void ChangeDirectory(string dirName)
        {
            // Trailing backslashes are trimmed, so "C:\work\" is sent as "C:\work". The error text
            // still shows the untrimmed name, and dirName must not be null.
            string cmd = "(wb-changedir \"" + dirName.TrimEnd('\\') + "\")";
            this.SendMessage(cmd, Message.Format("An error occurred in FLUENT when changing working directory to {0}", dirName));
        }

        public void CheckPoint()
        {
            string cmd = "(wb-checkpoint)";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when trying to checkpoint"));
        }

        public void Interrupt()
        {
            string cmd = "(wb-interrupt)";
            // Sent through the async path, so unlike the other commands no error text is supplied.
            this.SendAsyncMessage(cmd);
        }

        public void SendSetupSaveNeeded(bool isNeeded)
        {
            string cmd = null;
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

        public void ReadModelInfo(string bcFileName, string profileFileName)
        {
            string cmd = "(wb-read-model-info \"" + bcFileName + "\" \"" + profileFileName + "\")";
            // This overload also receives a second message, giving the likely cause of the
            // failure.
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when reading model information."), Message.Format("The model information may not be compatible with the mesh"));
        }

        public void SetCortexState(string cxState)
        {
            // Backslashes are doubled before quotes are escaped. The reverse order would double
            // the backslashes added for the quotes. Example: a"b\c becomes a\"b\\c inside the
            // quoted argument.
            string cmd = "(wb-apply-cx-state-and-surfaces \"" + cxState.Replace("\\","\\\\").Replace("\"","\\\"") + "\" )";
            SendMessage(cmd, Message.Format("An error occuredin FLUENT when applying cx state information."), Message.Format("The cortex state and surfaces could not be updated"));
        }

        public void UpdateSolution(bool resumeSolution)
        {
            string cmd = "(wb-update-solution " + (resumeSolution ? "#t" : "#f") + " )";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during update of solution"));
        }

        public void CheckGrid(bool isSetupMesh)
        {
            string cmd = "(wb-grid-check ";
            if (!isSetupMesh)
                cmd += " #f)";
            else
                cmd += " #t)";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when checking the mesh"));
        }

        public void CheckSetupStatus(bool CheckGrid)
        {
            // Both branches only add whitespace before the boolean, so the expression is either
            // (wb-check-setup  #t) or (wb-check-setup   #f).
            string grid = "  #f";
            if (CheckGrid)
                grid = " #t";
            string cmd = "(wb-check-setup " + grid + ")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when checking the setup"));
        }

        public void OpenRunCalculationPage()
        {
            //Select the solve iterate panel
            string cmd = "(wb-open-solve-iterate-page)";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during execution of an internal command"));
        }

        public void SetOriginalMesh(bool value)
        {
            string cmd = "(wb-set-original-mesh " + (value ? "#t" : "#f") + ")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during execution of an internal command"));
        }

        public void UpdateSolutionHistoryData(string SolutionList, int currentSolution)
        {
            // SolutionList is inserted without quotes, so it must already be valid expression
            // text. The integer follows after a space.
            string cmd = "(wb-update-solution-points " + SolutionList + " " + currentSolution + " )";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT when updating the solution history"));
        }

        public void UpdateRunNumber(int currentRun)
        {
            string cmd = "(wb-update-run-number " + currentRun + ")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during execution of an internal command"));
        }

        public void UpdatetoNewRun()
        {
            string cmd = "(wb-set-new-run #t)";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during execution of an internal command"));
        }

        public void SetSetupNeedsRefresh(bool meshStatus, bool parameterStatus)
        {
            string cmd = "(wb-set-setup-needs-refresh " + (meshStatus ? "#t " : "#f ") + (parameterStatus ? "#t " : "#f ") + " )";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during execution of an internal command"));
        }

        public void SetSolutionNeedsRefresh(bool value)
        {
            string cmd = "(wb-set-solution-needs-refresh " + (value ? "#t" : "#f") + " )";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during execution of an internal command"));
        }

        public void RaiseError(string errMessage)
        {
            string cmd = "(wb-raise-error \"" + errMessage + "\")";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during execution of an internal command"));
        }

        public void UnlockWaitingApplication()
        {
            // Unlike the surrounding commands, this uses a cx- function rather than a wb- one,
            // passing #f.
            string cmd = "(cx-ext-wait-for-message #f)";
            SendMessage(cmd, Message.Format("An error occurred in FLUENT during execution of an internal command"));
        }

        /// <summary>
        /// Unix gets "fluent"; Win32NT and every other platform ID get "fluent.exe".
        /// </summary>
        protected override string _GetExecutableName()
        {
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
            {
                return "fluent.exe";
                
            }
            else if (Environment.OSVersion.Platform == PlatformID.Unix)
            {   
                return "fluent";
            }            
            return "fluent.exe";
        }

        protected override string _GetExitCommand()
        {
            // This expression is what the base class receives as the exit command.
            return "(wb-exit)";
        }
    }
}
