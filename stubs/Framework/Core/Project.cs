// Stand-in for the host framework's project (Melmedex.Core.DataModel.ProjectSystem): keeps the
// containers of a project, their entities and properties, and raises the data events.
// Not the real host.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Melmedex.Addins.Infrastructure.Solving;
using Melmedex.Core.Commands;
using Melmedex.Core.Data;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Events;
using Melmedex.Core.FileManagement;

namespace Melmedex.Core.DataModel.ProjectSystem
{
    /// <summary>A reference to a container of the project, by its unique name.</summary>
    [Serializable]
    public class DataContainerReference
    {
        [NonSerialized]
        private Project _project;

        internal DataContainerReference(Project project, string name, string type)
        {
            _project = project;
            Name = name;
            Type = type;
        }

        public string Name { get; }
        public string Type { get; }
        public string BaseName { get { return Name; } }

        internal Project Project { get { return _project; } set { _project = value; } }

        internal DataObjectContainer Resolve()
        {
            return _project == null ? null : _project.FindContainerObject(Name) as DataObjectContainer;
        }

        public override bool Equals(object obj)
        {
            var other = obj as DataContainerReference;
            return other != null && other.Name == Name;
        }

        public override int GetHashCode()
        {
            return Name.GetHashCode();
        }

        public static bool operator ==(DataContainerReference a, DataContainerReference b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(DataContainerReference a, DataContainerReference b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return Name;
        }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class DataContainerMethodForJournalingAttribute : Attribute
    {
        public DataContainerMethodForJournalingAttribute(string containerType, string methodName) { }
    }

    public interface IReadDataModel
    {
        object GetProperty(DataReference entity, string propertyName);
    }

    public interface IProjectService : IReadDataModel
    {
        ReadOnlyCollection<DataReference> GetDataReferencesByType(DataContainerReference container, string type);
    }

    /// <summary>The project: its containers (add-in cells and the host's static containers) and files.</summary>
    public class Project : IProjectService
    {
        private sealed class Entry
        {
            public DataContainerReference Reference;
            public IDataContainer Object;
            public ContainerKey Key;
            public long LastUpdateTime;
        }

        private readonly List<Entry> _containers = new List<Entry>();
        private readonly Dictionary<string, DataObjectContainer> _staticContainers = new Dictionary<string, DataObjectContainer>();

        public Project(string name, string directory)
        {
            Name = name;
            FileManager = new FileManager(this, directory, name);
        }

        public string Name { get; }

        public FileManager FileManager { get; }

        /// <summary>The context whose command changes the project now; data events carry it.</summary>
        internal CommandContext ActiveContext
        {
            get { return CurrentContext.Current; }
        }

        public DataContainerReference AddContainer(IDataContainer container, string name, ContainerKey key)
        {
            var containerObject = container as DataObjectContainer;
            var type = containerObject != null ? containerObject.TypeString : container.GetType().FullName;
            var reference = new DataContainerReference(this, UniqueContainerName(string.IsNullOrEmpty(name) ? LastSegment(type) : name), type);
            _containers.Add(new Entry { Reference = reference, Object = container, Key = key, LastUpdateTime = DateTime.Now.Ticks });
            if (containerObject != null)
            {
                containerObject.ContainerReference = reference;
                containerObject.Project = this;
            }
            ContainerAdded?.Invoke(reference);
            return reference;
        }

        /// <summary>Adds a container read from a saved project under its saved name; the schematic already holds its component.</summary>
        internal DataContainerReference AddLoadedContainer(IDataContainer container, string name, ContainerKey key, long lastUpdateTime)
        {
            var containerObject = container as DataObjectContainer;
            var reference = new DataContainerReference(this, name, containerObject != null ? containerObject.TypeString : container.GetType().FullName);
            _containers.Add(new Entry { Reference = reference, Object = container, Key = key, LastUpdateTime = lastUpdateTime });
            if (containerObject != null)
            {
                containerObject.ContainerReference = reference;
                containerObject.Project = this;
            }
            return reference;
        }

        /// <summary>Raised when a container joins the project; the schematic places it in a system.</summary>
        internal event Action<DataContainerReference> ContainerAdded;

        public void RemoveContainer(DataContainerReference container)
        {
            var entry = FindEntry(container);
            if (entry != null)
            {
                _containers.Remove(entry);
                var containerObject = entry.Object as DataObjectContainer;
                if (containerObject != null)
                {
                    containerObject.Project = null;
                }
            }
        }

        private static string LastSegment(string type)
        {
            return type.Substring(type.LastIndexOf(':') + 1);
        }

        private string UniqueContainerName(string name)
        {
            var candidate = name;
            for (int i = 1; FindContainerObject(candidate) != null; i++)
            {
                candidate = name + " " + i;
            }
            return candidate;
        }

        private Entry FindEntry(DataContainerReference container)
        {
            return container == null ? null : _containers.FirstOrDefault(e => e.Reference.Name == container.Name);
        }

        internal IDataContainer FindContainerObject(string name)
        {
            var entry = _containers.FirstOrDefault(e => e.Reference.Name == name);
            if (entry != null)
            {
                return entry.Object;
            }
            DataObjectContainer staticContainer;
            return _staticContainers.TryGetValue(name, out staticContainer) ? staticContainer : null;
        }

        public IDataContainer GetContainerObject(DataContainerReference container, ContainerKey key)
        {
            var entry = FindEntry(container);
            if (entry == null)
            {
                throw new ArgumentException("The project has no container " + container, "container");
            }
            if (!ReferenceEquals(entry.Key, key))
            {
                throw new InvalidOperationException("The container " + container + " is kept under another key.");
            }
            return entry.Object;
        }

        internal void ReKeyContainer(DataContainerReference container, ContainerKey key)
        {
            var entry = FindEntry(container);
            if (entry != null)
            {
                entry.Key = key;
            }
        }

        public string GetContainerType(DataContainerReference container)
        {
            var entry = FindEntry(container);
            if (entry != null)
            {
                return entry.Reference.Type;
            }
            DataObjectContainer staticContainer;
            if (container != null && _staticContainers.TryGetValue(container.Name, out staticContainer))
            {
                return staticContainer.TypeString;
            }
            throw new ArgumentException("The project has no container " + container, "container");
        }

        public ReadOnlyCollection<DataContainerReference> GetContainers()
        {
            return _containers.Select(e => e.Reference).ToList().AsReadOnly();
        }

        public ReadOnlyCollection<DataContainerReference> GetContainersByType(string type)
        {
            return _containers.Where(e => e.Reference.Type == type).Select(e => e.Reference).ToList().AsReadOnly();
        }

        /// <summary>A host container that exists once per project (schematic, files, parameters, ...).</summary>
        public DataContainerReference GetStaticContainer(string id)
        {
            return GetStaticContainerObject(id).ContainerReference;
        }

        internal DataObjectContainer GetStaticContainerObject(string id)
        {
            DataObjectContainer container;
            if (!_staticContainers.TryGetValue(id, out container))
            {
                container = new DataObjectContainer(id);
                container.ContainerReference = new DataContainerReference(this, id, id);
                container.Project = this;
                _staticContainers[id] = container;
            }
            return container;
        }

        internal IEnumerable<DataObjectContainer> StaticContainers { get { return _staticContainers.Values; } }

        internal IEnumerable<KeyValuePair<DataContainerReference, IDataContainer>> ContainerObjects
        {
            get { return _containers.Select(e => new KeyValuePair<DataContainerReference, IDataContainer>(e.Reference, e.Object)); }
        }

        private DataObjectContainer ObjectContainer(DataContainerReference container)
        {
            return container == null ? null : FindContainerObject(container.Name) as DataObjectContainer;
        }

        public ReadOnlyCollection<DataReference> GetDataReferencesByType(DataContainerReference container, string type)
        {
            var containerObject = ObjectContainer(container);
            if (containerObject == null)
            {
                return new ReadOnlyCollection<DataReference>(new DataReference[0]);
            }
            return containerObject.GetDataObjectsByType(type)
                .Select(o => o.GetDataReference()).ToList().AsReadOnly();
        }

        internal DataObject GetEntity(DataReference entity)
        {
            if (entity == null)
            {
                throw new ArgumentNullException("entity");
            }
            var found = entity.Resolve();
            if (found == null)
            {
                var containerObject = ObjectContainer(entity.Container);
                found = containerObject == null ? null : containerObject.GetDataObject(entity);
            }
            if (found == null)
            {
                throw new ProjectDataNotFoundException("The entity " + entity + " does not exist.");
            }
            return found;
        }

        public object GetProperty(DataReference entity, string propertyName)
        {
            return GetEntity(entity).GetProperty(propertyName);
        }

        public IDictionary<string, object> GetProperties(DataReference entity)
        {
            return GetEntity(entity).GetProperties();
        }

        public void SetProperty(DataReference entity, string propertyName, object value)
        {
            GetEntity(entity).SetProperty(propertyName, value);
        }

        public void SetProperties(DataReference entity, IDictionary<string, object> properties)
        {
            GetEntity(entity).SetProperties(properties);
        }

        public T TryBind<T>(DataReference entity) where T : class
        {
            if (entity == null)
            {
                return null;
            }
            var found = entity.Resolve() ?? (ObjectContainer(entity.Container) == null ? null : ObjectContainer(entity.Container).GetDataObject(entity));
            return found as T;
        }

        public T Bind<T>(DataReference entity) where T : class
        {
            var bound = GetEntity(entity) as T;
            if (bound == null)
            {
                throw new InvalidCastException("The entity " + entity + " is no " + typeof(T).Name);
            }
            return bound;
        }

        /// <summary>When the container last changed, in ticks.</summary>
        public long GetLastUpdateTime(DataContainerReference container)
        {
            var entry = FindEntry(container);
            return entry == null ? 0 : entry.LastUpdateTime;
        }

        private void Touch(DataContainerReference container)
        {
            var entry = FindEntry(container);
            if (entry != null)
            {
                entry.LastUpdateTime = Math.Max(DateTime.Now.Ticks, entry.LastUpdateTime + 1);
            }
        }

        /// <summary>Container state signals; the schematic keeps the component state from them.</summary>
        internal event Action<DataContainerReference, string> ContainerSignal;

        public void SignalModified(DataContainerReference container)
        {
            Touch(container);
            ContainerSignal?.Invoke(container, "Modified");
        }

        public void SignalModified(DataContainerReference container, SpecUsage usage)
        {
            SignalModified(container);
        }

        public void SignalOutputsGenerated(DataContainerReference container)
        {
            Touch(container);
            ContainerSignal?.Invoke(container, "OutputsGenerated");
            Publish(new StandardDataEvent("ContainerOutputsGenerated", new DataReference[0]).With("Container", container));
        }

        public void SignalOutputsReset(DataContainerReference container)
        {
            ContainerSignal?.Invoke(container, "OutputsReset");
        }

        public void SignalRefreshed(DataContainerReference container)
        {
            ContainerSignal?.Invoke(container, "Refreshed");
        }

        internal void OnEntityModified(DataObject dataObject, IEnumerable<string> propertyNames)
        {
            if (dataObject.Container == null || dataObject.Container.ContainerReference == null)
            {
                return;
            }
            var names = propertyNames.ToList();
            var usages = new Dictionary<string, SpecUsage>();
            foreach (var name in names)
            {
                usages[name] = dataObject.TypeSpec.UsageOf(name);
            }
            var reference = dataObject.GetDataReference();
            var dataEvent = new StandardDataEvent("EntityModified", new[] { reference })
                .With("Entity", reference)
                .With("Properties", names.AsReadOnly())
                .With("PropertyChangeUsages", new Melmedex.Utilities.Collections.ReadOnlyDictionary<string, SpecUsage>(usages));
            Publish(dataEvent);
            if (ActiveContext != null)
            {
                Melmedex.Addins.Infrastructure.Events.FrameworkEvents.Instance.RaiseEntityModified(ActiveContext, dataEvent.With("CommandContext", ActiveContext));
            }
        }

        internal void OnEntitiesDeleted(IEnumerable<DataReference> entities)
        {
            Publish(new StandardDataEvent("EntitiesDeleted", entities));
        }

        /// <summary>Publishes an event with the active command context as its CommandContext.</summary>
        internal void Publish(StandardEvent projectEvent)
        {
            if (ActiveContext == null)
            {
                return;
            }
            EventManager.FrameworkInstance.PublishAndWait(projectEvent.With("CommandContext", ActiveContext));
        }
    }
}
