// Stand-in for the host framework's preference-system definition (Melmedex.Core.Preference):
// a named set of categories and preferences that is exported as a definition file. Not the real host.
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml.Linq;
using Melmedex.Core.DataSpecs;

namespace Melmedex.Core.Preference
{
    /// <summary>A category of a preference system; a null parent makes it a top-level category.</summary>
    public class PreferenceCategory
    {
        internal PreferenceCategory(PreferenceCategory parent, string name, string label)
        {
            Parent = parent;
            Name = name;
            Label = label;
        }

        public PreferenceCategory Parent { get; }
        public string Name { get; }
        public string Label { get; }
        public bool IsBranch { get; set; }
    }

    /// <summary>A preference of a category: its name, label and spec (type and default).</summary>
    public class PreferenceDefinition
    {
        internal PreferenceDefinition(PreferenceCategory category, string name, string label, Spec spec)
        {
            Category = category;
            Name = name;
            Label = label;
            Spec = spec;
        }

        public PreferenceCategory Category { get; }
        public string Name { get; }
        public string Label { get; }
        public Spec Spec { get; }
    }

    /// <summary>Collects the categories and preferences of a preference system and writes them to a folder.</summary>
    public class PreferenceSystemCreation : IDisposable
    {
        private readonly List<PreferenceCategory> _categories = new List<PreferenceCategory>();
        private readonly List<PreferenceDefinition> _preferences = new List<PreferenceDefinition>();

        public PreferenceSystemCreation(string name)
        {
            Name = name;
        }

        public string Name { get; }
        public IEnumerable<PreferenceCategory> Categories { get { return _categories; } }
        public IEnumerable<PreferenceDefinition> Preferences { get { return _preferences; } }

        public PreferenceCategory AddCategory(PreferenceCategory parent, string name, string label)
        {
            var category = new PreferenceCategory(parent, name, label);
            _categories.Add(category);
            return category;
        }

        public PreferenceDefinition AddPreference(PreferenceCategory category, string name, string label, Spec spec)
        {
            var preference = new PreferenceDefinition(category, name, label, spec);
            _preferences.Add(preference);
            return preference;
        }

        /// <summary>Writes the definition to &lt;folder&gt;/&lt;Name&gt;.xml and returns the file's path.</summary>
        public string Export(string folder)
        {
            var root = new XElement("PreferenceSystem", new XAttribute("Name", Name));
            foreach (var category in _categories)
            {
                root.Add(new XElement("Category",
                    new XAttribute("Name", category.Name),
                    new XAttribute("Label", category.Label ?? ""),
                    new XAttribute("Parent", category.Parent == null ? "" : category.Parent.Name),
                    new XAttribute("IsBranch", category.IsBranch)));
            }
            foreach (var preference in _preferences)
            {
                root.Add(new XElement("Preference",
                    new XAttribute("Name", preference.Name),
                    new XAttribute("Label", preference.Label ?? ""),
                    new XAttribute("Category", preference.Category == null ? "" : preference.Category.Name),
                    new XAttribute("Type", preference.Spec == null || preference.Spec.DataType == null ? "" : preference.Spec.DataType.Name),
                    new XAttribute("Default", preference.Spec == null || preference.Spec.Default == null ? "" : Convert.ToString(preference.Spec.Default, System.Globalization.CultureInfo.InvariantCulture))));
            }
            string path = Path.Combine(folder, Name + ".xml");
            new XDocument(root).Save(path);
            return path;
        }

        public void Dispose()
        {
        }
    }
}
