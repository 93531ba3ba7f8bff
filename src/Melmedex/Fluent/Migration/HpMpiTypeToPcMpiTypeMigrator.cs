namespace Melmedex.Fluent.Migration
{
  using Melmedex.Addins.Infrastructure.StaticHelpers;
  using Melmedex.Core.Commands;
  using Melmedex.Core.DataModel;
  using Melmedex.Core.DataModel.ProjectSystem;
  using Melmedex.Core.Persistence;
  using Melmedex.Fluent.Data;
  using System;
  using System.Diagnostics.CodeAnalysis;

  /// <summary>
  /// Migrate the mpi settings data of before version (<see cref="System.Version"/>)
  /// of addin data for application data to the specified version as new version.
  /// </summary>
  internal static class HpMpiTypeToPcMpiTypeMigrator
  {
    #region Public Methods

    /// <summary>
    /// Migrate the runSettings earlier than version 14.0.8.0.
    /// <para>  
    /// The mpi type for the run settings will be updated to ibmmpi
    /// if the run settings use HP or PCMPI.
    /// </para>
    /// </summary>
    /// <param name="context">Persistence context.</param>
    /// <param name="addin">Addin information.</param>
    internal static void Migrate(PersistenceContext context, Addin addin)
    {
      Version migrationVersion = new Version("14.0.8.0");
      if (addin.PersistedVersion >= migrationVersion)
      {
        return;
      }

      RenameForSolutionContainer(context);
      RenameForSetupContainer(context);
    }

    /// <summary>
    /// Renames the values of the Run setting in the Setup Container.
    /// </summary>
    /// <param name="context">Persistence context.</param>
    private static void RenameForSetupContainer(PersistenceContext context)
    {
      foreach (DataContainerReference dref in context.CommandContext.Project.GetContainersByType("Melmedex.Fluent.Addin:SetupContainer"))
      {
        Rename(context.CommandContext, dref);
      }
    }

    /// <summary>
    /// Renames the values of the Run setting in the Solution Container.
    /// </summary>
    /// <param name="context">Persistence context.</param>
    private static void RenameForSolutionContainer(PersistenceContext context)
    {
      foreach (DataContainerReference dref in context.CommandContext.Project.GetContainersByType("Melmedex.Fluent.Addin:SolutionContainer"))
      {
        Rename(context.CommandContext, dref);
      }
    }

    [SuppressMessage(
        "StyleCop.CSharp.NamingRules",
        "SA1313:ParameterNamesMustBeginWithLowerCaseLetter", Justification = "Reviewed.")]
    private static void Rename(IQueryContext context, DataContainerReference dataContainerReference)
    {
      // Looks for the entity by its renamed name, FluentLauncherSettings, which depends on the
      // type-rename handler in AddinMigrator.
      DataReference rr = Utilities.GetEntity(dataContainerReference, "FluentLauncherSettings", context);
      // Containers that have no launcher settings entity are left untouched.
      if (rr == null)
      {
        return;
      }

      var runSettings = DataModelHelper.TryBind<RunSettings>(context, rr);
      if (runSettings == null)
      {
        return;
      }

      // The check ignores case, so "hp", "Hp" and "HP" all match; any other value is kept as it
      // is.
      string mpiTypeInRunSettings = runSettings.MpiType.ToUpperInvariant();
      if (mpiTypeInRunSettings == "HP" || mpiTypeInRunSettings == "PCMPI")
      {
        runSettings.MpiType = "ibmmpi";
      }
    }
    #endregion Public Methods
  }
}
