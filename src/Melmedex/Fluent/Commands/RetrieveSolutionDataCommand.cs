using System;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;

namespace Melmedex.Fluent.Commands
{
  /// <summary>
  /// Retrieve latest available solution data.
  /// If Application is open, then it tries Fluent to write the latest data.
  /// But at the end, will return whatever latest data is available.
  /// (May not be the final converged solution.)
  /// </summary>
  [Command("RetrieveSolutionData")]
  [DataEntityMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "FluentSolution", "RetrieveData")]
  public class RetrieveSolutionDataCommand : ICommand
  {
    /// <summary>Reference to FluentResultProvider</summary>
    [Parameter]
    public DataReference Entity { get; set; }
    /// <summary>Connection Key</summary>
    [Parameter]
    public Guid ConnectionKey{ get; set; }

    /// <summary>
    /// Simply returns the reference to FluentResultProvider itself after updating the data.
    /// User will need to extract DataFile/CaseFile reference from that. (Which can be null).
    /// </summary>
    [Parameter(IsReturnValue = true, IsOptional = true)]
    public Output<DataReference> Data { get; set; }

    /// <summary>
    /// Returns the updated result reference through Data, or leaves Data unset when nothing comes
    /// back. Entity must already be set, since its Container and Type are read without a null
    /// check.
    /// </summary>
    public void Execute(IFullContext context)
    {
      DataReference solutionData = null;

      // The container type string picks the loader. A TGrid container reads through the TGrid
      // object; every other container type falls back to the Fluent solution object.
      if (Entity.Container.Type == "Melmedex.Fluent.Addin:TGridContainer")
      {
        Melmedex.Fluent.Data.TGridData solData = Utilities.GetFluentTGridObject(Entity.Container, context);
        // Entity.Type is passed on so that the retrieval matches the entity kind that was
        // requested.
        solutionData = solData.RetrieveData(context, ConnectionKey, Entity.Type);
      }
      else
      {
        Melmedex.Fluent.Data.SolutionData solData = Utilities.GetFluentSolutionObject(Entity.Container, context);
        solutionData = solData.RetrieveData(context, ConnectionKey, Entity.Type);
      }

      // A null result leaves Data untouched, so callers must allow for an unset output.
      Data.SetIfNotNull(solutionData);
    }
  }
}
