using Melmedex.Core.Commands;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataModel;
using Melmedex.Fluent.Data;

namespace Melmedex.Fluent.Commands
{
  /// <summary>
  /// <para> Forcefully exits the FLUENT editor.</para>
  /// If no editor is open on the component in question, this command will have no effect.
  /// </summary>
 [Command("Stop", Exposure = ExposureLevel.Internal)]
  [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "Stop")]
  [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SetupContainer", "Stop")]
  public class StopCommand : ICommand
  {
    /// <param name="Container">Command argument giving the FluentContainer</param>
    [Parameter]
    public DataContainerReference Container
    {
      get;
      set;
    }

    public void Execute(IFullContext context)
    {
      // Container may name either a setup or a solution container; a null setup lookup falls back
      // to the solution's setup.
      SetupData fluentSetupObject = Utilities.GetFluentSetupObject(Container, context);
      if (null == fluentSetupObject)
      {
        SolutionData fluentSolutionObject = Utilities.GetFluentSolutionObject(Container, context);
        fluentSetupObject = fluentSolutionObject.GetSetupObject(context);
      }
      // The editor is always stopped through the setup object, whichever container kind was
      // passed.
      fluentSetupObject.StopFluent(context);
    }
  }
}
