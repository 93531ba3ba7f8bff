using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Locale;
using Melmedex.Core.ProgressMonitoring;

namespace Melmedex.Fluent.Commands
{
  /// <summary>
  /// Launch Fluent. Disable Stop/Interrupt in ProgressMonitor before calling it.
  /// Before calling this, create a child progress monitor and switch off its canCancel/canInterrupt options
  /// Then call childProgressMonitor.BeginTask before calling this command.
  /// Don't forget to also pass the child progress monitor as argument.
  /// </summary>
  [Command("LaunchFluent", Namespace = "Fluent")]
  public partial class LaunchFluentCommand : ICommand
  {
    /// <summary>
    /// Command argument giving the FluentContainer
    /// </summary>
    [Parameter]
    public DataContainerReference Container { get; set; }

    /// <summary>
    /// True for a batch launch; passed straight through to LaunchFluent.
    /// </summary>
    [Parameter]
    public bool BatchMode { get; set; }
    /// <summary>
    /// Pretend to Launch FLUENT if True.
    /// </summary>
    [Parameter]
    public bool PendingMode { get; set; }
    /// <summary>
    /// Optional; defaults to false when the caller omits it.
    /// </summary>
    [Parameter(IsOptional = true,Default =false)]
    public bool InternallyStarted { get; set; }
    /// <summary>
    /// Launching via RSM from a remote machine
    /// </summary>
    [Parameter(IsOptional = true, Default = false)]
    public bool IsUadpViaRsm { get; set; }
    /// <summary>
    /// Launching via RSM from a remote machine
    /// </summary>
    [Parameter(IsOptional = true, Default = false)]
    public bool IsSetupUpdate { get; set; }
    /// <summary>
    /// Optional; defaults to false and is passed as the last LaunchFluent argument.
    /// </summary>
    [Parameter(IsOptional = true, Default = false)]
    public bool ResumeSolutionUpdate { get; set; }

    /// <summary>
    /// Always disposes the context's progress monitor on exit, even if the launch throws, so
    /// callers must pass a child monitor they can lose.
    /// </summary>
    public void Execute(IFullContext context)
    {
      IProgressMonitor pm = context.ProgressMonitor;
      try
      {
        // A solution container has no setup object of its own, so fall back to the setup reached
        // through its solution object.
        var fluentSetup = Utilities.GetFluentSetupObject(Container,context);
        if(fluentSetup == null)
        {
          var fluentObject = Utilities.GetFluentSolutionObject(Container, context);
          fluentSetup = fluentObject.GetSetupObject(context);
        }
        context.ProgressMonitor.TaskStatus = Message.Format("Starting FLUENT");
        // The sixth argument is always false here; the other flags pass through unchanged.
        fluentSetup.LaunchFluent(context, BatchMode, Container, InternallyStarted, PendingMode, false, IsUadpViaRsm, IsSetupUpdate, ResumeSolutionUpdate);
      }
      finally
      {
        if (pm != null)
        {
          pm.Dispose();
        }
      }
    }
  }
}
