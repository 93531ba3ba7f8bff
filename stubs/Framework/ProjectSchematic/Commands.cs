// Stand-in for the host's project schematic commands (Melmedex.ProjectSchematic.Commands).
// Not the real host.
using System;
using Melmedex.Core.Commands;

namespace Melmedex.ProjectSchematic.Commands
{
    public class CommandCancellationStatusChangedEventArgs : EventArgs
    {
        public CommandCancellationStatusChangedEventArgs(CommandCancellationStatus status)
        {
            Status = status;
        }

        public CommandCancellationStatus Status { get; }
    }
}
