// Stand-in for the host framework's data model (Melmedex.Core.DataModel and .DataObjects):
// entity references, data objects and the containers that hold them. Not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Reflection;
using Melmedex.Core.Commands;
using Melmedex.Core.Data;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Persistence;

namespace Melmedex.Core.Data
{
    /// <summary>A container object that the project keeps under a container reference.</summary>
    public interface IDataContainer
    {
    }
}

namespace Melmedex.Core.DataModel
{
    /// <summary>A reference to one entity of a container.</summary>
    [Serializable]
    public class DataReference
    {
        internal DataReference(DataContainerReference container, string dataIdentifier, string type, string name)
        {
            Container = container;
            DataIdentifier = dataIdentifier;
            Type = type;
            Name = name;
        }

        public DataContainerReference Container { get; }
        public string DataIdentifier { get; }
        public string Type { get; }
        public string Name { get; }
        public string BaseName { get { return Name; } }

        /// <summary>The entity still exists in a container of the project.</summary>
        public bool IsAlive { get { return Resolve() != null; } }

        public bool IsBound { get { return IsAlive; } }

        internal DataObject Resolve()
        {
            var container = Container.Resolve();
            return container == null ? null : container.FindByIdentifier(DataIdentifier);
        }

        public TypeSpec GetTypeSpec(IQueryContext context)
        {
            var entity = Resolve();
            return entity == null ? null : entity.TypeSpec;
        }

        public override bool Equals(object obj)
        {
            var other = obj as DataReference;
            return other != null && Equals(Container, other.Container) && DataIdentifier == other.DataIdentifier;
        }

        public override int GetHashCode()
        {
            return (Container == null ? 0 : Container.GetHashCode()) ^ DataIdentifier.GetHashCode();
        }

        public static bool operator ==(DataReference a, DataReference b)
        {
            return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b);
        }

        public static bool operator !=(DataReference a, DataReference b)
        {
            return !(a == b);
        }

        public override string ToString()
        {
            return Container.Name + "/" + DataIdentifier;
        }
    }

    public class DataReferenceSet : IEnumerable<DataReference>
    {
        private readonly List<DataReference> _references;

        public DataReference this[int index] { get { return _references[index]; } }

        public DataReferenceSet(IEnumerable<DataReference> references)
        {
            _references = new List<DataReference>(references ?? new DataReference[0]);
        }

        public int Count { get { return _references.Count; } }

        public bool Contains(DataReference reference)
        {
            return _references.Contains(reference);
        }

        public IEnumerator<DataReference> GetEnumerator()
        {
            return _references.GetEnumerator();
        }

        IEnumerator IEnumerable.GetEnumerator()
        {
            return GetEnumerator();
        }
    }

    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Interface, Inherited = false)]
    public class DataEntityAttribute : Attribute
    {
        public DataEntityAttribute() { }
        public DataEntityAttribute(string name) { Name = name; }
        public string Name { get; set; }
        public string DeprecatedAlias { get; set; }
        public ExposureLevel Exposure { get; set; }
        public bool IsParameterizable { get; set; }
        public string JournalVariableName { get; set; }
        public string Label { get; set; }
        public Type MemberApplicabilityHandler { get; set; }
        public SpecUsage Usage { get; set; }
    }

    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class DataEntityMethodForJournalingAttribute : Attribute
    {
        public DataEntityMethodForJournalingAttribute(string containerType, string entityType, string methodName) { }
    }

    public interface IWriteLockContainer
    {
        IDisposable ContainerWriteLock(DataContainerReference container);
    }

    public interface IDataModelObject
    {
        DataReference GetDataReference();
    }

    public interface ISolvableDataObject
    {
    }

    public static class DataIdentifierExtensions
    {
        /// <summary>The identifier of an entity as a container looks it up.</summary>
        public static string GetTypeNamePair(this string dataIdentifier)
        {
            return dataIdentifier;
        }
    }

    public static class DataModelHelper
    {
        public static T GetProperty<T>(IQueryContext context, DataReference entity, string propertyName)
        {
            return (T)context.Project.GetProperty(entity, propertyName);
        }

        public static void SetProperty<T>(IFullContext context, DataReference entity, string propertyName, T value)
        {
            context.Project.SetProperty(entity, propertyName, value);
        }

        public static T TryBind<T>(IQueryContext context, DataReference entity) where T : class
        {
            return context.Project.TryBind<T>(entity);
        }
    }
}

namespace Melmedex.Core.DataModel.DataObjects
{
    [AttributeUsage(AttributeTargets.All, AllowMultiple = true)]
    public class DataEntityMethodAttribute : Attribute
    {
        public DataEntityMethodAttribute(string name, Type commandType)
        {
            Name = name;
            CommandType = commandType;
        }

        public string Name { get; }
        public Type CommandType { get; }
    }

    public class ProjectDataNotFoundException : Exception
    {
        public ProjectDataNotFoundException(string message) : base(message) { }
    }

    /// <summary>An entity: its public fields and properties are the entity's properties.</summary>
    public class DataObject : IDataModelObject, PropertyObject
    {
        private DataObjectContainer _container;
        private TypeSpec _typeSpec;
        private DataReference _reference;

        protected DataObject()
        {
        }

        /// <summary>A new entity holds the defaults its [Spec] members declare.</summary>
        public DataObject(string name, DataObjectContainer container)
        {
            Name = name;
            foreach (var member in TypeSpec.Members.Where(m => m.Value.Default != null))
            {
                var property = FindMember(GetType(), member.Key) as PropertyInfo;
                if (property == null || property.CanWrite)
                {
                    SetPropertyValue(member.Key, member.Value.Default);
                }
            }
            container?.Add(this);
        }

        public string Name { get; internal set; }

        public virtual string TypeString { get { return EntityTypeName(GetType()); } }

        internal string DataIdentifier { get; set; }

        public string DisplayText { get; set; }

        public DataObjectContainer Container
        {
            get { return _container; }
            internal set { _container = value; }
        }

        public TypeSpec TypeSpec
        {
            get { return _typeSpec ?? (_typeSpec = TypeSpec.FromType(GetType())); }
            protected set { _typeSpec = value; }
        }

        internal static string EntityTypeName(Type type)
        {
            var attribute = (DataEntityAttribute)Attribute.GetCustomAttribute(type, typeof(DataEntityAttribute), false);
            return attribute != null && !string.IsNullOrEmpty(attribute.Name) ? attribute.Name : type.Name;
        }

        /// <summary>The entity's reference: the same instance while the entity keeps its name and place.</summary>
        public DataReference GetDataReference()
        {
            if (_container == null)
            {
                throw new InvalidOperationException("The entity " + Name + " is in no container.");
            }
            if (_reference == null || _reference.Container != _container.ContainerReference || _reference.DataIdentifier != DataIdentifier || _reference.Name != Name)
            {
                _reference = new DataReference(_container.ContainerReference, DataIdentifier, TypeString, Name);
            }
            return _reference;
        }

        public virtual object GetProperty(string name)
        {
            var member = FindMember(GetType(), name);
            if (member == null)
            {
                throw new ArgumentException("The entity " + TypeString + " has no property " + name, "name");
            }
            return member is FieldInfo ? ((FieldInfo)member).GetValue(this) : ((PropertyInfo)member).GetValue(this, null);
        }

        public object GetPropertyValue(string name)
        {
            return GetProperty(name);
        }

        public virtual bool HasProperty(string name)
        {
            return FindMember(GetType(), name) != null;
        }

        public virtual IDictionary<string, object> GetProperties()
        {
            var result = new Dictionary<string, object>();
            foreach (var name in PropertyNames())
            {
                // A property that holds no value is left out, so every value given is one to compare or show.
                var value = GetProperty(name);
                if (value != null)
                {
                    result[name] = value;
                }
            }
            return result;
        }

        /// <summary>Names of the entity's own public fields and writable properties.</summary>
        public virtual IEnumerable<string> PropertyNames()
        {
            foreach (var member in GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                if (member.DeclaringType == typeof(DataObject) || member.DeclaringType == typeof(object))
                {
                    continue;
                }
                if (member is FieldInfo && !((FieldInfo)member).IsInitOnly)
                {
                    yield return member.Name;
                }
                else if (member is PropertyInfo && ((PropertyInfo)member).CanWrite && ((PropertyInfo)member).CanRead
                         && ((PropertyInfo)member).GetIndexParameters().Length == 0)
                {
                    yield return member.Name;
                }
            }
        }

        public void SetProperty(string name, object value)
        {
            SetProperties(new Dictionary<string, object> { { name, value } });
        }

        public void SetProperties(IDictionary<string, object> properties)
        {
            foreach (var pair in properties)
            {
                SetPropertyValue(pair.Key, pair.Value);
            }
            _container?.SignalModified(this, properties.Keys);
            HandlePropertyChanges(new Melmedex.Utilities.Collections.ReadOnlyDictionary<string, object>(new Dictionary<string, object>(properties)));
        }

        internal virtual void SetPropertyValue(string name, object value)
        {
            var member = FindMember(GetType(), name);
            if (member == null)
            {
                throw new ArgumentException("The entity " + TypeString + " has no property " + name, "name");
            }
            if (member is FieldInfo)
            {
                var field = (FieldInfo)member;
                field.SetValue(this, ValueConverter.Convert(value, field.FieldType));
            }
            else
            {
                var property = (PropertyInfo)member;
                property.SetValue(this, ValueConverter.Convert(value, property.PropertyType), null);
            }
        }

        protected virtual void HandlePropertyChanges(Melmedex.Utilities.Collections.ReadOnlyDictionary<string, object> propertyChanges)
        {
        }

        public void SignalModified(string propertyName)
        {
            _container?.SignalModified(this, new[] { propertyName });
        }

        internal static MemberInfo FindMember(Type type, string name)
        {
            for (var t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                const BindingFlags flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
                var property = t.GetProperty(name, flags);
                if (property != null && property.GetIndexParameters().Length == 0)
                {
                    return property;
                }
                var field = t.GetField(name, flags);
                if (field != null)
                {
                    return field;
                }
            }
            return null;
        }

        public override string ToString()
        {
            return TypeString + " " + Name;
        }
    }

    /// <summary>An entity whose properties are given by a type spec rather than by a class.</summary>
    public class DynamicDataObject : DataObject
    {
        private readonly string _typeString;
        private readonly Dictionary<string, object> _values = new Dictionary<string, object>();

        public DynamicDataObject(TypeSpec typeSpec, string name, DataObjectContainer container)
        {
            TypeSpec = typeSpec;
            _typeString = typeSpec.TypeName;
            Name = name;
            container?.Add(this);
            foreach (var member in typeSpec.Members)
            {
                _values[member.Key] = member.Value.Default;
            }
        }

        public override string TypeString { get { return _typeString; } }

        public override object GetProperty(string name)
        {
            object value;
            if (_values.TryGetValue(name, out value))
            {
                return value;
            }
            return base.GetProperty(name);
        }

        public override bool HasProperty(string name)
        {
            return _values.ContainsKey(name) || base.HasProperty(name);
        }

        public override IEnumerable<string> PropertyNames()
        {
            return _values.Keys.ToList();
        }

        internal override void SetPropertyValue(string name, object value)
        {
            if (_values.ContainsKey(name) || FindMember(GetType(), name) == null)
            {
                _values[name] = value;
            }
            else
            {
                base.SetPropertyValue(name, value);
            }
        }
    }

    /// <summary>A data object that provides what a source entity holds to downstream containers.</summary>
    public class ProviderDataObject : DataObject
    {
        public ProviderDataObject(DataReference dataSource, DataObjectContainer container)
            : base(dataSource == null ? null : dataSource.Name, container)
        {
            DataSource = dataSource;
        }

        public ProviderDataObject(string name, DataObjectContainer container) : base(name, container)
        {
        }

        public DataReference DataSource { get; set; }
    }

    /// <summary>An object whose properties can be set by name.</summary>
    public interface PropertyObject
    {
        void SetProperty(string name, object value);
    }

    public interface IStorageObjectWriter
    {
        void Write(string name, object value);
    }

    /// <summary>The container of data objects that the project keeps for an add-in's cell.</summary>
    public class DataObjectContainer : IDataContainer
    {
        private readonly List<DataObject> _objects = new List<DataObject>();
        private readonly List<Assembly> _entityAssemblies = new List<Assembly>();
        private int _nextIdentifier;

        public DataObjectContainer()
        {
        }

        public DataObjectContainer(string typeString)
        {
            TypeString = typeString;
        }

        public string TypeString { get; internal set; }

        public DataContainerReference ContainerReference { get; internal set; }

        internal Project Project { get; set; }

        public IEnumerable<Assembly> EntityAssemblies { get { return _entityAssemblies; } }

        public void AddEntityTypesFromAssembly(Assembly assembly)
        {
            if (assembly != null && !_entityAssemblies.Contains(assembly))
            {
                _entityAssemblies.Add(assembly);
            }
        }

        internal void Add(DataObject dataObject)
        {
            dataObject.Container = this;
            if (dataObject.DataIdentifier == null)
            {
                dataObject.DataIdentifier = dataObject.TypeString + ":" + (++_nextIdentifier);
            }
            else
            {
                int number;
                var tail = dataObject.DataIdentifier.Substring(dataObject.DataIdentifier.LastIndexOf(':') + 1);
                if (int.TryParse(tail, out number) && number > _nextIdentifier)
                {
                    _nextIdentifier = number;
                }
            }
            _objects.Add(dataObject);
        }

        internal DataObject FindByIdentifier(string identifier)
        {
            return _objects.FirstOrDefault(o => o.DataIdentifier == identifier);
        }

        public ReadOnlyCollection<DataObject> GetAllDataObjects()
        {
            return _objects.AsReadOnly();
        }

        public DataObject GetDataObject(DataReference reference)
        {
            return reference == null ? null : FindByIdentifier(reference.DataIdentifier);
        }

        public DataObject GetDataObject(string dataIdentifier)
        {
            return FindByIdentifier(dataIdentifier);
        }

        public ReadOnlyCollection<DataObject> GetDataObjectsByType(string type)
        {
            return _objects.Where(o => o.TypeString == type || o.TypeSpec.BaseTypeName == type).ToList().AsReadOnly();
        }

        public ReadOnlyCollection<T> GetDataObjectsByType<T>()
        {
            return _objects.OfType<T>().ToList().AsReadOnly();
        }

        public void DeleteDataObject(DataObject dataObject)
        {
            if (dataObject != null && _objects.Remove(dataObject))
            {
                Project?.OnEntitiesDeleted(new[] { new DataReference(ContainerReference, dataObject.DataIdentifier, dataObject.TypeString, dataObject.Name) });
                dataObject.Container = null;
            }
        }

        public virtual void Save(IStorageObjectWriter projectStorage, PersistenceContext context)
        {
            foreach (var dataObject in _objects)
            {
                projectStorage.Write(dataObject.DataIdentifier, dataObject);
            }
        }

        internal void SignalModified(DataObject dataObject, IEnumerable<string> propertyNames)
        {
            Project?.OnEntityModified(dataObject, propertyNames);
        }

        public string Name { get { return ContainerReference == null ? null : ContainerReference.Name; } }

        public void SignalModified()
        {
            Project?.SignalModified(ContainerReference);
        }

        public void SignalModified(SpecUsage usage)
        {
            Project?.SignalModified(ContainerReference);
        }

        public void DeleteDataObjects(IEnumerable<DataObject> dataObjects)
        {
            foreach (var dataObject in dataObjects.ToList())
            {
                DeleteDataObject(dataObject);
            }
        }

        public void DeleteDataObjectsByType(string type)
        {
            DeleteDataObjects(GetDataObjectsByType(type));
        }

        public void SignalUpdated()
        {
            Project?.SignalModified(ContainerReference);
        }

        public void SignalFilesRefreshed()
        {
            Project?.SignalModified(ContainerReference);
        }

        public void SignalRefreshed()
        {
            Project?.SignalRefreshed(ContainerReference);
        }

        public void SignalOutputsGenerated()
        {
            Project?.SignalOutputsGenerated(ContainerReference);
        }

        public void SignalOutputsReset()
        {
            Project?.SignalOutputsReset(ContainerReference);
        }
    }

    /// <summary>Copies the data objects of one container into another.</summary>
    public class StandardDataObjectReplicator
    {
        private readonly DataObjectContainer _source;
        private readonly DataObjectContainer _destination;
        public StandardDataObjectReplicator(DataObjectContainer sourceContainer, DataObjectContainer destContainer, Project project)
        {
            _source = sourceContainer;
            _destination = destContainer;
        }

        /// <summary>Copies an object into a container; an object there under the same identifier takes the copied values.</summary>
        public virtual DataObject CreateDataObject(DataObjectContainer inContainer, string type, string name, DataObject fromObject)
        {
            var copy = inContainer.FindByIdentifier(fromObject.DataIdentifier);
            if (copy == null)
            {
                copy = DataObjectCopier.Copy(fromObject);
                copy.DataIdentifier = fromObject.DataIdentifier;
                inContainer.Add(copy);
            }
            copy.Name = name;
            foreach (var property in fromObject.PropertyNames().ToList())
            {
                copy.SetPropertyValue(property, Move(fromObject.GetProperty(property), inContainer.ContainerReference));
            }
            return copy;
        }

        /// <summary>
        /// A value of the copy's own: a reference to an object of the source container becomes the same reference in the
        /// destination; lists, dictionaries and other objects are copied, with their items and fields moved the same way.
        /// </summary>
        private object Move(object value, DataContainerReference destination)
        {
            var reference = value as DataReference;
            if (reference != null && reference.Container == _source.ContainerReference)
            {
                return new DataReference(destination, reference.DataIdentifier, reference.Type, reference.Name);
            }
            if (value == null || value is string || value is DataReference || value is DataContainerReference || value is DataObject || value is Type || value is Delegate || value.GetType().IsValueType)
            {
                return value;
            }
            var dictionary = value as IDictionary;
            if (dictionary != null)
            {
                var copy = (IDictionary)Activator.CreateInstance(value.GetType());
                foreach (DictionaryEntry entry in dictionary)
                {
                    copy.Add(Move(entry.Key, destination), Move(entry.Value, destination));
                }
                return copy;
            }
            var list = value as IList;
            if (list != null && !list.IsFixedSize)
            {
                var copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (var item in list)
                {
                    copy.Add(Move(item, destination));
                }
                return copy;
            }
            var clone = typeof(object).GetMethod("MemberwiseClone", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(value, null);
            for (var type = value.GetType(); type != null; type = type.BaseType)
            {
                foreach (var field in type.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                {
                    field.SetValue(clone, Move(field.GetValue(value), destination));
                }
            }
            return clone;
        }

        /// <summary>Replicates the source objects of the given types (all when none are given).</summary>
        public void Replicate(IEnumerable<string> types)
        {
            var wanted = types == null ? null : new HashSet<string>(types);
            foreach (var dataObject in _source.GetAllDataObjects().ToList())
            {
                if (wanted == null || wanted.Contains(dataObject.TypeString))
                {
                    CreateDataObject(_destination, dataObject.TypeString, dataObject.Name, dataObject);
                }
            }
        }

        public void LockAndReplicateAll(IFullContext context, IDictionary<DataContainerReference, DataContainerReference> containerMapping)
        {
            Replicate(null);
        }
    }
}
