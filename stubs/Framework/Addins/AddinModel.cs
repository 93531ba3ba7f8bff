// Stand-in for the host's add-in model (Melmedex.Core.Addins and
// Melmedex.Addins.Infrastructure.AddinModel): the add-in base class, the load/unload contexts and
// the repositories that keep the templates and file types an add-in registers. Not the real host.
using System;
using System.Collections.Generic;
using System.Linq;
using Melmedex.Core.Commands;
using Melmedex.Core.Data;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.FileManagement;
using Melmedex.Core.Persistence;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Data;

namespace Melmedex.Core.Addins
{
    /// <summary>What the host hands an add-in's Load.</summary>
    public class AddinLoadContext
    {
        public AddinLoadContext(CommandManager commandManager)
        {
            CommandManager = commandManager;
            TemplateRepository = new TemplateRepository(commandManager.Project);
            FileTypeRepository = new FileTypeRepository(commandManager.Project);
            MigrationManager = new MigrationManager();
        }

        public CommandManager CommandManager { get; }
        public TemplateRepository TemplateRepository { get; }
        public FileTypeRepository FileTypeRepository { get; }
        public MigrationManager MigrationManager { get; }
    }

    /// <summary>Keeps the file types an add-in registers as file type entities of the project.</summary>
    public class FileTypeRepository
    {
        private readonly Project _project;

        internal FileTypeRepository(Project project)
        {
            _project = project;
        }

        public IEnumerable<FileTypeEntity> FileTypes
        {
            get { return _project.FileManager.FileTypes.GetDataObjectsByType<FileTypeEntity>(); }
        }

        public DataReference RegisterFileTypeTemplate(string name, string parent, string description, string icon, string mimeType, string[] extensions)
        {
            // The stub drops parent and mimeType, and only name, description, icon and extensions
            // reach the project's file manager.
            return _project.FileManager.RegisterFileType(name, description, icon, extensions);
        }
    }

    /// <summary>Keeps the component and system templates an add-in registers, as schematic entities.</summary>
    public class TemplateRepository
    {
        private readonly Project _project;

        internal TemplateRepository(Project project)
        {
            _project = project;
        }

        private DataObjectContainer Schematic
        {
            get { return Melmedex.ProjectSchematic.Schematic.Of(_project).Container; }
        }

        public IEnumerable<ComponentTemplateEntity> ComponentTemplates { get { return Schematic.GetDataObjectsByType<ComponentTemplateEntity>(); } }

        public IEnumerable<SystemTemplateEntity> SystemTemplates { get { return Schematic.GetDataObjectsByType<SystemTemplateEntity>(); } }

        public ComponentTemplate AddComponentTemplate(string name)
        {
            return new ComponentTemplate(new ComponentTemplateEntity(name, Schematic));
        }

        public SystemTemplate AddSystemTemplate(string name)
        {
            return new SystemTemplate(new SystemTemplateEntity(name, Schematic));
        }
    }

    /// <summary>The builder an add-in fills a component template with.</summary>
    public class ComponentTemplate
    {
        internal ComponentTemplate(ComponentTemplateEntity entity)
        {
            Entity = entity;
        }

        public ComponentTemplateEntity Entity { get; }

        private ComponentTemplate Set(string name, object value)
        {
            Entity.Settings[name] = value;
            return this;
        }

        public ComponentTemplate SetCreatingCommand(Type command) { return Set("CreatingCommand", command); }
        public ComponentTemplate SetComponentTypeAbbreviation(string value) { return Set("ComponentTypeAbbreviation", value); }
        public ComponentTemplate SetDisplayName(string value) { Entity.DisplayText = value; return Set("DisplayName", value); }
        public ComponentTemplate SetIsShareable(bool value) { return Set("IsShareable", value); }
        public ComponentTemplate SetRefreshCommand(Type command) { return Set("RefreshCommand", command); }
        public ComponentTemplate SetUpdateCommand(Type command) { return Set("UpdateCommand", command); }
        public ComponentTemplate SetResetCommand(Type command) { return Set("ResetCommand", command); }
        public ComponentTemplate SetCleanCommand(Type command) { return Set("CleanCommand", command); }
        public ComponentTemplate SetDeletingCommand(Type command) { return Set("DeletingCommand", command); }
        public ComponentTemplate SetDataSourceListChangedCommand(Type command) { return Set("DataSourceListChangedCommand", command); }
        public ComponentTemplate SetDuplicateContainerCommand(Type command) { return Set("DuplicateContainerCommand", command); }
        public ComponentTemplate SetDuplicateUserDataCommand(Type command) { return Set("DuplicateUserDataCommand", command); }
        public ComponentTemplate SetReportContentCreationCommand(Type command) { return Set("ReportContentCreationCommand", command); }
        public ComponentTemplate SetComponentStatusQuery(Type query) { return Set("ComponentStatusQuery", query); }
        public ComponentTemplate SetComponentPropertyDataQuery(Type query) { return Set("ComponentPropertyDataQuery", query); }
        public ComponentTemplate SetCanUseTransferDataQuery(Type query) { return Set("CanUseTransferDataQuery", query); }
        public ComponentTemplate SetWillBeUpdatedViaRsmQueryName(Type query) { return Set("WillBeUpdatedViaRsmQuery", query); }
        public ComponentTemplate SetGetEnvironmentForRsmDpUpdateQueryName(Type query) { return Set("GetEnvironmentForRsmDpUpdateQuery", query); }
        public ComponentTemplate SetComponentImageName(string value) { return Set("ComponentImageName", value); }
        public ComponentTemplate SetSolver(string value) { return Set("Solver", value); }
        public ComponentTemplate SetDefaultTransferName(string value) { return Set("DefaultTransferName", value); }

        /// <summary>The licence features a user needs for this component, as the add-in's licence check gives them.</summary>
        public ComponentTemplate SetValidationCodes(string codes) { return Set("ValidationCodes", codes); }

        public ComponentTemplate SetRequiredInputTypes(params List<Melmedex.Addins.Infrastructure.AddinModel.DataTransfer.RequiredInput>[] inputSets)
        {
            return Set("RequiredInputTypes", inputSets);
        }

        public ComponentTemplate SetOutputTypes(params string[] types)
        {
            Entity.OutputTypes = new List<string>(types);
            return this;
        }

        /// <summary>Adds a transfer component that carries the given data types from this component; the chain goes on with this component.</summary>
        public ComponentTemplate AddTransferComponent(string name, string displayName, string[] dataTypes, string[] requiredTypes)
        {
            // The stub ignores requiredTypes and records only the display name and data types on
            // the new template, which is made in this template's own container.
            var transfer = new ComponentTemplate(new ComponentTemplateEntity(name, Entity.Container));
            transfer.SetDisplayName(displayName);
            transfer.Entity.Settings["TransferDataTypes"] = dataTypes;
            Entity.Settings["TransferComponent"] = name;
            return this;
        }
    }

    /// <summary>The builder an add-in fills a system template with.</summary>
    public class SystemTemplate
    {
        internal SystemTemplate(SystemTemplateEntity entity)
        {
            Entity = entity;
        }

        public SystemTemplateEntity Entity { get; }

        private SystemTemplate Set(string name, object value)
        {
            Entity.Settings[name] = value;
            return this;
        }

        public SystemTemplate SetCategory(string value) { return Set("Category", value); }
        public SystemTemplate SetPhysics(string value) { return Set("Physics", value); }
        public SystemTemplate SetAttribute(string name, string value) { return Set(name, value); }
        public SystemTemplate SetToolboxGroup(string value) { return Set("ToolboxGroup", value); }
        public SystemTemplate SetSystemType(string value) { return Set("SystemType", value); }
        public SystemTemplate SetDefaultSystemName(string value) { return Set("DefaultSystemName", value); }
        public SystemTemplate SetToolboxDisplayText(string value) { Entity.DisplayText = value; return Set("ToolboxDisplayText", value); }
        public SystemTemplate SetSystemTypeAbbreviation(string value) { return Set("SystemTypeAbbreviation", value); }
        public SystemTemplate SetSystemHelpId(string value) { return Set("SystemHelpId", value); }
        public SystemTemplate SetImage(string value) { return Set("Image", value); }
        public SystemTemplate SetIsBeta(bool value) { return Set("IsBeta", value); }
        public SystemTemplate SetToolTipText(string value) { return Set("ToolTipText", value); }

        public SystemTemplate AddComponent(string displayName, string componentTemplateName)
        {
            // The stub ignores displayName and keeps only the template name, so adding the same
            // name twice lists it twice.
            Entity.ComponentTemplates.Add(componentTemplateName);
            return this;
        }

        public SystemTemplate AddComponentGroup(string[] displayNames, string[] componentTemplateNames)
        {
            // The stub ignores displayNames and appends the template names in array order, with no
            // check that the two arrays have the same length.
            Entity.ComponentTemplates.AddRange(componentTemplateNames);
            return this;
        }

        public SystemTemplate SetRequiredComponentTemplateNames(string[] names)
        {
            return Set("RequiredComponentTemplateNames", names);
        }
    }

    /// <summary>Keeps the migration handlers an add-in registers; they run when an older project is opened.</summary>
    public class MigrationManager
    {
        private readonly List<MigrationHandler> _handlers = new List<MigrationHandler>();

        public IEnumerable<MigrationHandler> Handlers { get { return _handlers; } }

        public void RegisterMigrationHandler(MigrationHandler handler)
        {
            _handlers.Add(handler);
        }
    }

    /// <summary>A step that updates data saved by an older version.</summary>
    public abstract class MigrationHandler
    {
        protected MigrationHandler(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public Version TargetFrameworkVersion { get; set; }
        public Version TargetPersistableModelVersion { get; set; }

        /// <summary>Applies the step to a project saved by the given add-in version.</summary>
        public virtual void Migrate(PersistenceContext context, Version persistedVersion)
        {
        }
    }

    /// <summary>Names a migration step after the add-in that owns it.</summary>
    public static class Owned
    {
        public static string By<T>(string name)
        {
            return typeof(T).FullName + ":" + name;
        }
    }

    /// <summary>Base of an add-in's migrator: registers handlers at load, runs its post steps after a load.</summary>
    public abstract class AddinMigratorBase
    {
        protected AddinMigratorBase()
        {
            MigrationHandlers = new List<MigrationHandler>();
        }

        public List<MigrationHandler> MigrationHandlers { get; }

        public abstract void RegisterMigrationHandlers(AddinLoadContext context);

        /// <summary>Runs the add-in's own post-step handlers for data saved before their version.</summary>
        public void PostStepMigration(PersistenceContext context, PersistenceScope scope, Melmedex.Addins.Infrastructure.AddinModel.DataTransfer.PersistableAddinBase addin, Melmedex.Addins.Infrastructure.Solving.ContainerKey key)
        {
            // The stub ignores scope and key and filters by no version here: every handler in
            // MigrationHandlers runs in list order, and each gets the add-in's PersistedVersion to
            // decide for itself.
            foreach (var handler in MigrationHandlers)
            {
                handler.Migrate(context, addin.PersistedVersion);
            }
        }
    }

    /// <summary>A post-step handler that gives each container of a type a settings object it lacks.</summary>
    public class AddComponentSettingsForRsmDpUpdateToContainer : MigrationHandler
    {
        private readonly string _containerType;

        public AddComponentSettingsForRsmDpUpdateToContainer(string containerType) : base("AddComponentSettingsForRsmDpUpdate")
        {
            _containerType = containerType;
        }

        public override void Migrate(PersistenceContext context, Version persistedVersion)
        {
            foreach (var container in MigrationHelpers.Containers(context, _containerType))
            {
                if (container.GetDataObjectsByType<Melmedex.Addins.Infrastructure.Solving.Data.ComponentSettingsForRsmDpUpdateEntity>().Count == 0)
                {
                    Melmedex.Addins.Infrastructure.Solving.Data.ComponentSettingsForRsmDpUpdateHelpers.CreateNewInstance(container);
                }
            }
        }
    }

    public class AddRsmUserStringSpecToSolutionSettingsAndHiddenPollingObjects : MigrationHandler
    {
        /// <summary>
        /// The stub ignores scope and containerType and keeps the inherited empty Migrate, so this
        /// step changes no data.
        /// </summary>
        public AddRsmUserStringSpecToSolutionSettingsAndHiddenPollingObjects(string name, PersistenceScope scope, string containerType, Version frameworkVersion, Version modelVersion)
            : base(name)
        {
            TargetFrameworkVersion = frameworkVersion;
            TargetPersistableModelVersion = modelVersion;
        }
    }

    internal static class MigrationHelpers
    {
        internal static IEnumerable<DataObjectContainer> Containers(PersistenceContext context, string containerType)
        {
            return context.Project.ContainerObjects
                .Where(c => c.Key.Type == containerType)
                .Select(c => c.Value).OfType<DataObjectContainer>().ToList();
        }
    }
}

namespace Melmedex.Addins.Infrastructure.AddinModel.DataTransfer
{
    using Melmedex.Core.Addins;

    /// <summary>Base class of an add-in that keeps containers in projects that are saved and loaded.</summary>
    public abstract class PersistableAddinBase
    {
        /// <summary>The add-in version that saved the project being loaded (the current version for a new project).</summary>
        public Version PersistedVersion { get; set; }

        public abstract Version Version { get; }

        public abstract void Load(AddinLoadContext context);

        public abstract void Unload(AddinUnloadContext context);

        public abstract IDataContainer CreateContainer(string containerType);

        /// <summary>Runs the host's registered migration handlers whose version is newer than the saved data.</summary>
        public virtual void Migrate(PersistenceContext context, PersistenceScope scope)
        {
        }

        public abstract void OnContainerLoad(IDataContainer container, DataContainerReference reference, PersistenceContext context);

        public abstract PersistenceScope GetContainerPersistenceScope(string containerType);

        public abstract IEnumerable<string> GetFilesToSkipForDesignPointDuplication(IQueryContext context, string sourceRootDirectory);

        public abstract IEnumerable<string> GetFilesToSkipForProjectArchive(IQueryContext context, FileCategory fileKind, string sourceRootDirectory);
    }

    public class AddinUnloadContext
    {
        public AddinUnloadContext(CommandManager commandManager)
        {
            CommandManager = commandManager;
        }

        public CommandManager CommandManager { get; }
    }

    /// <summary>An input type a component template accepts, with how many sources of it.</summary>
    public class RequiredInput
    {
        public RequiredInput(string type, int count)
        {
            Type = type;
            Count = count;
        }

        public string Type { get; }
        public int Count { get; }
    }

    /// <summary>Watches for containers of one type that generate outputs of a data type.</summary>
    public class OutputsGeneratedListener : IDisposable
    {
        public string DataType { get; private set; }
        public string SourceType { get; private set; }
        public string ContainerType { get; private set; }
        public bool IsDisposed { get; private set; }

        public static OutputsGeneratedListener Subscribe(string dataType, string sourceType, string containerType)
        {
            // The stub only records the three values; it declares no event, so a subscriber is
            // never notified.
            return new OutputsGeneratedListener { DataType = dataType, SourceType = sourceType, ContainerType = containerType };
        }

        public void Dispose()
        {
            IsDisposed = true;
        }
    }
}
