namespace Melmedex.Fluent.Migration
{
  using Melmedex.Core.Persistence;
  using Melmedex.Fluent.Data;
  using System;

  /// <summary>
  /// Migrate the Update number from before version (<see cref="System.Version"/>)
  /// of addin data for application data to the specified version as new version.
  /// </summary>
  internal class RunNumberMigrator
  {
    /// <summary>
    /// Migrate the solution data persisted before version 17.0.0.0.
    /// Set the update number equals to run number.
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

      Melmedex.Fluent.Data.SolutionData solutionData;

      foreach (var solutionDataContainer in context.CommandContext.Project.GetContainersByType("Melmedex.Fluent.Addin:SolutionContainer"))
      {
        solutionData = null;
        // Containers whose solution object cannot be found are skipped.
        solutionData = Utilities.GetFluentSolutionObject(solutionDataContainer, context.CommandContext);
        if (solutionData != null)
        {
          // For example, with RunNumber 4 the update number also becomes 4.
          solutionData.UpdateNumber = solutionData.RunNumber;
        }
      }
    }
  }
}
