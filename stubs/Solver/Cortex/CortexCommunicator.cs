// Stand-in for the solver's client (Melmedex.Fluent.Cortex.CortexCommunicator), the base class of
// the add-in's FluentCommunicator. It starts the stand-in solver process (this assembly's own
// program) on this machine and exchanges scheme expressions with it over standard input and
// output, in the line format described in Process/Wire.cs. Not the real solver client.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Xml;
using Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants;
using Melmedex.Core.Commands;
using Melmedex.Core.Locale;
using Melmedex.Core.Messaging;
using Melmedex.Fluent.External;
using Melmedex.Fluent.Solver.Process;

namespace Melmedex.Fluent.Cortex
{
    public abstract class CortexCommunicator
    {
        /// <summary>The solver option that carries the application arguments as one quoted value.</summary>
        internal const string AppArgumentsOption = "--app_args";

        private const int ErrorTailLines = 20;

        private readonly ICortexDrivenApp _app;
        private readonly object _exchangeLock = new object();
        private readonly object _applicationLock = new object();
        private readonly Queue<string> _errorTail = new Queue<string>();
        private readonly List<Dictionary<string, string>> _events = new List<Dictionary<string, string>>();

        private System.Diagnostics.Process _process;
        private StreamWriter _input;
        private StreamReader _output;
        private int _processId = -1;
        private int _pendingReplies;
        private bool _sessionOpen;

        // File mode: the expressions of a run that starts later.
        private readonly List<string> _journal = new List<string>();
        private string _pendingJournalPath;

        private string _schedulerName;
        private string _schedulerJobId;

        protected CortexCommunicator(ICortexDrivenApp app, IFullContext context)
        {
            _app = app;
            JournalContext = context;
            ConnectionMode = CommunicatorMode.Cortex;
        }

        /// <summary>The solver's program name, used in messages.</summary>
        protected abstract string _GetExecutableName();

        /// <summary>The expression that ends a solver session.</summary>
        protected abstract string _GetExitCommand();

        public CommunicatorMode ConnectionMode { get; private set; }

        /// <summary>The context the communicator was made in; journal commands are recorded under it.</summary>
        public IFullContext JournalContext { get; }

        /// <summary>The command line of the last start; in File mode, the run that is still to come.</summary>
        public CortexLaunchInfo LaunchInfo { get; private set; }

        public bool IsEditorAlive
        {
            get
            {
                var process = _process;
                return process != null && !process.HasExited;
            }
        }

        /// <summary>True while a message waits for the solver's reply.</summary>
        public bool IsEditorBusy { get; set; }

        /// <summary>The stand-in solver has no user interface, so it never has a dialog open.</summary>
        public bool IsModalDialogOpen
        {
            get { return false; }
        }

        public int GetCortexProcessId
        {
            get { return _processId; }
        }

        /// <summary>
        /// Licence check. The stand-in stands in for a licence server and ALWAYS refuses: this is
        /// always false. No setting, environment variable, file or argument changes that, and
        /// there is no key.
        /// </summary>
        public bool IsLicenseAvailable
        {
            get { return false; }
        }

        /// <summary>
        /// Asks for a solver licence. The stand-in stands in for a licence server that ALWAYS
        /// refuses: this never grants a licence and never makes IsLicenseAvailable true. No
        /// setting, environment variable, file or argument changes that, and there is no key.
        /// </summary>
        public void AcquireLicense(IFullContext context)
        {
        }

        /// <summary>Held while the caller works with the solver; nested use on one thread is allowed.</summary>
        public IReadWriteLock GetApplicationLock
        {
            get { return new ApplicationLock(_applicationLock); }
        }

        /// <summary>The stand-in solver has no user interface to lock, so this changes nothing.</summary>
        public void LockApplication()
        {
        }

        /// <summary>The stand-in solver has no user interface to unlock, so this changes nothing.</summary>
        public void UnlockApplication()
        {
        }

        /// <summary>The folder of the solver's helper programs: here, the stand-in solver's own folder.</summary>
        public static string GetFluentIncPath(bool create)
        {
            return Path.GetDirectoryName(typeof(CortexCommunicator).Assembly.Location);
        }

        /// <summary>A running session turns batch; a pending run's session stays in File mode, writing its journal.</summary>
        public void SetBatchMode()
        {
            if (ConnectionMode != CommunicatorMode.File)
            {
                ConnectionMode = CommunicatorMode.Batch;
            }
        }

        /// <summary>Kept with the session; the stand-in submits nothing to a job scheduler.</summary>
        public void SetSchedulerName(string schedulerName)
        {
            _schedulerName = schedulerName;
        }

        /// <summary>Kept with the session; the stand-in submits nothing to a job scheduler.</summary>
        public void SetSchedulerJobId(string jobId)
        {
            _schedulerJobId = jobId;
        }

        public void PublishError(string errorMessage, string[] arguments, string details)
        {
            MessageLog.Publish(MessageType.Error, Message.Format(errorMessage, arguments), details);
        }

        #region start

        protected bool StartClient(bool batchMode, LauncherEditMode editMode, bool startSession, string workDir,
            List<string> additionalArgs, List<string> csArgs)
        {
            return StartClient(batchMode, editMode, startSession, false, workDir, additionalArgs, csArgs, null);
        }

        protected bool StartClient(bool batchMode, LauncherEditMode editMode, bool startSession, string workDir,
            List<string> additionalArgs, List<string> csArgs, Dictionary<string, string> environmentVariables)
        {
            return StartClient(batchMode, editMode, startSession, false, workDir, additionalArgs, csArgs, environmentVariables);
        }

        /// <summary>
        /// Starts the solver. Without startSession only the launcher runs: the stand-in launcher
        /// has no dialog, so it checks the settings file, keeps it as it is and ends; the result
        /// says whether it accepted the settings. In pending mode no process starts: the
        /// expressions are kept for a journal and LaunchInfo holds the command line of the later
        /// run.
        /// </summary>
        protected bool StartClient(bool batchMode, LauncherEditMode editMode, bool startSession, bool pendingMode, string workDir,
            List<string> additionalArgs, List<string> csArgs, Dictionary<string, string> environmentVariables)
        {
            string launchArguments = string.Join(" ", (additionalArgs ?? new List<string>()).Where(a => !string.IsNullOrEmpty(a)));
            string appArguments = string.Join(" ", (csArgs ?? new List<string>()).Where(a => !string.IsNullOrEmpty(a)));
            LaunchInfo = new CortexLaunchInfo(launchArguments, appArguments);

            if (pendingMode)
            {
                lock (_exchangeLock)
                {
                    _journal.Clear();
                    _pendingJournalPath = null;
                }
                ConnectionMode = CommunicatorMode.File;
                OpenSession();
                return true;
            }

            string directory = string.IsNullOrEmpty(workDir) ? Directory.GetCurrentDirectory() : workDir;
            if (!Directory.Exists(directory))
            {
                throw new CortexUserReadableException(Message.Format("The working directory {0} of {1} does not exist.", directory, _GetExecutableName()));
            }

            if (!startSession)
            {
                var launcher = StartProcess(LaunchInfo.Arguments, directory, environmentVariables);
                try
                {
                    string greeting = launcher.StandardOutput.ReadLine();
                    launcher.StandardInput.Close();
                    launcher.WaitForExit();
                    return greeting != null && greeting.StartsWith(Wire.Ok, StringComparison.Ordinal) && launcher.ExitCode == 0;
                }
                finally
                {
                    launcher.Dispose();
                }
            }

            if (IsEditorAlive)
            {
                throw new CortexUserReadableException(Message.Format("{0} is already running for this communicator.", _GetExecutableName()));
            }
            Attach(StartProcess(LaunchInfo.Arguments, directory, environmentVariables));
            ConnectionMode = batchMode ? CommunicatorMode.Batch : CommunicatorMode.Cortex;
            OpenSession();
            return true;
        }

        /// <summary>
        /// Attaches to the results of a run that was started in pending mode: it reads the result
        /// file that run wrote, starts a solver session in that folder and loads the run's case
        /// and data into it.
        /// </summary>
        public void StartClientForPendingUpdate(IFullContext context, string resultFile)
        {
            if (!File.Exists(resultFile))
            {
                throw new CortexUserReadableException(Message.Format("The pending run left no result file {0}.", resultFile));
            }
            var result = new XmlDocument();
            try
            {
                result.Load(resultFile);
            }
            catch (XmlException e)
            {
                throw new CortexUserReadableException(Message.Format("The result file {0} of the pending run cannot be read: {1}", resultFile, e.Message));
            }
            string error = result.SelectSingleNode("/SolutionResult/Error")?.InnerText;
            if (!string.IsNullOrEmpty(error))
            {
                throw new CortexUserReadableException(Message.Format("The pending run failed: {0}", error));
            }
            string caseFile = result.SelectSingleNode("/SolutionResult/CaseFile")?.InnerText;
            string dataFile = result.SelectSingleNode("/SolutionResult/DataFile")?.InnerText;

            string directory = Path.GetDirectoryName(Path.GetFullPath(resultFile));
            LaunchInfo = new CortexLaunchInfo(string.Empty, string.Empty);
            Attach(StartProcess(string.Empty, directory, null));
            ConnectionMode = CommunicatorMode.Cortex;
            OpenSession();
            if (!string.IsNullOrEmpty(caseFile))
            {
                SendMessage("(wb-read-case \"" + SchemeText.Escape(caseFile) + "\")", Message.Format("The case of the pending run could not be read"));
            }
            if (!string.IsNullOrEmpty(dataFile))
            {
                SendMessage("(wb-read-data \"" + SchemeText.Escape(dataFile) + "\")", Message.Format("The data of the pending run could not be read"));
            }
        }

        /// <summary>Where the journal of a pending run goes; the expressions kept so far are written there.</summary>
        public void SetPendingJournalPath(string path)
        {
            lock (_exchangeLock)
            {
                _pendingJournalPath = path;
                if (ConnectionMode == CommunicatorMode.File)
                {
                    File.WriteAllLines(path, _journal);
                }
            }
        }

        private System.Diagnostics.Process StartProcess(string arguments, string directory, Dictionary<string, string> environmentVariables)
        {
            string program = typeof(CortexCommunicator).Assembly.Location;
            var startInfo = new ProcessStartInfo
            {
                UseShellExecute = false,
                CreateNoWindow = true,
                RedirectStandardInput = true,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                StandardOutputEncoding = new UTF8Encoding(false),
                StandardErrorEncoding = new UTF8Encoding(false),
                WorkingDirectory = directory,
            };
            if (Environment.OSVersion.Platform == PlatformID.Unix)
            {
                startInfo.FileName = "mono";
                startInfo.Arguments = "\"" + program + "\" " + arguments;
            }
            else
            {
                startInfo.FileName = program;
                startInfo.Arguments = arguments;
            }
            if (environmentVariables != null)
            {
                foreach (var variable in environmentVariables)
                {
                    startInfo.EnvironmentVariables[variable.Key] = variable.Value;
                }
            }
            try
            {
                return System.Diagnostics.Process.Start(startInfo);
            }
            catch (Exception e)
            {
                throw new CortexUserReadableException(Message.Format("{0} could not be started: {1}", _GetExecutableName(), e.Message));
            }
        }

        private void Attach(System.Diagnostics.Process process)
        {
            lock (_errorTail)
            {
                _errorTail.Clear();
            }
            process.ErrorDataReceived += (sender, e) =>
            {
                if (e.Data == null)
                {
                    return;
                }
                lock (_errorTail)
                {
                    _errorTail.Enqueue(e.Data);
                    while (_errorTail.Count > ErrorTailLines)
                    {
                        _errorTail.Dequeue();
                    }
                }
            };
            process.BeginErrorReadLine();

            var input = new StreamWriter(process.StandardInput.BaseStream, new UTF8Encoding(false)) { AutoFlush = true, NewLine = "\n" };
            string greeting = process.StandardOutput.ReadLine();
            string status = null;
            string reason = null;
            if (greeting != null)
            {
                Wire.Split(greeting, out status, out reason);
            }
            if (status != Wire.Ok)
            {
                if (greeting == null)
                {
                    reason = DescribeEnd(process);
                }
                try
                {
                    if (!process.HasExited)
                    {
                        process.Kill();
                    }
                }
                catch (InvalidOperationException)
                {
                }
                process.Dispose();
                throw new CortexUserReadableException(Message.Format("{0} did not start: {1}", _GetExecutableName(), reason));
            }
            lock (_exchangeLock)
            {
                _process = process;
                _processId = process.Id;
                _input = input;
                _output = process.StandardOutput;
                _pendingReplies = 0;
                _events.Clear();
            }
        }

        private void OpenSession()
        {
            _sessionOpen = true;
            _app?.SetCommunicator(this);
        }

        #endregion

        #region messages

        /// <summary>Sends an expression and returns the solver's reply as a scheme datum.</summary>
        public string SendMessage(string command, string errorMessage)
        {
            return Exchange(command, errorMessage, null, true);
        }

        /// <summary>Sends an expression; details is added to the error when the solver fails it.</summary>
        public string SendMessage(string command, string errorMessage, string details)
        {
            return Exchange(command, errorMessage, details, true);
        }

        /// <summary>Sends an expression named commandName; without waitForReply its reply is read later.</summary>
        public string SendMessage(string command, string commandName, string errorMessage, bool waitForReply)
        {
            if (string.IsNullOrEmpty(errorMessage))
            {
                errorMessage = Message.Format("{0} failed", commandName);
            }
            return Exchange(command, errorMessage, null, waitForReply);
        }

        /// <summary>Has the solver write its case and data now.</summary>
        public void CheckPoint()
        {
            SendMessage("(wb-checkpoint)", Message.Format("An error occurred in {0} while writing a checkpoint", _GetExecutableName()));
        }

        /// <summary>Sends an expression without waiting; a failure is published when its reply is read.</summary>
        public void SendAsyncMessage(string command)
        {
            Exchange(command, Message.Format("An error occurred in the solver"), null, false);
        }

        /// <summary>Reads the replies of the messages sent without waiting.</summary>
        public void FlushReplyEvents()
        {
            lock (_exchangeLock)
            {
                if (_process != null)
                {
                    ReadPendingReplies();
                    HandleEvents();
                }
            }
        }

        private string Exchange(string command, string errorMessage, string details, bool waitForReply)
        {
            if (ConnectionMode == CommunicatorMode.File)
            {
                AddToJournal(command);
                return string.Empty;
            }
            if (waitForReply)
            {
                if (!Monitor.TryEnter(_exchangeLock))
                {
                    throw new ApplicationBusyException(Message.Format("{0} is busy with another request.", _GetExecutableName()));
                }
            }
            else
            {
                Monitor.Enter(_exchangeLock);
            }
            try
            {
                EnsureRunning();
                Write(command);
                if (!waitForReply)
                {
                    _pendingReplies++;
                    return string.Empty;
                }
                IsEditorBusy = true;
                ReadPendingReplies();
                string status;
                string reply;
                Wire.Split(ReadLine(), out status, out reply);
                HandleEvents();
                if (status != Wire.Ok)
                {
                    throw new CortexCommandFailedException(errorMessage, reply, details);
                }
                return reply;
            }
            finally
            {
                IsEditorBusy = false;
                Monitor.Exit(_exchangeLock);
            }
        }

        private void AddToJournal(string command)
        {
            lock (_exchangeLock)
            {
                _journal.Add(command);
                if (_pendingJournalPath != null)
                {
                    File.AppendAllLines(_pendingJournalPath, new[] { command });
                }
            }
        }

        private void EnsureRunning()
        {
            if (_process == null)
            {
                throw new CortexNotAvailableException(Message.Format("There is no {0} process to communicate with.", _GetExecutableName()));
            }
            if (_process.HasExited)
            {
                throw new CortexNotAvailableException(DescribeEnd(_process));
            }
        }

        private void Write(string command)
        {
            try
            {
                _input.WriteLine(Wire.Encode(command));
            }
            catch (IOException)
            {
                throw new CortexNotAvailableException(DescribeEnd(_process));
            }
        }

        private string ReadLine()
        {
            string line;
            try
            {
                line = _output.ReadLine();
            }
            catch (IOException)
            {
                line = null;
            }
            if (line == null)
            {
                _process.WaitForExit();
                throw new CortexNotAvailableException(DescribeEnd(_process));
            }
            string status;
            string values;
            Wire.Split(line, out status, out values);
            if (status == Wire.Event)
            {
                _events.Add(values.Split('\n').Select(v => v.Split(new[] { '=' }, 2)).ToDictionary(v => v[0], v => v.Length > 1 ? v[1] : string.Empty));
                return ReadLine();
            }
            return line;
        }

        /// <summary>
        /// Handles the events read while a reply was awaited, once that reply has been read: a
        /// handler may send messages of its own, and a failing one leaves no reply unread.
        /// </summary>
        private void HandleEvents()
        {
            var events = _events.ToList();
            _events.Clear();
            foreach (var eventInfo in events)
            {
                if (eventInfo.ContainsKey("EventName") && eventInfo["EventName"] == "FileEvent")
                {
                    _app?.HandleFileOperation(eventInfo, CurrentContext.AsWriteContext);
                }
                else
                {
                    _app?.HandleEvent(eventInfo, CurrentContext.AsWriteContext);
                }
            }
        }

        private void ReadPendingReplies()
        {
            while (_pendingReplies > 0)
            {
                string status;
                string reply;
                Wire.Split(ReadLine(), out status, out reply);
                _pendingReplies--;
                if (status != Wire.Ok)
                {
                    PublishError(Message.Format("An error occurred in {0}", _GetExecutableName()), new string[0], reply);
                }
            }
        }

        private string DescribeEnd(System.Diagnostics.Process process)
        {
            string text = Message.Format("{0} has ended", _GetExecutableName());
            try
            {
                text = Message.Format("{0} (process {1}) has ended", _GetExecutableName(), process.Id);
                if (process.WaitForExit(5000))
                {
                    process.WaitForExit();
                    text += Message.Format(" with exit code {0}", process.ExitCode);
                }
            }
            catch (InvalidOperationException)
            {
            }
            lock (_errorTail)
            {
                if (_errorTail.Count > 0)
                {
                    text += ": " + string.Join(Environment.NewLine, _errorTail);
                }
            }
            return text + ".";
        }

        #endregion

        #region end

        /// <summary>Ends the session: sends the exit expression and waits for the solver to end.</summary>
        public void Exit()
        {
            if (ConnectionMode == CommunicatorMode.File)
            {
                AddToJournal(_GetExitCommand());
            }
            else if (IsEditorAlive)
            {
                try
                {
                    SendMessage(_GetExitCommand(), Message.Format("{0} did not end the session", _GetExecutableName()));
                }
                catch (CortexNotAvailableException)
                {
                }
                if (!_process.WaitForExit(10000))
                {
                    _process.Kill();
                }
            }
            EndSession();
        }

        /// <summary>Ends the solver process at once.</summary>
        public void KillProcesses()
        {
            if (IsEditorAlive)
            {
                try
                {
                    _process.Kill();
                    _process.WaitForExit();
                }
                catch (InvalidOperationException)
                {
                }
            }
            EndSession();
        }

        private void EndSession()
        {
            lock (_exchangeLock)
            {
                if (_process != null)
                {
                    _process.WaitForExit();
                    _input.Dispose();
                    _process.Dispose();
                    _process = null;
                    _processId = -1;
                    _input = null;
                    _output = null;
                    _pendingReplies = 0;
                }
            }
            if (_sessionOpen)
            {
                _sessionOpen = false;
                _app?.OnExitSession(JournalContext);
            }
        }

        #endregion

        /// <summary>A reentrant lock held until disposed.</summary>
        private sealed class ApplicationLock : IReadWriteLock
        {
            private object _lock;

            public ApplicationLock(object lockObject)
            {
                Monitor.Enter(lockObject);
                _lock = lockObject;
            }

            public void Dispose()
            {
                var lockObject = Interlocked.Exchange(ref _lock, null);
                if (lockObject != null)
                {
                    Monitor.Exit(lockObject);
                }
            }
        }
    }
}
