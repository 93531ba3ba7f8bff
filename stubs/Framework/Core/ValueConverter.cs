// Part of the host stand-in: converts argument and property values (journal text included)
// to the type a parameter or property declares, and copies data objects. Not the real host.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Core
{
    public static class ValueConverter
    {
        public static object Convert(object value, Type type)
        {
            return Convert(value, type, null);
        }

        public static object Convert(object value, Type type, Project project)
        {
            var underlying = Nullable.GetUnderlyingType(type);
            if (value == null)
            {
                return type.IsValueType && underlying == null ? Activator.CreateInstance(type) : null;
            }
            if (type.IsInstanceOfType(value))
            {
                return value;
            }
            var target = underlying ?? type;
            var text = value as string;
            if (text != null)
            {
                return FromText(text, target, project);
            }
            if (target.IsEnum)
            {
                return Enum.ToObject(target, value);
            }
            if (value is IConvertible && typeof(IConvertible).IsAssignableFrom(target))
            {
                return System.Convert.ChangeType(value, target, CultureInfo.InvariantCulture);
            }
            if (target.IsArray && value is IEnumerable)
            {
                var items = ((IEnumerable)value).Cast<object>().Select(v => Convert(v, target.GetElementType(), project)).ToArray();
                var array = Array.CreateInstance(target.GetElementType(), items.Length);
                Array.Copy(items, array, items.Length);
                return array;
            }
            return value;
        }

        private static object FromText(string text, Type type, Project project)
        {
            if (type == typeof(object))
            {
                return text;
            }
            if (type.IsEnum)
            {
                return Enum.Parse(type, text, true);
            }
            if (type == typeof(bool))
            {
                return bool.Parse(text);
            }
            if (type == typeof(Guid))
            {
                return new Guid(text);
            }
            if (type == typeof(DataContainerReference))
            {
                var container = project == null ? null : project.GetContainers().FirstOrDefault(c => c.Name == text);
                if (container == null)
                {
                    throw new ArgumentException("The project has no container " + text);
                }
                return container;
            }
            if (type == typeof(DataReference))
            {
                return FindEntity(text, project);
            }
            if (type == typeof(Melmedex.Core.Units.Quantity))
            {
                return Melmedex.Core.Units.Quantity.Parse(text);
            }
            if (type.IsArray || (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>)))
            {
                var elementType = type.IsArray ? type.GetElementType() : type.GetGenericArguments()[0];
                var parts = text.Length == 0 ? new string[0] : text.Split(',');
                var list = (IList)Activator.CreateInstance(typeof(List<>).MakeGenericType(elementType));
                foreach (var part in parts)
                {
                    list.Add(FromText(part.Trim(), elementType, project));
                }
                if (!type.IsArray)
                {
                    return list;
                }
                var array = Array.CreateInstance(elementType, list.Count);
                list.CopyTo(array, 0);
                return array;
            }
            if (typeof(IConvertible).IsAssignableFrom(type))
            {
                return System.Convert.ChangeType(text, type, CultureInfo.InvariantCulture);
            }
            if (type == typeof(Dictionary<string, string>))
            {
                // key=value pairs separated by commas
                return (text.Length == 0 ? new string[0] : text.Split(',')).Select(p => p.Split(new[] { '=' }, 2))
                    .ToDictionary(p => p[0].Trim(), p => p.Length > 1 ? p[1].Trim() : string.Empty);
            }
            throw new ArgumentException("A " + type.Name + " cannot be given as text: " + text);
        }

        /// <summary>Finds an entity written as Container/Identifier, Container/Name or Container/Type.</summary>
        private static DataReference FindEntity(string text, Project project)
        {
            var slash = text.IndexOf('/');
            if (project == null || slash < 0)
            {
                throw new ArgumentException("An entity is given as Container/Name: " + text);
            }
            var containerName = text.Substring(0, slash);
            var entityName = text.Substring(slash + 1);
            var container = project.FindContainerObject(containerName) as DataObjectContainer;
            if (container == null)
            {
                throw new ArgumentException("The project has no container " + containerName);
            }
            var entity = container.GetAllDataObjects().FirstOrDefault(o => o.DataIdentifier == entityName)
                ?? container.GetAllDataObjects().FirstOrDefault(o => o.Name == entityName)
                ?? container.GetAllDataObjects().FirstOrDefault(o => o.TypeString == entityName)
                ?? container.GetAllDataObjects().FirstOrDefault(o => o.DisplayText == entityName);
            if (entity == null)
            {
                throw new ArgumentException("The container " + containerName + " has no entity " + entityName);
            }
            return entity.GetDataReference();
        }
    }

    /// <summary>Makes a new data object of the same class with the same property values.</summary>
    internal static class DataObjectCopier
    {
        internal static DataObject Create(Type type, string name)
        {
            var constructor = type.GetConstructor(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
                new[] { typeof(string), typeof(DataObjectContainer) }, null);
            if (constructor != null)
            {
                return (DataObject)constructor.Invoke(new object[] { name, null });
            }
            var instance = (DataObject)FormatterServices.GetUninitializedObject(type);
            instance.Name = name;
            return instance;
        }

        internal static DataObject Copy(DataObject source)
        {
            DataObject copy;
            if (source is DynamicDataObject)
            {
                copy = new DynamicDataObject(source.TypeSpec, source.Name, null);
            }
            else
            {
                copy = Create(source.GetType(), source.Name);
            }
            foreach (var name in source.PropertyNames().ToList())
            {
                copy.SetPropertyValue(name, source.GetProperty(name));
            }
            copy.DisplayText = source.DisplayText;
            return copy;
        }
    }
}
