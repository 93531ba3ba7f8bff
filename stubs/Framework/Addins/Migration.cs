// Stand-in for the host's migration handlers (Melmedex.Core.Persistence.Migration and
// Melmedex.Addins.Infrastructure.Migration): the steps an add-in registers to update data that an
// older version saved. Not the real host.
using System;
using System.Collections.Generic;
using System.Linq;
using Melmedex.Addins.Infrastructure.Solving.Data;
using Melmedex.Core.Addins;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.Persistence;
using Melmedex.JobManager.Data;

namespace Melmedex.Core.Persistence.Migration
{
    /// <summary>A step that applies to the entities of some container types, saved before its model version.</summary>
    public abstract class EntityMigrationHandler : MigrationHandler
    {
        protected EntityMigrationHandler(string name, PersistenceScope scope, IEnumerable<string> containerTypes)
            : base(name)
        {
            Scope = scope;
            ContainerTypes = containerTypes == null ? new List<string>() : containerTypes.ToList();
        }

        public PersistenceScope Scope { get; }
        public List<string> ContainerTypes { get; }
    }

    /// <summary>Renames an entity type in saved data.</summary>
    public class MigrationHandlerForEntityTypeRename : EntityMigrationHandler
    {
        public MigrationHandlerForEntityTypeRename(string name, PersistenceScope scope, IEnumerable<string> containerTypes, string oldType, string newType)
            : base(name, scope, containerTypes)
        {
            OldType = oldType;
            NewType = newType;
        }

        public string OldType { get; }
        public string NewType { get; }
    }

    /// <summary>Renames properties of an entity type in saved data.</summary>
    public class EntityPropertyMigrationHandler : EntityMigrationHandler
    {
        public EntityPropertyMigrationHandler(string name, string description, PersistenceScope scope, IEnumerable<string> containerTypes, string entityType)
            : base(name, scope, containerTypes)
        {
            Description = description;
            EntityType = entityType;
            PropertiesToRename = new Dictionary<string, string>();
        }

        public string Description { get; }
        public string EntityType { get; }
        public Dictionary<string, string> PropertiesToRename { get; }

        public void AddPropertyToRename(string oldName, string newName)
        {
            PropertiesToRename[oldName] = newName;
        }
    }

    /// <summary>Changes a saved boolean property value from one value to another.</summary>
    public class EntityPropertyBoolValueMigrationHandler : EntityMigrationHandler
    {
        public EntityPropertyBoolValueMigrationHandler(string name, PersistenceScope scope, IEnumerable<string> containerTypes, string entityType, string propertyName, string oldValue, string newValue)
            : base(name, scope, containerTypes)
        {
            EntityType = entityType;
            PropertyName = propertyName;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public string EntityType { get; }
        public string PropertyName { get; }
        public string OldValue { get; }
        public string NewValue { get; }
    }

    /// <summary>Changes a setting of a property's type spec in saved data.</summary>
    public class MigrationHandlerForEntityPropertyTypeSpecPropertyValueChange : EntityMigrationHandler
    {
        public MigrationHandlerForEntityPropertyTypeSpecPropertyValueChange(string name, PersistenceScope scope, IEnumerable<string> containerTypes, string entityType, string propertyName, string specProperty, string oldValue, string newValue)
            : base(name, scope, containerTypes)
        {
            EntityType = entityType;
            PropertyName = propertyName;
            SpecProperty = specProperty;
            OldValue = oldValue;
            NewValue = newValue;
        }

        public string EntityType { get; }
        public string PropertyName { get; }
        public string SpecProperty { get; }
        public string OldValue { get; }
        public string NewValue { get; }
    }

    /// <summary>Gives the containers of a type the component solve settings they lack.</summary>
    public class ComponentSolveSettingsMigrationHandler : MigrationHandler
    {
        private readonly string _containerType;
        private readonly ComponentSolveSettingsEntityFactory _factory;

        public ComponentSolveSettingsMigrationHandler(string name, string entityName, string containerType, ComponentSolveSettingsEntityFactory factory)
            : base(name)
        {
            _containerType = containerType;
            _factory = factory;
        }

        public override void Migrate(PersistenceContext context, Version persistedVersion)
        {
            if (TargetPersistableModelVersion != null && persistedVersion >= TargetPersistableModelVersion)
            {
                return;
            }
            foreach (var container in MigrationHelpers.Containers(context, _containerType))
            {
                if (container.GetDataObjectsByType<ComponentSolveSettingsEntity>().Count == 0)
                {
                    // The stub ignores the constructor's entityName, and the factory's default
                    // entity name is used instead.
                    _factory.CreateWithDefaultEntityName(container);
                }
            }
        }
    }

    /// <summary>A step between two versions of the solution settings of a container type.</summary>
    public class SolutionSettingsMigrationHandler : MigrationHandler
    {
        public SolutionSettingsMigrationHandler(string name, string containerType, Version frameworkVersion, Version modelVersion)
            : base(name)
        {
            ContainerType = containerType;
            TargetFrameworkVersion = frameworkVersion;
            TargetPersistableModelVersion = modelVersion;
        }

        public string ContainerType { get; }
    }

    public class DefaultOrLocalOnlyToHiddenSolutionSettingsMigrationHandlerBeforeRelease15 : SolutionSettingsMigrationHandler
    {
        /// <summary>
        /// The stub ignores scope; only the name, container type and the two versions are kept, and
        /// the inherited Migrate does nothing.
        /// </summary>
        public DefaultOrLocalOnlyToHiddenSolutionSettingsMigrationHandlerBeforeRelease15(string name, PersistenceScope scope, string containerType, Version frameworkVersion, Version modelVersion)
            : base(name, containerType, frameworkVersion, modelVersion)
        {
        }
    }

    public class HiddenPollingSolutionSettingsToSolutionSettingsEntityMigrationHandler : SolutionSettingsMigrationHandler
    {
        /// <summary>
        /// The stub ignores scope here as well, and the inherited Migrate leaves the saved data
        /// unchanged.
        /// </summary>
        public HiddenPollingSolutionSettingsToSolutionSettingsEntityMigrationHandler(string name, PersistenceScope scope, string containerType, Version frameworkVersion, Version modelVersion)
            : base(name, containerType, frameworkVersion, modelVersion)
        {
        }
    }

    /// <summary>Removes the solver task objects older versions kept in the containers of a type.</summary>
    public class SolverTaskObjectsRemovalMigrationHandler : MigrationHandler
    {
        private readonly string _containerType;

        public SolverTaskObjectsRemovalMigrationHandler(string containerType) : base("SolverTaskObjectsRemoval")
        {
            _containerType = containerType;
        }

        public override void Migrate(PersistenceContext context, Version persistedVersion)
        {
            foreach (var container in MigrationHelpers.Containers(context, _containerType))
            {
                foreach (var task in container.GetAllDataObjects().Where(o => o.TypeString.StartsWith("SolverTask", StringComparison.Ordinal)).ToList())
                {
                    container.DeleteDataObject(task);
                }
            }
        }
    }
}

namespace Melmedex.Addins.Infrastructure.Migration
{
    using Melmedex.Core.Persistence.Migration;

    /// <summary>Gives the containers of a type the expert properties they lack.</summary>
    public class AddExpertPropertiesToContainerMigrationHandler : MigrationHandler
    {
        private readonly string _containerType;
        private readonly JobRunMode _supportedRunModes;

        public AddExpertPropertiesToContainerMigrationHandler(string containerType, JobRunMode supportedRunModes) : base("AddExpertProperties")
        {
            _containerType = containerType;
            _supportedRunModes = supportedRunModes;
        }

        /// <summary>
        /// The stub ignores persistedVersion, so every container of the type that lacks
        /// ExpertProperties gets them, whatever version saved it.
        /// </summary>
        public override void Migrate(PersistenceContext context, Version persistedVersion)
        {
            foreach (var container in MigrationHelpers.Containers(context, _containerType))
            {
                if (container.GetDataObjectsByType<ExpertProperties>().Count == 0)
                {
                    ExpertProperties.NewExpertProperties(container, _supportedRunModes);
                }
            }
        }
    }

    /// <summary>Creates the solution settings migration steps for an add-in.</summary>
    public static class ReplacementExposeExecutionModeForSolutionSettingsEntity
    {
        /// <summary>
        /// The stub ignores exposeExecutionMode, so true and false give the same handler, and its
        /// Migrate does nothing.
        /// </summary>
        public static MigrationHandler NewInstance<T>(string containerType, Version frameworkVersion, Version modelVersion, bool exposeExecutionMode)
        {
            return new SolutionSettingsMigrationHandler(Owned.By<T>("ExposeExecutionMode"), containerType, frameworkVersion, modelVersion);
        }
    }

    public static class ReplacementMakeExecutionModeVisibleForSolutionSettingsEntity
    {
        public static MigrationHandler NewInstance<T>(string containerType, Version frameworkVersion, Version modelVersion)
        {
            return new SolutionSettingsMigrationHandler(Owned.By<T>("MakeExecutionModeVisible"), containerType, frameworkVersion, modelVersion);
        }
    }

    public static class ReplaceSolutionSettingsEntityWithComponentSolveSettingsEntity
    {
        public static MigrationHandler NewInstance<T>(string containerType, Version frameworkVersion, Version modelVersion)
        {
            return new SolutionSettingsMigrationHandler(Owned.By<T>("ReplaceSolutionSettingsWithComponentSolveSettings"), containerType, frameworkVersion, modelVersion);
        }
    }

    public static class SolveSettingsEntityMigrationHelper
    {
        public static void RegisterMigrationHandlerToRemoveSolveManagerAndQueue(AddinLoadContext context, string name, string entityType, PersistenceScope scope, string[] containerTypes, Version modelVersion)
        {
            // The stub registers a property handler with an empty rename table, so no solve
            // manager or queue is removed from the saved entities.
            context.MigrationManager.RegisterMigrationHandler(new EntityPropertyMigrationHandler(name, "Remove the solve manager and queue of " + entityType, scope, containerTypes, entityType)
            {
                TargetPersistableModelVersion = modelVersion,
            });
        }
    }

    /// <summary>Registers the system coupling objects' migration steps for a container type.</summary>
    public static class SystemCouplingObjectMigrationHandlers
    {
        /// <summary>
        /// In this stub each of these three registrations adds a handler with no framework version
        /// whose Migrate does nothing.
        /// </summary>
        public static void RegisterObjectRemovalMigrationHandlers(MigrationManager manager, string name, string containerType, Version modelVersion)
        {
            manager.RegisterMigrationHandler(new SolutionSettingsMigrationHandler(name + "SystemCouplingObjectRemoval", containerType, null, modelVersion));
        }

        public static void RegisterTopologyTypeAndNumberOfComponentsMigrationHandlers(MigrationManager manager, string name, string containerType, Version modelVersion)
        {
            manager.RegisterMigrationHandler(new SolutionSettingsMigrationHandler(name + "SystemCouplingTopologyType", containerType, null, modelVersion));
        }

        public static void RegisterEntityTypeMigrationsHandlers(MigrationManager manager, string name, string containerType, Version modelVersion)
        {
            manager.RegisterMigrationHandler(new SolutionSettingsMigrationHandler(name + "SystemCouplingEntityTypes", containerType, null, modelVersion));
        }
    }
}
