// Stand-in for the host framework's progress monitors (Melmedex.Core.ProgressMonitoring and the
// UI's ProgressMonitor): keeps the task, its details and its status. Not the real host.
using System;

namespace Melmedex.Core.ProgressMonitoring
{
    public enum ProgressStatus
    {
        NotStarted,
        Running,
        Cancelling,
        Cancelled,
        Interrupted,
        Completed,
    }

    public interface IProgressMonitor : IDisposable
    {
        bool CanAbort { get; set; }
        bool CanInterrupt { get; set; }
        string TaskDetails { get; set; }
        string TaskStatus { get; set; }
        ProgressStatus ProgressStatus { get; }
        void BeginTask(string name, double totalWork, string details = null);
        void UpdateTask(double work, string details = null);
        IProgressMonitor CreateSubProgressMonitor(double work);
    }

    /// <summary>A progress monitor that keeps what it is told.</summary>
    public class ProgressMonitorBase : IProgressMonitor
    {
        public bool CanAbort { get; set; }
        public bool CanInterrupt { get; set; }
        public string TaskName { get; private set; }
        public string TaskDetails { get; set; }
        public string TaskStatus { get; set; }
        public double TotalWork { get; private set; }
        public double WorkDone { get; private set; }
        public ProgressStatus ProgressStatus { get; set; }

        public void BeginTask(string name, double totalWork, string details = null)
        {
            TaskName = name;
            TotalWork = totalWork;
            WorkDone = 0;
            TaskDetails = details ?? TaskDetails;
            ProgressStatus = ProgressStatus.Running;
        }

        public void UpdateTask(double work, string details = null)
        {
            WorkDone += work;
            if (details != null)
            {
                TaskDetails = details;
            }
        }

        public IProgressMonitor CreateSubProgressMonitor(double work)
        {
            return new Melmedex.UI.ProgressMonitor { ProgressStatus = ProgressStatus };
        }

        public void Dispose()
        {
            if (ProgressStatus == ProgressStatus.Running)
            {
                ProgressStatus = ProgressStatus.Completed;
            }
        }
    }
}

namespace Melmedex.UI
{
    public class ProgressMonitor : Melmedex.Core.ProgressMonitoring.ProgressMonitorBase
    {
    }

    /// <summary>Resumes a suspended command within the GUI; the stand-in has no GUI.</summary>
    public class ResumeWithinGuiOperation
    {
    }
}
