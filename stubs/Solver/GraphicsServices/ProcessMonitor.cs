// Stand-in for the solver's graphics services process monitor
// (Melmedex.Fluent.GraphicsServices.ProcessMonitor). Not the real solver library.
using System.Collections.Generic;
using System.Diagnostics;

namespace Melmedex.Fluent.GraphicsServices
{
    /// <summary>Keeps the solver processes the add-in registers.</summary>
    public class ProcessMonitor
    {
        private readonly List<Process> _processes = new List<Process>();

        public void RegisterExternalProcess(Process process)
        {
            lock (_processes)
            {
                if (!_processes.Contains(process))
                {
                    _processes.Add(process);
                }
            }
        }
    }
}
