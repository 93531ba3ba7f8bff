// Stand-in for the host framework's data specifications (Melmedex.Core.DataSpecs): the [Spec]
// attribute, exposure/usage/access levels and the type specs built from entity classes.
// Not the real host.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Melmedex.Core.DataModel.DataObjects;

namespace Melmedex.Core.DataSpecs
{
    public enum ExposureLevel
    {
        None,
        Active,
        Advanced,
        API,
        Beginner,
        Beta,
        Catalog,
        Core,
        Detached,
        Development,
        Experimental,
        Expert,
        ExpertEditable,
        Exposed,
        ExposedPublic,
        External,
        Gui,
        Hidden,
        HiddenFromJournalAutoComplete,
        Important,
        Internal,
        JournalOnly,
        Local,
        NearPublic,
        Plugin,
        Primary,
        Protected,
        Public,
        Read,
        Scheme,
        ShownAsPreference,
        SystemConstruction,
        Test,
        Testing,
        Undocumented,
        Unselectable,
        Unstable,
        Unsupported,
        User,
        Debug,
    }

    public enum SpecUsage
    {
        Normal,
        AddToScene,
        Beta,
        Entity,
        Exchange,
        Hidden,
        Input,
        Intent,
        Internal,
        InternalOnly,
        Output,
        OutputOnly,
        ReadOnly,
        SolverState,
        Trusted,
        Unused,
        User,
        Extrinsic,
    }

    public enum SpecAccess
    {
        ReadWrite,
        DoNotDisplay,
        NoAccess,
        Private,
        ReadLocked,
        ReadOnly,
        Restricted,
        User,
    }

    /// <summary>Marks an entity property and describes it.</summary>
    [AttributeUsage(AttributeTargets.Property | AttributeTargets.Field | AttributeTargets.Parameter | AttributeTargets.Enum)]
    public class SpecAttribute : Attribute
    {
        public SpecAccess Access { get; set; }
        public object Default { get; set; }
        public string DeprecatedAlias { get; set; }
        public ExposureLevel Exposure { get; set; }
        public string Group { get; set; }
        public bool IsMultiSelect { get; set; }
        public bool IsOptional { get; set; }
        public bool IsParameterizable { get; set; }
        public bool IsPersistent { get; set; } = true;
        public string Label { get; set; }
        public string[] OptionLabels { get; set; }
        public string[] Options { get; set; }
        public Type SpecType { get; set; }
        public SpecUsage Usage { get; set; }
    }

    /// <summary>Marks a class whose instances are stored as values of entity properties.</summary>
    [AttributeUsage(AttributeTargets.Class | AttributeTargets.Struct)]
    public class TypeSpecAttribute : Attribute
    {
    }

    /// <summary>The description of one property.</summary>
    public class Spec
    {
        public Type DataType { get; set; }
        public object Default { get; set; }
        public SpecUsage Usage { get; set; }
        public string Label { get; set; }
        public bool IsPersistent { get; set; } = true;
        public Dictionary<string, object> Properties { get; } = new Dictionary<string, object>();
    }

    public class BooleanSpec : Spec
    {
        public BooleanSpec() { DataType = typeof(bool); Default = false; }
    }

    public class StringSpec : Spec
    {
        public StringSpec() { DataType = typeof(string); }
    }

    public class QuantitySpec : Spec
    {
        public QuantitySpec() { DataType = typeof(Melmedex.Core.Units.Quantity); }
    }

    public class FilePathSpec : StringSpec
    {
    }

    public class DirectoryPathSpec : StringSpec
    {
    }

    /// <summary>The properties of an entity type, by name.</summary>
    public class TypeSpec
    {
        private readonly Dictionary<string, Spec> _members = new Dictionary<string, Spec>();

        public TypeSpec(string typeName)
        {
            TypeName = typeName;
        }

        public string TypeName { get; }

        /// <summary>The type this type is a kind of, looked up by that name too; null when none.</summary>
        public string BaseTypeName { get; protected set; }

        public IDictionary<string, Spec> Members { get { return _members; } }

        /// <summary>The default value of every member, by member name.</summary>
        public IDictionary<string, object> Default
        {
            get { return _members.ToDictionary(m => m.Key, m => m.Value.Default); }
        }

        public bool HasMember(string name)
        {
            return _members.ContainsKey(name);
        }

        public Spec GetMember(string name)
        {
            Spec spec;
            if (!_members.TryGetValue(name, out spec))
            {
                throw new ArgumentException("The type " + TypeName + " has no member " + name, "name");
            }
            return spec;
        }

        public void DefineMember(string name, Spec spec)
        {
            _members[name] = spec;
        }

        internal SpecUsage UsageOf(string name)
        {
            Spec spec;
            return _members.TryGetValue(name, out spec) ? spec.Usage : SpecUsage.Normal;
        }

        /// <summary>Builds the type spec of an entity class from its [Spec] members.</summary>
        public static TypeSpec FromType(Type type)
        {
            var typeSpec = new TypeSpec(DataObject.EntityTypeName(type));
            foreach (var member in type.GetMembers(BindingFlags.Public | BindingFlags.Instance))
            {
                var attribute = (SpecAttribute)Attribute.GetCustomAttribute(member, typeof(SpecAttribute));
                Type dataType = member is FieldInfo ? ((FieldInfo)member).FieldType : member is PropertyInfo ? ((PropertyInfo)member).PropertyType : null;
                if (attribute == null || dataType == null)
                {
                    continue;
                }
                Spec spec = attribute.SpecType != null && typeof(Spec).IsAssignableFrom(attribute.SpecType)
                    ? (Spec)Activator.CreateInstance(attribute.SpecType)
                    : dataType == typeof(bool) ? new BooleanSpec() : dataType == typeof(string) ? (Spec)new StringSpec() : new Spec();
                spec.DataType = dataType;
                spec.Default = attribute.Default;
                spec.Usage = attribute.Usage;
                spec.Label = attribute.Label ?? member.Name;
                spec.IsPersistent = attribute.IsPersistent;
                typeSpec.DefineMember(member.Name, spec);
            }
            return typeSpec;
        }
    }

    /// <summary>
    /// The type spec of a parameter adapter: a typed Value plus adapter properties. Each spec is a
    /// type of its own, "ParameterAdapter" and a number no other adapter of its container has, and
    /// a kind of "ParameterAdapter".
    /// </summary>
    public class ParameterAdapterTypeSpec : TypeSpec
    {
        private const string AdapterTypeName = "ParameterAdapter";

        public ParameterAdapterTypeSpec(Type valueType, DataObjectContainer container)
            : base(AdapterTypeName + (container.GetDataObjectsByType(AdapterTypeName).Select(o => Number(o.TypeString)).DefaultIfEmpty(0).Max() + 1))
        {
            BaseTypeName = AdapterTypeName;
            DefineMember("Value", new Spec { DataType = valueType });
        }

        private static int Number(string typeName)
        {
            int number;
            return int.TryParse(typeName.Substring(AdapterTypeName.Length), out number) ? number : 0;
        }

        public void DefineAdapterProperty(string name, Spec spec)
        {
            DefineMember(name, spec);
        }

        public void SetValueSpecProperty(string name, object value)
        {
            GetMember("Value").Properties[name] = value;
        }
    }
}
