namespace Melmedex.Fluent.Migration
{
  using Melmedex.Core.Commands.Standard;
  using Melmedex.Core.DataModel;
  using Melmedex.Core.DataModel.ProjectSystem;
  using Melmedex.Core.Persistence;
  using Melmedex.Core.Units;
  using Melmedex.Fluent.Data;
  using System;
  using System.Collections.Generic;

  /// <summary>
  /// The class which handles the conversion of parameter value spec in parameter adapter migration.
  /// </summary>
  internal class ParameterValueUsageSpecMigration
  {
    /// <summary>
    /// Set the parameter value usage to "output" as default.
    /// </summary>
    /// <param name="context">Persistence context.</param>
    /// <param name="addin">Addin information.</param>
    internal static void Migrate(PersistenceContext context, Addin addin)
    {
      Version migrationVersion = new Version("17.0.0.0");
      if (addin.PersistedVersion >= migrationVersion)
      {
        return;
      }

      var solutionContainers = context.Project.GetContainersByType("Melmedex.Fluent.Addin:SolutionContainer");
      foreach (DataContainerReference solutionContainer in solutionContainers)
      {
        // The result maps parameter names to adapter references; the type spec is changed for each
        // adapter.
        Dictionary<string, DataReference> parameterAdapters = Query.GetParametersQuery.InvokeAndWait(context.CommandContext, solutionContainer);
        foreach (KeyValuePair<string, DataReference> parameterAdapter in parameterAdapters)
        {
          // The Value member's usage is set to Output in the type spec for every parameter
          // adapter.
          parameterAdapter.Value.GetTypeSpec(context.CommandContext).GetMember("Value").Usage = Melmedex.Core.DataSpecs.SpecUsage.Output;
        }
      }
    }
  }
}
