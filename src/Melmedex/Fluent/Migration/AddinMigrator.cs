/*
 * Registers the Fluent addin's schema migration handlers when the addin loads.
 * RegisterMigrationHandlers builds each handler from the entity and container type names it acts
 * on and a pair of versions, and hands most of them to context.MigrationManager. Some handlers
 * also go into, or go only into, the inherited MigrationHandlers collection. Static helpers
 * register further groups of handlers themselves. The version numbers used span 12.1 to 18.1.
 */
namespace Melmedex.Fluent.Migration
{
  using System;
  using System.Globalization;
  using Melmedex.Addins.Infrastructure.Migration;
  using Melmedex.Addins.Infrastructure.Solving.Data;
  using Melmedex.Core.Addins;
  using Melmedex.Core.Persistence;
  using Melmedex.Core.Persistence.Migration;
  using Melmedex.JobManager.Data;
  using Melmedex.Utilities;

  /// <summary>
  ///   Fluent addin migrator specialization.
  /// </summary>
  public class AddinMigrator : AddinMigratorBase
  {
    /// <summary>
    ///   Initializes a new instance of the <see cref="AddinMigrator"/> class.
    /// </summary>
    internal AddinMigrator()
    {
    }

    /// <summary>
    ///   Register migration handlers for each valid schema under the provided context.
    /// </summary>
    /// <param name="context">Context for registering migration handlers.</param>
    public override void RegisterMigrationHandlers(AddinLoadContext context)
    {
      // Limited to Data-scope setup and solution containers, with the type names RunSettings and
      // FluentLauncherSettings; FluentLauncherSettings is the entity name
      // HpMpiTypeToPcMpiTypeMigrator looks up when it reads run settings.
      context.MigrationManager.RegisterMigrationHandler(new MigrationHandlerForEntityTypeRename(
@"Melmedex.Fluent.Addin:RunSettings_Migration",
PersistenceScope.Data,
ListOperations.Create(new[] { "Melmedex.Fluent.Addin:SetupContainer", "Melmedex.Fluent.Addin:SolutionContainer" }),
@"RunSettings",
@"FluentLauncherSettings")
{
          // The model and framework versions are set through the object initializer, not the
          // constructor, so a handler of this type built without the initializer carries neither
          // version.
          TargetPersistableModelVersion = new Version(12, 1, 1, 0),
          TargetFrameworkVersion = new Version(12, 1, 106, 0),
      });

      // Same rename shape as above, but only solution containers are listed, with the type names
      // SolutionData and FluentSolutionProperties.
      context.MigrationManager.RegisterMigrationHandler(new MigrationHandlerForEntityTypeRename(
        @"Melmedex.Fluent.Addin:SolutionData_Migration",
        PersistenceScope.Data,
        ListOperations.Create(new[] { "Melmedex.Fluent.Addin:SolutionContainer" }),
        @"SolutionData",
        @"FluentSolutionProperties")
        {
          TargetPersistableModelVersion = new Version(12, 1, 2, 0),
          TargetFrameworkVersion = new Version(12, 1, 112, 0),
        });

      // Kept in a local because the same instance is used twice: it is registered with the manager
      // and also added to this migrator's MigrationHandlers.
      var componentSettingsMigrationHandlerFormulaUsageComponentSolveSettings = new ComponentSolveSettingsMigrationHandler(
            "Melmedex.Fluent.Addin:ComponentSolveSettingsEntityHandler.13.0.0.0",
            "ComponentSolveSettingsForAddin",
            "Melmedex.Fluent.Addin:SolutionContainer",
            new ComponentSolveSettingsEntityFactory())
        {
          TargetFrameworkVersion = new Version(13, 0, 105, 0),
          TargetPersistableModelVersion = new Version(13, 0, 0, 0)
        };

      context.MigrationManager.RegisterMigrationHandler(componentSettingsMigrationHandlerFormulaUsageComponentSolveSettings);
      // The inherited collection receives this instance in addition to the manager registration
      // above.
      this.MigrationHandlers.Add(componentSettingsMigrationHandlerFormulaUsageComponentSolveSettings);

      // Targets the CachedValue property of ParameterAdapter entities in setup containers and
      // passes the spec attribute Usage with the values Input and Extrinsic.
      MigrationHandlerForEntityPropertyTypeSpecPropertyValueChange
        parameterAdapterCachedValueToBeExtrinsic = new MigrationHandlerForEntityPropertyTypeSpecPropertyValueChange(
        Owned.By<Addin>("ChangeParameterCachedValueToBeExtrinsic"),
        PersistenceScope.Data,
        ListOperations.Create(new[] { "Melmedex.Fluent.Addin:SetupContainer" }),
        "ParameterAdapter",
        "CachedValue",
        "Usage",
        "Input",
        "Extrinsic")
        {
          TargetFrameworkVersion = new Version(13, 0, 159, 0),
          TargetPersistableModelVersion = new Version(13, 0, 1, 0)
        };

      context.MigrationManager.RegisterMigrationHandler(parameterAdapterCachedValueToBeExtrinsic);

      // Same handler type and target property as the previous one, here with IsParameterizable and
      // the values True and False.
      MigrationHandlerForEntityPropertyTypeSpecPropertyValueChange
        parameterAdapterCachedValueToBeNonParameterizable = new MigrationHandlerForEntityPropertyTypeSpecPropertyValueChange(
        Owned.By<Addin>("ChangeParameterCachedValueToBeNonParameterizable"),
        PersistenceScope.Data,
        ListOperations.Create(new[] { "Melmedex.Fluent.Addin:SetupContainer" }),
        "ParameterAdapter",
        "CachedValue",
        "IsParameterizable",
        "True",
        "False")
        {
          TargetFrameworkVersion = new Version(13, 0, 159, 0),
          TargetPersistableModelVersion = new Version(13, 0, 1, 0)
        };

      context.MigrationManager.RegisterMigrationHandler(parameterAdapterCachedValueToBeNonParameterizable);

      // The two versions and the false flag go positionally to NewInstance, so which version is
      // which follows its parameter order.
      context.MigrationManager.RegisterMigrationHandler(ReplacementExposeExecutionModeForSolutionSettingsEntity.NewInstance<Addin>(
        "Melmedex.Fluent.Addin:SolutionContainer",
        new Version(14, 0, 1, 0),
        new Version(14, 0, 0, 0),
        false));

      context.MigrationManager.RegisterMigrationHandler(
        new DefaultOrLocalOnlyToHiddenSolutionSettingsMigrationHandlerBeforeRelease15(
          Owned.By<Addin>("ReplaceLocalSolutionSettingsWithHidden"),
          PersistenceScope.Data,
          "Melmedex.Fluent.Addin:SolutionContainer",
          new Version(14, 0, 1, 0),
          new Version(14, 0, 1, 0)));

      // Renames the setup container type MultiphysicsCouplingSetupData to SystemCouplingSetupData.
      var multiphysicsCouplingSetupDataToSystemCouplingSetupDataMigration = new MigrationHandlerForEntityTypeRename(
        Owned.By<Addin>("MultiphysicsCouplingSetupDataToSystemCouplingSetupDataMigration"),
        PersistenceScope.Data,
        ListOperations.Create(new[] { "Melmedex.Fluent.Addin:SetupContainer" }),
        "MultiphysicsCouplingSetupData",
        "SystemCouplingSetupData")
        {
          TargetFrameworkVersion = new Version(14, 0, 1, 0),
          TargetPersistableModelVersion = new Version(14, 0, 2, 0)
        };

      context.MigrationManager.RegisterMigrationHandler(multiphysicsCouplingSetupDataToSystemCouplingSetupDataMigration);

      // The helper registers its own group of handlers directly with the manager passed in. It
      // gets an owner built from an empty string and a single version parsed from a string.
      SystemCouplingObjectMigrationHandlers.RegisterObjectRemovalMigrationHandlers(
        context.MigrationManager,
        Owned.By<Addin>(string.Empty),
        "Melmedex.Fluent.Addin:SetupContainer",
        new Version("14.0.3.0"));

      // Same helper pattern as the previous call, here for topology type and component-count
      // handlers at 14.0.4.0.
      SystemCouplingObjectMigrationHandlers.RegisterTopologyTypeAndNumberOfComponentsMigrationHandlers(
        context.MigrationManager,
        Owned.By<Addin>(string.Empty),
        "Melmedex.Fluent.Addin:SetupContainer",
        new Version("14.0.4.0"));

      context.MigrationManager.RegisterMigrationHandler(ReplacementMakeExecutionModeVisibleForSolutionSettingsEntity.NewInstance<Addin>(
        "Melmedex.Fluent.Addin:SolutionContainer",
        new Version(14, 0, 1, 0),
        new Version(14, 0, 5, 0)));

      context.MigrationManager.RegisterMigrationHandler(
        new HiddenPollingSolutionSettingsToSolutionSettingsEntityMigrationHandler(
          Owned.By<Addin>("ReplaceHiddenSolutionSettingsWithNormalSolutionSettings"),
          PersistenceScope.Data,
          "Melmedex.Fluent.Addin:SolutionContainer",
          new Version(14, 0, 1, 0),
          new Version(14, 0, 7, 0)));

      // Third helper group for setup containers, at 14.0.9.0.
      SystemCouplingObjectMigrationHandlers.RegisterEntityTypeMigrationsHandlers(
        context.MigrationManager,
        Owned.By<Addin>(string.Empty),
        "Melmedex.Fluent.Addin:SetupContainer",
        new Version(14, 0, 9, 0));

      // This handler and the next two go only into the inherited MigrationHandlers collection and
      // are never passed to the manager. They take just the solution container type name and set
      // no version pair here.
      this.MigrationHandlers.Add(new AddExpertPropertiesToContainerMigrationHandler(
        "Melmedex.Fluent.Addin:SolutionContainer",
        JobRunMode.Both));

      this.MigrationHandlers.Add(new AddComponentSettingsForRsmDpUpdateToContainer(
        "Melmedex.Fluent.Addin:SolutionContainer"));

      this.MigrationHandlers.Add(new SolverTaskObjectsRemovalMigrationHandler(
        "Melmedex.Fluent.Addin:SolutionContainer"));

      // Its scope combines the Data and Entity flags, unlike the Data-only handlers above. It acts
      // only on SetupData entities in setup containers.
      var setupContainerRenameNameProperty = new EntityPropertyMigrationHandler(
        "Melmedex.Fluent.Addin:SetupContainer:RenameNameProperty",
        "Rename the BaseName property to InputFileName on the SetupDatae data entity",
        PersistenceScope.Data | PersistenceScope.Entity,
        ListOperations.Create(new[] { "Melmedex.Fluent.Addin:SetupContainer" }),
        "SetupData")
        {
          TargetPersistableModelVersion = new Version(15, 0, 2, 0),
          TargetFrameworkVersion = new Version(16, 0, 20, 0),
        };
      // The BaseName to InputFileName pair is added before the handler is given to the manager, so
      // the handler is fully set up when it is registered.
      setupContainerRenameNameProperty.AddPropertyToRename("BaseName", "InputFileName");
      context.MigrationManager.RegisterMigrationHandler(setupContainerRenameNameProperty);

      context.MigrationManager.RegisterMigrationHandler(
        new AddRsmUserStringSpecToSolutionSettingsAndHiddenPollingObjects(
          Owned.By<Addin>("AddRsmUserStringSpecoSolutionSettingsAndHiddenPollingObjects"),
          PersistenceScope.Data,
          "Melmedex.Fluent.Addin:SolutionContainer",
          new Version(16, 0, 197, 0),
          new Version(16, 0, 0, 1)));

      context.MigrationManager.RegisterMigrationHandler(
        ReplaceSolutionSettingsEntityWithComponentSolveSettingsEntity
          .NewInstance<Addin>(
            "Melmedex.Fluent.Addin:SolutionContainer",
            new Version(17, 0, 184, 0),
            new Version(17, 0, 1, 0)));

      // string.Format with the invariant culture and no placeholders returns its text unchanged,
      // so the owner name is that literal. The handler targets EnableFileBasedCommunication on
      // ExpertProperties in solution containers, with the values True and False.
      var enableFileBasedCommunication = new EntityPropertyBoolValueMigrationHandler(
        Owned.By<Addin>(string.Format(CultureInfo.InvariantCulture, "ChangeEnableFileBasedCommunicationFromTrueToFalse")),
        PersistenceScope.Data,
        ListOperations.Create(new[] { "Melmedex.Fluent.Addin:SolutionContainer" }),
        "ExpertProperties",
        "EnableFileBasedCommunication",
        "True",
        "False")
      {
        TargetPersistableModelVersion = new Version(17, 0, 2, 0),
        TargetFrameworkVersion = new Version(17, 2, 215, 0),
      };

      context.MigrationManager.RegisterMigrationHandler(enableFileBasedCommunication);
      // This helper takes the whole load context rather than the manager. It receives the
      // container types as a plain string array and the version 18.1.0.0.
      SolveSettingsEntityMigrationHelper.RegisterMigrationHandlerToRemoveSolveManagerAndQueue(
        context,
        Owned.By<Addin>("ComponentSolveSettingsForAddinEntity RemoveSolveManagerAndQueue"),
        "ComponentSolveSettingsForAddin",
        PersistenceScope.Data,
        new[]
            {
              "Melmedex.Fluent.Addin:SolutionContainer"
            },
        new Version(18, 1, 0, 0));
    }
  }
}
