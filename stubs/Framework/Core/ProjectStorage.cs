// Stand-in for the host framework's project persistence (saving and opening a project): writes a
// project (its containers with names and types, their entities and property values, references
// between entities and containers, the schematic connections, the registered files and the
// version of the add-in that saved it) to an XML file in the project folder, and reads it back
// into a new project; while opening it runs the add-in's registered migration handlers, then the
// add-in's OnContainerLoad for each container and its Migrate. Not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using System.Xml;
using System.Xml.Linq;
using Melmedex.Addins.Infrastructure.AddinModel.DataTransfer;
using Melmedex.Addins.Infrastructure.Solving;
using Melmedex.Core.Addins;
using Melmedex.Core.Commands;
using Melmedex.Core.Data;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Events;
using Melmedex.Core.Persistence.Migration;
using Melmedex.ProjectSchematic;

namespace Melmedex.Core.Persistence
{
    /// <summary>Saves a project to its folder and opens a saved project into a new project.</summary>
    public static class ProjectStorage
    {
        public const string Extension = ".wbpj";

        /// <summary>The file a project is saved to: its name with the project extension, in its folder.</summary>
        public static string ProjectFile(Project project)
        {
            return Path.Combine(project.FileManager.ProjectDirectory, project.Name + Extension);
        }

        /// <summary>The one saved project a folder holds.</summary>
        public static string FindProjectFile(string folder)
        {
            var files = Directory.Exists(folder) ? Directory.GetFiles(folder, "*" + Extension) : new string[0];
            if (files.Length != 1)
            {
                throw new FileNotFoundException("The folder " + folder + " holds no saved project (one *" + Extension + " file).");
            }
            return files[0];
        }

        /// <summary>Tells the observers that the project is about to be replaced by another one.</summary>
        public static void AboutToReplace(IFullContext context)
        {
            Publish(context, "ProjectAboutToReplace");
        }

        private static void Publish(IFullContext context, string name)
        {
            EventManager.FrameworkInstance.PublishAndWait(new StandardEvent("Project", name).With("CommandContext", context));
        }

        /// <summary>Saves the project of the context, with the add-in's version, to its project file.</summary>
        public static string Save(IFullContext context, PersistableAddinBase addin)
        {
            var project = context.Project;
            Publish(context, "ProjectAboutToSave");
            var writer = new ValueWriter();
            var persistenceContext = new PersistenceContext(context, PersistenceContextUsage.Save);
            var root = new XElement("Project", new XAttribute("Name", project.Name), new XAttribute("Addin", addin.GetType().FullName),
                new XAttribute("AddinVersion", addin.Version.ToString()));
            foreach (var container in project.StaticContainers)
            {
                var element = new XElement("StaticContainer", new XAttribute("Name", container.Name));
                container.Save(new EntityWriter(element, writer), persistenceContext);
                root.Add(element);
            }
            foreach (var pair in project.ContainerObjects)
            {
                var element = new XElement("Container", new XAttribute("Name", pair.Key.Name), new XAttribute("Type", pair.Key.Type),
                    new XAttribute("Scope", addin.GetContainerPersistenceScope(pair.Key.Type)), new XAttribute("Updated", project.GetLastUpdateTime(pair.Key)));
                var container = pair.Value as DataObjectContainer;
                if (container != null)
                {
                    // The container writes its entities itself (the add-in's containers save their editor first).
                    container.Save(new EntityWriter(element, writer), persistenceContext);
                }
                root.Add(element);
            }
            foreach (var connection in Schematic.Of(project).Connections)
            {
                root.Add(new XElement("Connection", new XAttribute("Source", connection.Key.Name), new XAttribute("Target", connection.Value.Name)));
            }
            var file = ProjectFile(project);
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            using (var xml = XmlWriter.Create(file, new XmlWriterSettings { Indent = true, CheckCharacters = false }))
            {
                new XDocument(root).Save(xml);
            }
            Publish(context, "ProjectSaved");
            return file;
        }

        /// <summary>Writes the entities a container hands over while it saves, with their persistent properties.</summary>
        private sealed class EntityWriter : IStorageObjectWriter
        {
            private readonly XElement _container;
            private readonly ValueWriter _writer;

            internal EntityWriter(XElement container, ValueWriter writer)
            {
                _container = container;
                _writer = writer;
            }

            public void Write(string name, object value)
            {
                var entity = value as DataObject;
                if (entity == null)
                {
                    _container.Add(_writer.Write(new XElement("Value", new XAttribute("Name", name)), value));
                    return;
                }
                var element = new XElement("Entity", new XAttribute("Type", entity.TypeString), new XAttribute("Id", entity.DataIdentifier),
                    new XAttribute("Name", entity.Name ?? ""));
                if (entity.DisplayText != null)
                {
                    element.SetAttributeValue("DisplayText", entity.DisplayText);
                }
                if (entity is DynamicDataObject)
                {
                    element.SetAttributeValue("Class", ValueWriter.TypeName(entity.GetType()));
                    element.Add(_writer.Write(new XElement("TypeSpec"), entity.TypeSpec));
                }
                foreach (var property in entity.PropertyNames())
                {
                    if (entity.TypeSpec.HasMember(property) && !entity.TypeSpec.GetMember(property).IsPersistent)
                    {
                        continue;
                    }
                    element.Add(_writer.Write(new XElement("Property", new XAttribute("Name", property)), entity.GetProperty(property)));
                }
                _container.Add(element);
            }
        }

        /// <summary>
        /// Opens a saved project into the (new) project of the load context, whose add-in has been loaded:
        /// the add-in's migration handlers, OnContainerLoad for each of its containers, then its Migrate.
        /// </summary>
        /// <summary>Reads a project file, and fails when it holds no saved project.</summary>
        public static XElement Read(string file)
        {
            XElement root;
            using (var xml = XmlReader.Create(file, new XmlReaderSettings { CheckCharacters = false }))
            {
                root = XDocument.Load(xml, LoadOptions.PreserveWhitespace).Root;
            }
            if (root.Name != "Project" || root.Attribute("AddinVersion") == null)
            {
                throw new InvalidDataException("The file " + file + " holds no saved project.");
            }
            return root;
        }

        public static void Open(string file, AddinLoadContext loadContext, PersistableAddinBase addin)
        {
            var context = loadContext.CommandManager.RootContext;
            var project = context.Project;
            var root = Read(file);
            var persistedVersion = new Version((string)root.Attribute("AddinVersion"));
            addin.PersistedVersion = persistedVersion;
            MigrateSavedEntities(root, loadContext.MigrationManager, persistedVersion);

            var reader = new ValueReader(project);
            var loaded = new List<KeyValuePair<XElement, DataObject>>();
            var added = new List<KeyValuePair<DataContainerReference, IDataContainer>>();
            var scope = (PersistenceScope)0;
            foreach (var element in root.Elements().Where(e => e.Name == "StaticContainer" || e.Name == "Container"))
            {
                DataObjectContainer container;
                if (element.Name == "StaticContainer")
                {
                    container = project.GetStaticContainerObject((string)element.Attribute("Name"));
                }
                else
                {
                    var type = (string)element.Attribute("Type");
                    var containerObject = addin.CreateContainer(type);
                    var reference = project.AddLoadedContainer(containerObject, (string)element.Attribute("Name"), new ContainerKey(), (long?)element.Attribute("Updated") ?? 0);
                    added.Add(new KeyValuePair<DataContainerReference, IDataContainer>(reference, containerObject));
                    scope |= addin.GetContainerPersistenceScope(type);
                    container = containerObject as DataObjectContainer;
                }
                foreach (var entityElement in element.Elements("Entity"))
                {
                    // Entities the add-in's Load registered again in the new project (templates, file types) stay as registered.
                    if (container.FindByIdentifier((string)entityElement.Attribute("Id")) == null)
                    {
                        loaded.Add(new KeyValuePair<XElement, DataObject>(entityElement, CreateEntity(entityElement, container, addin, reader)));
                    }
                }
            }
            foreach (var connection in root.Elements("Connection"))
            {
                Schematic.Of(project).RestoreConnection(reader.ContainerReference((string)connection.Attribute("Source"), null),
                    reader.ContainerReference((string)connection.Attribute("Target"), null));
            }
            foreach (var pair in loaded)
            {
                foreach (var property in pair.Key.Elements("Property"))
                {
                    // A saved value is put back where it differs from what the new entity holds; a property the class no longer has is left out.
                    var name = (string)property.Attribute("Name");
                    var value = reader.Read(property);
                    if (pair.Value.HasProperty(name) && !Equals(pair.Value.GetProperty(name), value))
                    {
                        pair.Value.SetPropertyValue(name, value);
                    }
                }
            }

            var persistenceContext = new PersistenceContext(context, PersistenceContextUsage.Load);
            foreach (var handler in loadContext.MigrationManager.Handlers)
            {
                if (handler is MigrationHandlerForEntityPropertyTypeSpecPropertyValueChange)
                {
                    MigrateTypeSpecs((MigrationHandlerForEntityPropertyTypeSpecPropertyValueChange)handler, project, persistedVersion);
                }
                handler.Migrate(persistenceContext, persistedVersion);
            }
            foreach (var pair in added)
            {
                addin.OnContainerLoad(pair.Value, pair.Key, persistenceContext);
            }
            addin.Migrate(persistenceContext, scope);
        }

        /// <summary>A new entity of the saved type, in its container, before its properties are read.</summary>
        private static DataObject CreateEntity(XElement element, DataObjectContainer container, PersistableAddinBase addin, ValueReader reader)
        {
            var name = (string)element.Attribute("Name");
            DataObject entity;
            if (element.Attribute("Class") != null)
            {
                entity = new DynamicDataObject((TypeSpec)reader.Read(element.Element("TypeSpec")), name, null);
            }
            else
            {
                var type = EntityClass((string)element.Attribute("Type"), container, addin);
                var constructor = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                    new[] { typeof(string), typeof(DataObjectContainer) }, null);
                entity = constructor != null ? (DataObject)constructor.Invoke(new object[] { name, null }) : (DataObject)FormatterServices.GetUninitializedObject(type);
                entity.Name = name;
            }
            entity.DataIdentifier = (string)element.Attribute("Id");
            entity.DisplayText = (string)element.Attribute("DisplayText");
            container.Add(entity);
            return entity;
        }

        /// <summary>The entity class of a saved entity type, from the container's entity assemblies, the add-in's and the host's.</summary>
        private static Type EntityClass(string typeName, DataObjectContainer container, PersistableAddinBase addin)
        {
            var assemblies = container.EntityAssemblies.Concat(new[] { addin.GetType().Assembly, typeof(DataObject).Assembly }).Distinct();
            foreach (var assembly in assemblies)
            {
                var type = assembly.GetTypes().FirstOrDefault(t => typeof(DataObject).IsAssignableFrom(t) && !t.IsAbstract && DataObject.EntityTypeName(t) == typeName);
                if (type != null)
                {
                    return type;
                }
            }
            throw new InvalidDataException("The saved entity type " + typeName + " of the container " + container.Name + " is not known.");
        }

        /// <summary>Applies the registered renames and value changes that are newer than the saved data to the saved entities.</summary>
        private static void MigrateSavedEntities(XElement root, MigrationManager manager, Version persistedVersion)
        {
            foreach (var handler in manager.Handlers.OfType<EntityMigrationHandler>())
            {
                if (handler.TargetPersistableModelVersion != null && persistedVersion >= handler.TargetPersistableModelVersion)
                {
                    continue;
                }
                var entities = root.Elements("Container").Where(c => handler.ContainerTypes.Contains((string)c.Attribute("Type"))).SelectMany(c => c.Elements("Entity"));
                foreach (var entity in entities)
                {
                    var type = (string)entity.Attribute("Type");
                    var rename = handler as MigrationHandlerForEntityTypeRename;
                    var properties = handler as EntityPropertyMigrationHandler;
                    var boolValue = handler as EntityPropertyBoolValueMigrationHandler;
                    if (rename != null && type == rename.OldType)
                    {
                        entity.SetAttributeValue("Type", rename.NewType);
                        entity.SetAttributeValue("Id", rename.NewType + ((string)entity.Attribute("Id")).Substring(rename.OldType.Length));
                    }
                    else if (properties != null && type == properties.EntityType)
                    {
                        foreach (var property in entity.Elements("Property").Where(p => properties.PropertiesToRename.ContainsKey((string)p.Attribute("Name"))))
                        {
                            property.SetAttributeValue("Name", properties.PropertiesToRename[(string)property.Attribute("Name")]);
                        }
                    }
                    else if (boolValue != null && type == boolValue.EntityType)
                    {
                        foreach (var property in entity.Elements("Property").Where(p => (string)p.Attribute("Name") == boolValue.PropertyName
                                                                                        && string.Equals(p.Value, boolValue.OldValue, StringComparison.OrdinalIgnoreCase)))
                        {
                            property.Value = boolValue.NewValue;
                        }
                    }
                }
                var renamed = handler as MigrationHandlerForEntityTypeRename;
                if (renamed != null)
                {
                    // References to a renamed entity name it by its new type and identifier.
                    var containers = root.Elements("Container").Where(c => handler.ContainerTypes.Contains((string)c.Attribute("Type"))).Select(c => (string)c.Attribute("Name")).ToList();
                    foreach (var reference in root.Descendants().Where(e => ((string)e.Attribute("Kind") == "Reference" || (string)e.Attribute("Kind") == "Entity")
                                                                            && containers.Contains((string)e.Attribute("Container"))
                                                                            && ((string)e.Attribute("Entity")).StartsWith(renamed.OldType + ":", StringComparison.Ordinal)))
                    {
                        reference.SetAttributeValue("Entity", renamed.NewType + ((string)reference.Attribute("Entity")).Substring(renamed.OldType.Length));
                        if (reference.Attribute("EntityType") != null)
                        {
                            reference.SetAttributeValue("EntityType", renamed.NewType);
                        }
                    }
                }
            }
        }

        /// <summary>Changes a setting of a member's spec in the type specs of the loaded entities of a type.</summary>
        private static void MigrateTypeSpecs(MigrationHandlerForEntityPropertyTypeSpecPropertyValueChange handler, Project project, Version persistedVersion)
        {
            if (handler.TargetPersistableModelVersion != null && persistedVersion >= handler.TargetPersistableModelVersion)
            {
                return;
            }
            var entities = project.ContainerObjects.Where(c => handler.ContainerTypes.Contains(c.Key.Type)).Select(c => c.Value).OfType<DataObjectContainer>()
                .SelectMany(c => c.GetDataObjectsByType(handler.EntityType));
            foreach (var entity in entities.Where(e => e.TypeSpec.HasMember(handler.PropertyName)))
            {
                var spec = entity.TypeSpec.GetMember(handler.PropertyName);
                var member = typeof(Spec).GetProperty(handler.SpecProperty);
                object current;
                if (member != null && member.CanWrite)
                {
                    if (string.Equals(Convert.ToString(member.GetValue(spec, null), CultureInfo.InvariantCulture), handler.OldValue, StringComparison.OrdinalIgnoreCase))
                    {
                        member.SetValue(spec, ValueConverter.Convert(handler.NewValue, member.PropertyType), null);
                    }
                }
                else if (spec.Properties.TryGetValue(handler.SpecProperty, out current)
                         && string.Equals(Convert.ToString(current, CultureInfo.InvariantCulture), handler.OldValue, StringComparison.OrdinalIgnoreCase))
                {
                    spec.Properties[handler.SpecProperty] = handler.NewValue;
                }
            }
        }

        /// <summary>
        /// Writes a value into an element: text for simple values, names for types, containers and
        /// entities, items for lists and dictionaries, and the fields of any other object (an object
        /// met again is written as a back reference to its first place).
        /// </summary>
        private sealed class ValueWriter
        {
            private readonly Dictionary<object, int> _ids = new Dictionary<object, int>(new IdentityComparer());

            internal static string TypeName(Type type)
            {
                if (type.IsArray)
                {
                    return TypeName(type.GetElementType()) + "[" + new string(',', type.GetArrayRank() - 1) + "]";
                }
                if (type.IsGenericType)
                {
                    return type.GetGenericTypeDefinition().FullName + "[" + string.Join(",", type.GetGenericArguments().Select(a => "[" + TypeName(a) + "]")) + "]";
                }
                return type.FullName;
            }

            internal static bool IsText(Type type)
            {
                return (type.IsPrimitive && type != typeof(IntPtr) && type != typeof(UIntPtr)) || type.IsEnum || type == typeof(string) || type == typeof(decimal)
                       || type == typeof(Guid) || type == typeof(DateTime) || type == typeof(TimeSpan) || type == typeof(Version);
            }

            internal XElement Write(XElement element, object value)
            {
                if (value == null || value is Delegate || value is IntPtr || value is UIntPtr || value is Pointer)
                {
                    element.SetAttributeValue("Null", "true");
                    return element;
                }
                var type = value.GetType();
                if (value is Type)
                {
                    element.SetAttributeValue("Kind", "Type");
                    element.Value = TypeName((Type)value);
                }
                else if (value is DataContainerReference)
                {
                    var container = (DataContainerReference)value;
                    element.Add(new XAttribute("Kind", "Container"), new XAttribute("Container", container.Name), new XAttribute("ContainerType", container.Type ?? ""));
                }
                else if (value is DataReference)
                {
                    var reference = (DataReference)value;
                    element.Add(new XAttribute("Kind", "Reference"), new XAttribute("Container", reference.Container.Name), new XAttribute("ContainerType", reference.Container.Type ?? ""),
                        new XAttribute("Entity", reference.DataIdentifier), new XAttribute("EntityType", reference.Type ?? ""), new XAttribute("EntityName", reference.Name ?? ""));
                }
                else if (value is DataObject && ((DataObject)value).Container != null)
                {
                    var entity = (DataObject)value;
                    element.Add(new XAttribute("Kind", "Entity"), new XAttribute("Container", entity.Container.Name), new XAttribute("Entity", entity.DataIdentifier));
                }
                else if (value is DataObjectContainer)
                {
                    element.Add(new XAttribute("Kind", "ContainerObject"), new XAttribute("Container", ((DataObjectContainer)value).Name));
                }
                else if (value is Project)
                {
                    element.SetAttributeValue("Kind", "Project");
                }
                else if (IsText(type))
                {
                    element.SetAttributeValue("T", TypeName(type));
                    element.Value = value is double ? ((double)value).ToString("R", CultureInfo.InvariantCulture)
                        : value is float ? ((float)value).ToString("R", CultureInfo.InvariantCulture)
                        : value is DateTime ? ((DateTime)value).ToString("o", CultureInfo.InvariantCulture)
                        : Convert.ToString(value, CultureInfo.InvariantCulture);
                }
                else if (IsLiveObject(type))
                {
                    // Live objects of the runtime (processes, streams, threads) are not project data.
                    element.SetAttributeValue("Null", "true");
                }
                else
                {
                    int id;
                    if (!type.IsValueType)
                    {
                        if (_ids.TryGetValue(value, out id))
                        {
                            element.Add(new XAttribute("Kind", "BackReference"), new XAttribute("Ref", id));
                            return element;
                        }
                        _ids[value] = id = _ids.Count + 1;
                        element.SetAttributeValue("Id", id);
                    }
                    element.SetAttributeValue("T", TypeName(type));
                    WriteContent(element, value, type);
                }
                return element;
            }

            private static bool IsLiveObject(Type type)
            {
                var assembly = type.Assembly.GetName().Name;
                return !type.IsSerializable && (assembly == "mscorlib" || assembly == "System" || assembly.StartsWith("System.", StringComparison.Ordinal));
            }

            private void WriteContent(XElement element, object value, Type type)
            {
                if (type.IsArray && type.GetArrayRank() == 1)
                {
                    element.SetAttributeValue("Kind", "List");
                    foreach (var item in (IEnumerable)value)
                    {
                        element.Add(Write(new XElement("Item"), item));
                    }
                }
                else if (value is IDictionary && !((IDictionary)value).IsReadOnly && type.GetConstructor(Type.EmptyTypes) != null)
                {
                    element.SetAttributeValue("Kind", "Dictionary");
                    foreach (DictionaryEntry entry in (IDictionary)value)
                    {
                        element.Add(new XElement("Item", Write(new XElement("Key"), entry.Key), Write(new XElement("Value"), entry.Value)));
                    }
                }
                else if (value is IList && !((IList)value).IsReadOnly && !((IList)value).IsFixedSize && type.GetConstructor(Type.EmptyTypes) != null)
                {
                    element.SetAttributeValue("Kind", "List");
                    foreach (var item in (IList)value)
                    {
                        element.Add(Write(new XElement("Item"), item));
                    }
                }
                else
                {
                    element.SetAttributeValue("Kind", "Object");
                    foreach (var field in Fields(type))
                    {
                        var fieldElement = new XElement("Field", new XAttribute("Name", field.Name));
                        if (field.DeclaringType != type)
                        {
                            fieldElement.SetAttributeValue("DeclaredBy", TypeName(field.DeclaringType));
                        }
                        element.Add(Write(fieldElement, field.GetValue(value)));
                    }
                }
            }

            /// <summary>The instance fields an object's state is kept in, of its class and its base classes.</summary>
            internal static IEnumerable<FieldInfo> Fields(Type type)
            {
                for (var t = type; t != null && t != typeof(object); t = t.BaseType)
                {
                    foreach (var field in t.GetFields(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly))
                    {
                        if (!field.IsNotSerialized && !typeof(Delegate).IsAssignableFrom(field.FieldType))
                        {
                            yield return field;
                        }
                    }
                }
            }
        }

        /// <summary>Reads the values a <see cref="ValueWriter"/> wrote, into the objects of a new project.</summary>
        private sealed class ValueReader
        {
            private readonly Project _project;
            private readonly Dictionary<string, object> _objects = new Dictionary<string, object>();
            private readonly Dictionary<string, Type> _types = new Dictionary<string, Type>();

            internal ValueReader(Project project)
            {
                _project = project;
            }

            internal DataContainerReference ContainerReference(string name, string type)
            {
                var container = _project.FindContainerObject(name) as DataObjectContainer;
                if (container != null && container.ContainerReference != null)
                {
                    return container.ContainerReference;
                }
                return _project.GetContainers().FirstOrDefault(c => c.Name == name) ?? new DataContainerReference(_project, name, type);
            }

            private DataObject Entity(XElement element)
            {
                var container = _project.FindContainerObject((string)element.Attribute("Container")) as DataObjectContainer;
                return container == null ? null : container.FindByIdentifier((string)element.Attribute("Entity"));
            }

            internal object Read(XElement element)
            {
                if ((string)element.Attribute("Null") == "true")
                {
                    return null;
                }
                switch ((string)element.Attribute("Kind"))
                {
                    case "Type":
                        return ResolveType(element.Value);
                    case "Container":
                        return ContainerReference((string)element.Attribute("Container"), (string)element.Attribute("ContainerType"));
                    case "Reference":
                        var entity = Entity(element);
                        return entity != null ? entity.GetDataReference()
                            : new DataReference(ContainerReference((string)element.Attribute("Container"), (string)element.Attribute("ContainerType")),
                                (string)element.Attribute("Entity"), (string)element.Attribute("EntityType"), (string)element.Attribute("EntityName"));
                    case "Entity":
                        return Entity(element);
                    case "ContainerObject":
                        return _project.FindContainerObject((string)element.Attribute("Container"));
                    case "Project":
                        return _project;
                    case "BackReference":
                        object known;
                        if (!_objects.TryGetValue((string)element.Attribute("Ref"), out known))
                        {
                            throw new InvalidDataException("The saved value refers to an object " + (string)element.Attribute("Ref") + " that was not read before it.");
                        }
                        return known;
                    case "List":
                        return ReadList(element, ResolveType((string)element.Attribute("T")));
                    case "Dictionary":
                        var dictionary = (IDictionary)Activator.CreateInstance(ResolveType((string)element.Attribute("T")));
                        Remember(element, dictionary);
                        foreach (var item in element.Elements("Item"))
                        {
                            dictionary.Add(Read(item.Element("Key")), Read(item.Element("Value")));
                        }
                        return dictionary;
                    case "Object":
                        return ReadObject(element, ResolveType((string)element.Attribute("T")));
                }
                return FromText(element.Value, ResolveType((string)element.Attribute("T")));
            }

            private void Remember(XElement element, object value)
            {
                if (element.Attribute("Id") != null)
                {
                    _objects[(string)element.Attribute("Id")] = value;
                }
            }

            private object ReadList(XElement element, Type type)
            {
                var items = element.Elements("Item").ToList();
                if (type.IsArray)
                {
                    var array = Array.CreateInstance(type.GetElementType(), items.Count);
                    Remember(element, array);
                    for (int i = 0; i < items.Count; i++)
                    {
                        array.SetValue(Read(items[i]), i);
                    }
                    return array;
                }
                var list = (IList)Activator.CreateInstance(type);
                Remember(element, list);
                foreach (var item in items)
                {
                    list.Add(Read(item));
                }
                return list;
            }

            private object ReadObject(XElement element, Type type)
            {
                var value = FormatterServices.GetUninitializedObject(type);
                Remember(element, value);
                var fields = ValueWriter.Fields(type).ToList();
                foreach (var fieldElement in element.Elements("Field"))
                {
                    var declaredBy = (string)fieldElement.Attribute("DeclaredBy");
                    var field = fields.FirstOrDefault(f => f.Name == (string)fieldElement.Attribute("Name")
                                                           && (declaredBy == null ? f.DeclaringType == type : ValueWriter.TypeName(f.DeclaringType) == declaredBy));
                    var fieldValue = Read(fieldElement);
                    if (field != null)
                    {
                        field.SetValue(value, fieldValue);
                    }
                }
                return value;
            }

            private static object FromText(string text, Type type)
            {
                if (type == typeof(string))
                {
                    return text;
                }
                if (type.IsEnum)
                {
                    return Enum.Parse(type, text);
                }
                if (type == typeof(Guid))
                {
                    return new Guid(text);
                }
                if (type == typeof(DateTime))
                {
                    return DateTime.Parse(text, CultureInfo.InvariantCulture, DateTimeStyles.RoundtripKind);
                }
                if (type == typeof(TimeSpan))
                {
                    return TimeSpan.Parse(text, CultureInfo.InvariantCulture);
                }
                if (type == typeof(Version))
                {
                    return new Version(text);
                }
                return Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            }

            /// <summary>A type by the name the writer gave it, from the assemblies loaded now.</summary>
            private Type ResolveType(string name)
            {
                Type type;
                if (!_types.TryGetValue(name, out type))
                {
                    type = Type.GetType(name, null, (assembly, typeName, ignoreCase) => assembly != null ? assembly.GetType(typeName)
                        : Type.GetType(typeName) ?? AppDomain.CurrentDomain.GetAssemblies().Select(a => a.GetType(typeName)).FirstOrDefault(t => t != null), false);
                    if (type == null)
                    {
                        throw new InvalidDataException("The saved value type " + name + " is not known.");
                    }
                    _types[name] = type;
                }
                return type;
            }
        }

        private sealed class IdentityComparer : IEqualityComparer<object>
        {
            bool IEqualityComparer<object>.Equals(object a, object b)
            {
                return ReferenceEquals(a, b);
            }

            public int GetHashCode(object value)
            {
                return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(value);
            }
        }
    }
}
