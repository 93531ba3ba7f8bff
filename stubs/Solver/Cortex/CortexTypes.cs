// Stand-in for the solver's client library (Melmedex.Fluent.Cortex): the small types the add-in
// names beside CortexCommunicator. Not the real solver client.
using System.Collections.Generic;
using System.Text;
using Melmedex.Core.Commands;

namespace Melmedex.Fluent.Cortex
{
    /// <summary>How the launcher is shown; the stand-in launcher shows no dialog in any mode.</summary>
    public enum LauncherEditMode
    {
        Normal,
    }

    /// <summary>How the communicator reaches the solver.</summary>
    public enum CommunicatorMode
    {
        /// <summary>An interactive solver process on this machine.</summary>
        Cortex,
        CORTEX_PIPE,
        /// <summary>A solver process on this machine without a user interface.</summary>
        Batch,
        /// <summary>No process: expressions are written to a journal for a later run.</summary>
        File,
        Local,
        Remote,
        CLIENT,
        ExternalServer,
        Cluster,
    }

    /// <summary>The add-in object that a communicator serves.</summary>
    public interface ICortexDrivenApp
    {
        void SetCommunicator(CortexCommunicator communicator);

        void OnExitSession(IFullContext context);

        /// <summary>Takes an event the solver raised (its name under "EventName").</summary>
        void HandleEvent(Dictionary<string, string> eventInfo, IFullContext context);

        /// <summary>Takes a file event: a case or data file the solver wrote (name, type, operation, iteration, ...).</summary>
        void HandleFileOperation(Dictionary<string, string> fileEventInfo, IFullContext context);
    }

    /// <summary>
    /// The command line of a solver run. AppArguments is handed to the solver as one quoted
    /// argument, so callers write quotes inside it backslash-escaped.
    /// </summary>
    public class CortexLaunchInfo
    {
        private readonly string _launchArguments;

        public CortexLaunchInfo(string launchArguments, string appArguments)
        {
            _launchArguments = launchArguments ?? string.Empty;
            AppArguments = new StringBuilder(appArguments ?? string.Empty);
        }

        public StringBuilder AppArguments { get; }

        public string Arguments
        {
            get
            {
                string appArguments = AppArguments.ToString().Trim();
                if (appArguments.Length == 0)
                {
                    return _launchArguments;
                }
                return (_launchArguments + " " + CortexCommunicator.AppArgumentsOption + " \"" + appArguments + "\"").Trim();
            }
        }
    }
}
