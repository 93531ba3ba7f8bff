using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Commands
{
  /// <summary>
  /// Interrupt Fluent  (Sends Interrupt signal to Fluent.)
  /// If FLUENT is currently iterating, stop iteration after completing current one
  /// and save case/data to disk
  /// If FLUENT is running in batch mode, exit the session.
  /// </summary>
  [Command("Interrupt")]
  [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "Interrupt")]
  public class InterruptCommand : ICommand
  {
    /// <summary>
    /// Command argument giving the FluentContainer
    /// </summary>
    [Parameter]
    public DataContainerReference SolutionContainer { get; set; }

    /// <summary>
    /// Resolves the solution object from the container reference and asks it to interrupt; the
    /// solver stops after the current iteration rather than immediately.
    /// </summary>
    public void Execute(IFullContext context)
    {
      var solutionData = Utilities.GetFluentSolutionObject(SolutionContainer, context);
      solutionData.InterruptFluent(context);
    }
  }
}
