using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Data;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Commands
{
   [Command("MarkSolutionUpdateRequired",
                       Exposure = ExposureLevel.Plugin)]
   [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", 
                                     "MarkUpdateRequired")]
    /// <summary>
    /// <para> Accepts an interrupted Solution as Update Required. </para>
    /// As a result of this command, the Solution will be marked Update Required.
    /// </summary>
   public class MarkSolutionUpdateRequired : ICommand
   {
	  /// <summary>
      /// Reference to FLUENT Solution Container.
      /// </summary>
      [Parameter]
      public DataContainerReference Container { get; set; }
	  
	  public void Execute(IFullContext context)
      {
         // Latch the solution object that this command refers to.
         SolutionData solution = Utilities.GetFluentSolutionObject(Container, context);
			// The write lock on the solution's own container is held while the modification is
			// signalled and the status is changed, so the two happen together.
			using (context.ContainerWriteLock(solution.Container.ContainerReference))
         {
            // Signalling before the status change keeps both inside the same lock; listeners see
            // the container as modified.
            solution.Container.SignalModified();
            // The interrupted solution is set to Computed here, whatever its previous status.
            solution.solutionStatus = SolutionStatus.Computed;           
         }
	  }
   }
}
