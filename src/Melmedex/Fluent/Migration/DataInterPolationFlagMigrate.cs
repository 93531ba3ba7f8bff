namespace Melmedex.Fluent.Migration
{
  using Melmedex.Core.Commands;
  using Melmedex.Core.DataModel.ProjectSystem;
  using Melmedex.Core.Persistence;
  using Melmedex.Fluent.Data;
  using System;

  /// <summary>
  /// Migrator that disables data interpolation on solution data persisted by older versions.
  /// </summary>
  internal class DataInterPolationFlagMigrate
  {
    /// <summary>
    /// Migration logic
    /// </summary>
    /// <param name="context">Persistence context.</param>
    /// <param name="addin">Addin information.</param>
    internal static void Migrate(PersistenceContext context, Addin addin)
    {
      Version migrationVersion = new Version("15.0.0.0");
      if (addin.PersistedVersion > migrationVersion)
      {
        return;
      }

      // Every solution container in the project is processed, and interpolation is turned off in
      // each.
      foreach (DataContainerReference dref in context.CommandContext.Project.GetContainersByType("Melmedex.Fluent.Addin:SolutionContainer"))
      {
        SetEnableInterPolationFlag(context.CommandContext, dref);
      }
    }

    /// <summary>
    /// Sets the EnableDataInterpolation flag to false.
    /// </summary>
    /// <param name="context">Command context.</param>
    /// <param name="dref">Data container.</param>
    private static void SetEnableInterPolationFlag(IFullContext context, DataContainerReference dref)
    {
      // The solution object is read outside the lock; only the write is done under the container
      // write lock.
      var solobj = Utilities.GetFluentSolutionObject(dref, context);
      using (context.ContainerWriteLock(dref))
      {
        solobj.EnableDataInterpolation = false;
      }
    }
  }
}
