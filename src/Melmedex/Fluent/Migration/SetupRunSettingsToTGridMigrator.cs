namespace Melmedex.Fluent.Migration
{
  using Melmedex.Core.DataModel.ProjectSystem;
  using Melmedex.Core.Persistence;
  using Melmedex.Fluent.Data;
  using System;

  /// <summary>
  /// Migrate the data of setup run settings which were stored in the setup data container as a seperate entity
  /// for the application data before the specified
  /// version (<see cref="System.Version"/>)
  /// of addin data to the specified version as new version.
  /// </summary>
  internal class SetupRunSettingsToTGridMigrator
  {
    /// <summary>
    /// Migrate the setup run settings data of before version (<see cref="System.Version"/>)
    /// of addin data for application data to the specified version as new version.
    /// </summary>
    /// <param name="context">Persistence context.</param>
    /// <param name="addin">Addin information.</param>
    internal static void Migrate(PersistenceContext context, Addin addin)
    {
      Version migrationVersion = new Version("16.0.0.0");
      if (addin.PersistedVersion >= migrationVersion)
      {
        return;
      }

      TGridData tGrid = null;
      RunSettings runSettings = null;
      DataContainerReference tGridContainer = null;

      // When there are several TGrid containers, only the last one enumerated is kept.
      foreach (DataContainerReference dref in context.CommandContext.Project.GetContainersByType("Melmedex.Fluent.Addin:TGridContainer"))
      {
        tGridContainer = dref;
        tGrid = Utilities.GetFluentTGridObject(dref, context.CommandContext);
      }

      // try to find the setup container matching the tgrid. 
      // If no setup container is found, has no effect on migration.
      if (tGrid != null)
      {
        // Likewise, the last setup container's run settings win, and this can be null.
        foreach (DataContainerReference dref in context.CommandContext.Project.GetContainersByType("Melmedex.Fluent.Addin:SetupContainer"))
        {
          // Try to get the run settings from the container.
          runSettings = Utilities.GetRunSettings(dref, context.CommandContext);
        }

        if (runSettings != null)
        {
          // Both values are copied under a single write lock on the TGrid container.
          using (context.CommandContext.ContainerWriteLock(tGridContainer))
          {
            tGrid.RunParallel = runSettings.RunParallel;
            tGrid.NumberOfProcs = runSettings.NumberOfProcessorsMeshing;
          }
        }
      }
    }
  }
}
