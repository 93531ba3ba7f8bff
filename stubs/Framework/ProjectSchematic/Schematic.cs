// Stand-in for the host's project schematic (Melmedex.ProjectSchematic): systems and their
// components (one per add-in container), the connections between containers, the component
// state the host derives from container signals, and the schematic queries. Not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.ProjectSchematic.Data;
using Melmedex.Core.DataSpecs;

namespace Melmedex.ProjectSchematic
{
    public enum State
    {
        Undefined,
        Unknown,
        Unfulfilled,
        RefreshRequired,
        NeedsRefresh,
        Modified,
        Dirty,
        Edited,
        NeedsUpdate,
        Outdated,
        OutputsAreOutOfDate,
        Updating,
        Interrupted,
        Paused,
        SolutionPending,
        FailedToUpdate,
        NotValid,
        Fresh,
        Graphics,
        Ready,
        Refreshed,
        Solved,
        Unmodified,
        UpToDate,
        Completed,
    }

    /// <summary>The source containers of a container, by the data type they provide.</summary>
    public class SourceContainerDictionary : Melmedex.Utilities.Collections.ReadOnlyDictionary<string, List<DataContainerReference>>
    {
        public SourceContainerDictionary(Dictionary<string, List<DataContainerReference>> sources) : base(sources)
        {
        }
    }

    /// <summary>Properties of a system handed to commands that act on a whole system.</summary>
    public class SystemPropertyDictionary : Dictionary<string, IEnumerable<string>>
    {
    }

    public class UpdateState
    {
        public State State { get; set; }
    }

    /// <summary>The schematic of one project: templates, systems, components and connections.</summary>
    public class Schematic
    {
        private static readonly ConditionalWeakTable<Project, Schematic> Schematics = new ConditionalWeakTable<Project, Schematic>();
        private readonly Project _project;
        private readonly List<KeyValuePair<DataContainerReference, DataContainerReference>> _connections = new List<KeyValuePair<DataContainerReference, DataContainerReference>>();
        private readonly Dictionary<KeyValuePair<DataContainerReference, DataContainerReference>, List<string>> _dataTypes = new Dictionary<KeyValuePair<DataContainerReference, DataContainerReference>, List<string>>();
        private SystemEntity _currentSystem;

        private Schematic(Project project)
        {
            _project = project;
            _project.ContainerAdded += OnContainerAdded;
            _project.ContainerSignal += OnContainerSignal;
        }

        public static Schematic Of(Project project)
        {
            return Schematics.GetValue(project, p => new Schematic(p));
        }

        internal DataObjectContainer Container
        {
            get { return _project.GetStaticContainerObject(Commands.CreateSchematicCommand.StaticID); }
        }

        public IEnumerable<SystemEntity> Systems { get { return Container.GetDataObjectsByType<SystemEntity>(); } }

        public IEnumerable<ComponentEntity> Components { get { return Container.GetDataObjectsByType<ComponentEntity>(); } }

        /// <summary>Creates a system; the containers added after it become its components.</summary>
        public SystemEntity CreateSystem(string displayText, string abbreviation)
        {
            var directory = abbreviation;
            for (int i = 1; Systems.Any(s => s.UniqueSystemDirectoryName == directory); i++)
            {
                directory = abbreviation + "-" + i;
            }
            _currentSystem = new SystemEntity(displayText, Container)
            {
                DisplayText = displayText,
                SystemTypeAbbreviation = abbreviation,
                UniqueSystemDirectoryName = directory,
            };
            return _currentSystem;
        }

        /// <summary>A container joins the current system as a component of the template whose creating command made it.</summary>
        private void OnContainerAdded(DataContainerReference container)
        {
            var system = _currentSystem ?? CreateSystem("System", "SYS");
            var component = new ComponentEntity(container.Name, Container) { DataContainer = container, DisplayText = container.Name };
            var creating = CurrentContext.Current == null || CurrentContext.Current.Command == null ? null : CurrentContext.Current.Command.GetType();
            var template = Container.GetDataObjectsByType<ComponentTemplateEntity>().FirstOrDefault(t =>
            {
                object command;
                return t.Settings.TryGetValue("CreatingCommand", out command) && (Type)command == creating;
            });
            if (template != null)
            {
                component.Template = template.GetDataReference();
                component.DisplayText = template.DisplayText ?? container.Name;
            }
            system.Components.Add(component.GetDataReference());
        }

        /// <summary>Connects a source to a target with the data types the target template's can-use-transfer-data query answers
        /// (all the source gives when it has none), runs the target template's data-source-changed command and returns the query asked.</summary>
        public ICommandBase Connect(IProtectedContext context, DataContainerReference source, DataContainerReference target)
        {
            var canUse = TemplateSetting(target, "CanUseTransferDataQuery") as Type;
            var query = canUse == null ? null : Invoke(context, canUse, new Dictionary<string, object>
            {
                { "SourceComponentTemplate", ComponentOf(source)?.Template }, { "TargetComponentTemplate", ComponentOf(target)?.Template },
                { "SourceSystemProperties", SystemProperties(source) }, { "TargetSystemProperties", SystemProperties(target) },
                { "TransferDataTypes", OutputTypes(source) },
            });
            Connect(source, target);
            if (query != null)
            {
                _dataTypes[new KeyValuePair<DataContainerReference, DataContainerReference>(source, target)] = CommandManager.Outputs(query).Values.OfType<IEnumerable<string>>().Single().ToList();
            }
            SourcesChanged(context, target);
            return query;
        }

        /// <summary>Runs the target template's data-source-changed command with the target's sources as they are now.</summary>
        private void SourcesChanged(IProtectedContext context, DataContainerReference target)
        {
            var command = TemplateSetting(target, "DataSourceListChangedCommand") as Type;
            if (command != null)
            {
                Invoke(context, command, new Dictionary<string, object> { { "Container", target }, { "SourceContainers", Sources(target) } });
            }
        }

        private Dictionary<string, List<string>> SystemProperties(DataContainerReference container)
        {
            return new Dictionary<string, List<string>> { { "UniqueSystemDirectoryName", new List<string> { SystemDirectoryName(container) } } };
        }

        private object TemplateSetting(DataContainerReference container, string name)
        {
            var component = ComponentOf(container);
            var template = component == null || component.Template == null ? null : _project.Bind<ComponentTemplateEntity>(component.Template);
            object value = null;
            return template != null && template.Settings.TryGetValue(name, out value) ? value : null;
        }

        private static ICommandBase Invoke(IProtectedContext context, Type command, Dictionary<string, object> arguments)
        {
            var instance = CurrentContext.Root.CommandManager.Create(command, arguments);
            context.InvokeAsync(instance).Wait();
            return instance;
        }

        /// <summary>Deletes a component: runs its template's deleting command, then removes the container, its connections and the files it alone used, takes it out of every system that holds it, and runs the data-source-changed command of each container it fed.</summary>
        public void Delete(IProtectedContext context, DataContainerReference container)
        {
            var files = _project.FileManager.GetFilesForContainer(container).ToList();
            var targets = TargetsOf(container);
            var deleting = TemplateSetting(container, "DeletingCommand") as Type;
            if (deleting != null)
            {
                Invoke(context, deleting, new Dictionary<string, object> { { "Container", container } });
            }
            foreach (var file in files.Where(f => f.IsAlive))
            {
                if (!_project.FileManager.DisassociateFile(file, container))
                {
                    // A file no other container uses goes with all its registrations.
                    while (file.IsAlive)
                    {
                        _project.FileManager.UnregisterFile(file, true);
                    }
                }
            }
            _connections.RemoveAll(c => c.Key == container || c.Value == container);
            var component = ComponentOf(container);
            if (component != null)
            {
                foreach (var system in Systems)
                {
                    system.Components.Remove(component.GetDataReference());
                }
                Container.DeleteDataObject(component);
            }
            _project.RemoveContainer(container);
            foreach (var target in targets)
            {
                SourcesChanged(context, target);
            }
        }

        /// <summary>Shares a container's component with another system, when its template is shareable.</summary>
        public void Share(DataContainerReference container, SystemEntity system)
        {
            if (!Equals(TemplateSetting(container, "IsShareable"), true))
            {
                Melmedex.Core.Messaging.MessageLog.Publish(Melmedex.Core.Messaging.MessageType.Error, "The cell " + container.Name + " cannot be shared: its template is not shareable.", null);
                return;
            }
            system.Components.Add(ComponentOf(container).GetDataReference());
        }

        /// <summary>Duplicates a system: each component through its template's duplicate command (else its creating command), connected like the original.</summary>
        public SystemEntity Duplicate(IProtectedContext context, SystemEntity system)
        {
            var copy = CreateSystem("Copy of " + system.DisplayText, system.SystemTypeAbbreviation);
            var map = new Dictionary<DataContainerReference, DataContainerReference>();
            foreach (var container in system.ContainsContainers.ToList())
            {
                var command = (TemplateSetting(container, "DuplicateContainerCommand") ?? TemplateSetting(container, "CreatingCommand")) as Type;
                var properties = new SystemPropertyDictionary { { "UniqueSystemDirectoryName", new[] { copy.UniqueSystemDirectoryName } } };
                var arguments = new Dictionary<string, object> { { "Name", container.Name }, { "Container", container }, { "UpstreamContainerMap", new Dictionary<DataContainerReference, DataContainerReference>(map) }, { "AllSystemProperties", properties } };
                var created = CommandManager.Outputs(Invoke(context, command, arguments)).Values.OfType<DataContainerReference>().First();
                map[container] = created;
                foreach (var source in SourcesOf(container).ToList())
                {
                    DataContainerReference copiedSource;
                    Connect(context, map.TryGetValue(source, out copiedSource) ? copiedSource : source, created);
                }
            }
            _currentSystem = null;
            return copy;
        }

        public ComponentEntity ComponentOf(DataContainerReference container)
        {
            return Components.FirstOrDefault(c => c.DataContainer == container);
        }

        public SystemEntity SystemOf(DataContainerReference container)
        {
            var component = ComponentOf(container);
            return component == null ? null : Systems.FirstOrDefault(s => s.Components.Contains(component.GetDataReference()));
        }

        public string SystemDirectoryName(DataContainerReference container)
        {
            var system = SystemOf(container);
            return system == null ? container.Name : system.UniqueSystemDirectoryName;
        }

        /// <summary>Connects a source container to a target container.</summary>
        public void Connect(DataContainerReference source, DataContainerReference target)
        {
            if (!_connections.Any(c => c.Key == source && c.Value == target))
            {
                _connections.Add(new KeyValuePair<DataContainerReference, DataContainerReference>(source, target));
            }
            var component = ComponentOf(target);
            if (component != null)
            {
                component.State = State.Modified;
            }
        }

        /// <summary>The connections, source to target, in the order they were made.</summary>
        internal IEnumerable<KeyValuePair<DataContainerReference, DataContainerReference>> Connections
        {
            get { return _connections.ToList(); }
        }

        /// <summary>Puts back a connection of a saved project, leaving the component states as they were saved.</summary>
        internal void RestoreConnection(DataContainerReference source, DataContainerReference target)
        {
            _connections.Add(new KeyValuePair<DataContainerReference, DataContainerReference>(source, target));
        }

        public void Disconnect(DataContainerReference source, DataContainerReference target)
        {
            _connections.RemoveAll(c => c.Key == source && c.Value == target);
        }

        public IEnumerable<DataContainerReference> SourcesOf(DataContainerReference target)
        {
            return _connections.Where(c => c.Value == target).Select(c => c.Key).ToList();
        }

        public IEnumerable<DataContainerReference> TargetsOf(DataContainerReference source)
        {
            return _connections.Where(c => c.Key == source).Select(c => c.Value).ToList();
        }

        /// <summary>The sources of a container by the data types their connections carry (else the output types of their templates), those the container's template takes as input.</summary>
        public SourceContainerDictionary Sources(DataContainerReference target)
        {
            var sources = new Dictionary<string, List<DataContainerReference>>();
            var inputs = TemplateSetting(target, "RequiredInputTypes") as List<Melmedex.Addins.Infrastructure.AddinModel.DataTransfer.RequiredInput>[];
            foreach (var source in SourcesOf(target))
            {
                List<string> connected;
                var types = _dataTypes.TryGetValue(new KeyValuePair<DataContainerReference, DataContainerReference>(source, target), out connected) ? connected : OutputTypes(source);
                foreach (var type in types.Where(t => inputs == null || inputs.Any(set => set.Any(i => i.Type == t))))
                {
                    List<DataContainerReference> list;
                    if (!sources.TryGetValue(type, out list))
                    {
                        sources[type] = list = new List<DataContainerReference>();
                    }
                    list.Add(source);
                }
            }
            return new SourceContainerDictionary(sources);
        }

        /// <summary>The data types a container provides: its template's output types and its internally provided data.</summary>
        public IEnumerable<string> OutputTypes(DataContainerReference container)
        {
            var component = ComponentOf(container);
            var types = new List<string>();
            if (component != null && component.Template != null)
            {
                types.AddRange(_project.Bind<ComponentTemplateEntity>(component.Template).OutputTypes);
            }
            if (component != null)
            {
                types.AddRange(component.InternallyProvidedData);
            }
            return types.Distinct().ToList();
        }

        private void OnContainerSignal(DataContainerReference container, string signal)
        {
            var component = ComponentOf(container);
            if (component == null)
            {
                return;
            }
            switch (signal)
            {
                case "OutputsGenerated":
                    component.State = State.UpToDate;
                    component.OutputsGeneratedTime = _project.GetLastUpdateTime(container);
                    foreach (var target in TargetsOf(container))
                    {
                        var downstream = ComponentOf(target);
                        if (downstream != null && downstream.State == State.UpToDate)
                        {
                            downstream.State = State.Modified;
                        }
                    }
                    break;
                case "OutputsReset":
                    component.State = State.Unfulfilled;
                    break;
                case "Refreshed":
                    if (component.State == State.RefreshRequired)
                    {
                        component.State = State.NeedsUpdate;
                    }
                    break;
                case "Modified":
                    if (component.State == State.UpToDate)
                    {
                        component.State = State.Modified;
                    }
                    break;
            }
        }

        /// <summary>Upstream containers whose outputs are newer than this container's last update.</summary>
        public ReadOnlyCollection<DataContainerReference> ModifiedSources(DataContainerReference target)
        {
            var component = ComponentOf(target);
            var since = component == null ? 0 : component.OutputsGeneratedTime;
            return SourcesOf(target).Where(s =>
            {
                var source = ComponentOf(s);
                return source != null && source.OutputsGeneratedTime > since;
            }).ToList().AsReadOnly();
        }
    }
}

namespace Melmedex.ProjectSchematic.Data
{
    public enum DesignPointUpdateOrder
    {
        Sequential,
        Optimized,
    }

    [DataEntity("System")]
    public class SystemEntity : DataObject
    {
        public SystemEntity(string name, DataObjectContainer container) : base(name, container)
        {
            Components = new List<DataReference>();
            Attributes = new Dictionary<string, string>();
        }

        public string SystemTypeAbbreviation { get; set; }
        public string UniqueSystemDirectoryName { get; set; }
        public List<DataReference> Components { get; set; }

        /// <summary>Named values other tools keep on the system (a ROM builder's settings, for example).</summary>
        public Dictionary<string, string> Attributes { get; set; }

        public IEnumerable<DataContainerReference> ContainsContainers
        {
            get
            {
                var schematic = Schematic.Of(Container.Project);
                return Components.Select(c => Container.Project.Bind<ComponentEntity>(c).DataContainer).ToList();
            }
        }
    }

    [DataEntity("Component")]
    public class ComponentEntity : DataObject
    {
        public ComponentEntity(string name, DataObjectContainer container) : base(name, container)
        {
            InternallyProvidedData = new List<string>();
            State = State.Unfulfilled;
        }

        public DataContainerReference DataContainer { get; set; }
        public DataReference Template { get; set; }
        public State State { get; set; }
        public List<string> InternallyProvidedData { get; set; }
        public long OutputsGeneratedTime { get; set; }
    }

    /// <summary>A component template an add-in registered, with the settings its Set* calls gave.</summary>
    [DataEntity("ComponentTemplate")]
    public class ComponentTemplateEntity : DataObject
    {
        public ComponentTemplateEntity(string name, DataObjectContainer container) : base(name, container)
        {
            OutputTypes = new List<string>();
            Settings = new Dictionary<string, object>();
        }

        public List<string> OutputTypes { get; set; }
        public Dictionary<string, object> Settings { get; set; }
    }

    /// <summary>A system template an add-in registered.</summary>
    [DataEntity("Template")]
    public class SystemTemplateEntity : DataObject
    {
        public SystemTemplateEntity(string name, DataObjectContainer container) : base(name, container)
        {
            Settings = new Dictionary<string, object>();
            ComponentTemplates = new List<string>();
        }

        public Dictionary<string, object> Settings { get; set; }
        public List<string> ComponentTemplates { get; set; }
    }
}

namespace Melmedex.ProjectSchematic.Commands
{
    public static class CreateSchematicCommand
    {
        public const string StaticID = "Schematic";
    }

    /// <summary>Sets the data types a container provides besides its template's outputs.</summary>
    public static class SetInternallyProvidedDataCommand
    {
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference container, List<string> dataTypes, bool provided)
        {
            var component = Schematic.Of(context.Project).ComponentOf(container);
            if (component != null)
            {
                component.InternallyProvidedData = new List<string>(dataTypes);
            }
        }
    }

    public static class CreateContainerCouplingCommand
    {
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference client, DataContainerReference server)
        {
            Schematic.Of(context.Project).Connect(server, client);
        }
    }
}

namespace Melmedex.ProjectSchematic.Queries
{
    public class ComponentState
    {
        public ComponentState(State state, string help)
        {
            State = state;
            Help = help;
        }

        public State State { get; }
        public string Help { get; }
        public bool ShowAsInterrupted { get; set; }

        public override string ToString()
        {
            return string.IsNullOrEmpty(Help) ? State.ToString() : State + " (" + Help + ")";
        }
    }

    public static class GetComponentsForContainerQuery
    {
        public static ReadOnlyCollection<DataReference> InvokeAndWait(IQueryContext context, DataContainerReference container, bool includeArchived)
        {
            var component = Schematic.Of(context.Project).ComponentOf(container);
            return new ReadOnlyCollection<DataReference>(component == null ? new List<DataReference>() : new List<DataReference> { component.GetDataReference() });
        }
    }

    public static class GetSourcesForContainerQuery
    {
        public static SourceContainerDictionary InvokeAndWait(IQueryContext context, DataContainerReference container)
        {
            return Schematic.Of(context.Project).Sources(container);
        }
    }

    public static class GetModifiedUpstreamContainersQuery
    {
        public static ReadOnlyCollection<DataContainerReference> InvokeAndWait(IQueryContext context, DataContainerReference container, Output<SourceContainerDictionary> sources)
        {
            var schematic = Schematic.Of(context.Project);
            Output.SetIfNotNull(sources, schematic.Sources(container));
            return schematic.ModifiedSources(container);
        }
    }

    public static class GetUniqueSystemDirectoryNameForContainerQuery
    {
        public static string InvokeAndWait(IQueryContext context, DataContainerReference container)
        {
            return Schematic.Of(context.Project).SystemDirectoryName(container);
        }
    }

    public static class GetSystemComponentStateQuery
    {
        public static ComponentState InvokeAndWait(IQueryContext context, DataReference component)
        {
            return new ComponentState(context.Project.Bind<ComponentEntity>(component).State, null);
        }
    }

    public static class GetCoupledServerContainerQuery
    {
        public static DataContainerReference InvokeAndWait(IQueryContext context, DataContainerReference container)
        {
            var schematic = Schematic.Of(context.Project);
            return schematic.SourcesOf(container).FirstOrDefault(s => !s.Type.StartsWith("Melmedex.Fluent.Addin", StringComparison.Ordinal));
        }
    }
}

namespace Melmedex.ProjectSchematic.Commands
{
    using Melmedex.Core.ProgressMonitoring;

    /// <summary>Runs the update command of a component's template on its container.</summary>
    public static class UpdateComponentCommand
    {
        public static CommandAsyncResult InvokeAsync(IProtectedContext context, IProgressMonitor progressMonitor, DataReference component, bool force, bool allowSuspend)
        {
            var entity = context.Project.Bind<ComponentEntity>(component);
            var template = entity.Template == null ? null : context.Project.Bind<ComponentTemplateEntity>(entity.Template);
            object updateCommand;
            if (template == null || !template.Settings.TryGetValue("UpdateCommand", out updateCommand))
            {
                return new CommandAsyncResult(new InvalidOperationException("The component " + entity.Name + " has no update command."));
            }
            var command = (ICommandBase)Activator.CreateInstance((Type)updateCommand);
            var containerMember = ((Type)updateCommand).GetProperty("Container");
            containerMember?.SetValue(command, entity.DataContainer, null);
            return context.InvokeAsync(progressMonitor, command);
        }
    }

    public static class DeleteContainerCouplingCommand
    {
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference client, DataContainerReference server)
        {
            Schematic.Of(context.Project).Disconnect(server, client);
        }
    }

    /// <summary>Makes the container of one component a source of another's.</summary>
    public static class AddSourceToComponentCommand
    {
        public static void InvokeAndWait(IProtectedContext context, DataReference component, DataReference source)
        {
            var target = context.Project.Bind<ComponentEntity>(component);
            var upstream = context.Project.Bind<ComponentEntity>(source);
            Schematic.Of(context.Project).Connect(upstream.DataContainer, target.DataContainer);
        }
    }

    /// <summary>Removes a shared component from one of the systems that share it.</summary>
    /// <summary>Ends the sharing of a component: it stays in its own system only.</summary>
    public static class DeleteSharesConnectionCommand
    {
        public static void InvokeAndWait(IProtectedContext context, DataReference component, DataReference system)
        {
            foreach (var other in Schematic.Of(context.Project).Systems.Where(s => s.GetDataReference() != system))
            {
                other.Components.Remove(component);
            }
        }
    }
}

namespace Melmedex.ProjectSchematic.Queries
{
    public static class GetComponentStateQuery
    {
        public static ComponentState InvokeAndWait(IQueryContext context, DataReference component)
        {
            return GetSystemComponentStateQuery.InvokeAndWait(context, component);
        }
    }

    /// <summary>The component that owns a container.</summary>
    public static class GetMasterComponentForContainerQuery
    {
        public static DataReference InvokeAndWait(IQueryContext context, DataContainerReference container)
        {
            var component = Schematic.Of(context.Project).ComponentOf(container);
            return component == null ? null : component.GetDataReference();
        }
    }

    public static class IsComponentSharedQuery
    {
        public static bool InvokeAndWait(IQueryContext context, DataReference component)
        {
            return Schematic.Of(context.Project).Systems.Count(s => s.Components.Contains(component)) > 1;
        }
    }

    public static class GetSystemForComponentQuery
    {
        public static DataReference InvokeAndWait(IQueryContext context, DataReference component)
        {
            var system = Schematic.Of(context.Project).Systems.FirstOrDefault(s => s.Components.Contains(component));
            return system == null ? null : system.GetDataReference();
        }
    }

    /// <summary>The container of the component of a system whose display text is given.</summary>
    public static class GetContainerForSystemComponentQuery
    {
        public static DataContainerReference InvokeAndWait(IQueryContext context, DataReference system, string componentDisplayText)
        {
            var entity = context.Project.Bind<SystemEntity>(system);
            return entity.Components.Select(c => context.Project.Bind<ComponentEntity>(c))
                .Where(c => c.DisplayText == componentDisplayText).Select(c => c.DataContainer).FirstOrDefault();
        }
    }

    public static class GetDesignPointUpdateSettingsQuery
    {
        public static DataReference InvokeAndWait(IQueryContext context)
        {
            var container = context.Project.GetStaticContainerObject("Parameters");
            var settings = container.GetDataObjectsByType<DesignPointUpdateSettings>().FirstOrDefault()
                ?? new DesignPointUpdateSettings("DesignPointUpdateSettings", container);
            return settings.GetDataReference();
        }
    }

    [DataEntity("DesignPointUpdateSettings")]
    public class DesignPointUpdateSettings : DataObject
    {
        public DesignPointUpdateSettings(string name, DataObjectContainer container) : base(name, container)
        {
        }

        public DesignPointUpdateOrder UpdateOrder { get; set; }
        public string RetainedDesignPointUpdate { get; set; }
    }
}

namespace Melmedex.ProjectSchematic.Update
{
    /// <summary>How the host runs an update.</summary>
    public class UpdateOptions
    {
        public bool IsProjectOrDpUpdateViaRsm { get; set; }

        /// <summary>Components that run on a configured queue are updated in the foreground.</summary>
        public static bool ShouldForceForeground(string configuredQueue)
        {
            return !string.IsNullOrEmpty(configuredQueue);
        }
    }
}

namespace Melmedex.ProjectSchematic.Events
{
    public enum ActionState
    {
        Starting,
        Running,
        Completed,
        Cancelled,
    }

    public class UpdateEventArgs : EventArgs
    {
        public UpdateEventArgs(IProtectedContext context, ActionState actionState, bool isRsmUpdate, bool isFrameworkUpdate)
        {
            Context = context;
            ActionState = actionState;
            IsRsmUpdate = isRsmUpdate;
            IsFrameworkUpdate = isFrameworkUpdate;
        }

        public IProtectedContext Context { get; }
        public ActionState ActionState { get; }
        public bool IsRsmUpdate { get; }
        public bool IsFrameworkUpdate { get; }
    }

    /// <summary>Raises the design point update events.</summary>
    public class DesignPointEventSource
    {
        private static readonly DesignPointEventSource Source = new DesignPointEventSource();

        public static DesignPointEventSource GetEventSource()
        {
            return Source;
        }

        public event EventHandler<UpdateEventArgs> Update;

        public void RaiseUpdate(UpdateEventArgs e)
        {
            Update?.Invoke(this, e);
        }
    }
}
