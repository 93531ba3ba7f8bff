namespace Melmedex.Fluent.Migration
{
  using Melmedex.Core.DataModel.ProjectSystem;
  using Melmedex.Core.Persistence;
  using Melmedex.Fluent.Data;
  using System;

  /// <summary>
  /// Migrate the RunSettings data of before version (<see cref="System.Version"/>)
  /// of addin data for application data to the specified version as new version.
  /// </summary>
  internal class RunSettingsFromSetupToSolutionMigrator
  {
    /// <summary>
    /// Migrate the RunSettings from before version (<see cref="System.Version"/>)
    /// of addin data for application data to the specified version as new version.
    /// </summary>
    /// <param name="context">Persistence context.</param>
    /// <param name="addin">Addin information.</param>
    internal static void Migrate(PersistenceContext context, Addin addin)
    {
      System.Version sixMonthRelease = new System.Version(14, 0, 6, 0);
      if (addin.PersistedVersion >= sixMonthRelease)
      {
        return;
      }

      foreach (DataContainerReference dref in context.CommandContext.Project.GetContainersByType("Melmedex.Fluent.Addin:SolutionContainer"))
      {
        // The copy is done once per solution container in the project.
        Utilities.CopySetupRunSettingsToSolution(context.CommandContext, dref);
      }
    }
  }
}
