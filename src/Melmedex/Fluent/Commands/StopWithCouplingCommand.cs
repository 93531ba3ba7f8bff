using Melmedex.Core.Commands;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Commands
{
  /// <summary>
  /// Stops a solution update that was started by System Coupling
  /// </summary>
  [Command("StopWithCoupling", Namespace = "Fluent", Exposure = ExposureLevel.Internal)]
  [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "StopWithCoupling")]
  public class StopWithCouplingCommand : ICommand
  {
    /// <summary>
    /// The Fluent container to stop the update of
    /// </summary>
    [Parameter]
    public DataContainerReference Container { get; set; }

    public void Execute(IFullContext context)
    {
      // Reuses the Stop command rather than stopping here, and blocks until it finishes, so the
      // coupled update has stopped when Execute returns.
      StopInvoker.InvokeAndWait((IProtectedContext)context, this.Container);
    }
  }
}
