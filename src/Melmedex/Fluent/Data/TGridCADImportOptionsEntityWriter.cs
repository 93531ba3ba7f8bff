/*
 * Gives write access to the TGrid CAD import option properties of one data-model entity, built on
 * top of the matching reader. Each getter returns the base reader's value unchanged. Each setter
 * wraps its single value in a one-entry dictionary keyed by the property name and passes it to the
 * project's SetProperties for the inherited _entity reference. The constructor hands the same
 * project to the base, so reads and writes reach the same model. Setting several options makes one
 * SetProperties call per assignment, not one batched call.
 */
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Data
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public class TGridCADImportOptionsEntityWriter : TGridCADImportOptionsEntityReader
    {
        /// <summary>
        /// Kept as a Project, apart from whatever the base stores, because every setter below calls
        /// SetProperties on it.
        /// </summary>
        private readonly Project _project;

        /// <summary>
        /// The base constructor runs before this body, so any check it makes on entityReference
        /// happens before _project is assigned.
        /// </summary>
        public TGridCADImportOptionsEntityWriter(DataReference entityReference, Project project) : base(entityReference, project)
        {
            _project = project;
        }

        /// <summary>
        /// Declared new, so it hides the base property. Code that holds this object through a
        /// TGridCADImportOptionsEntityReader variable sees only the base getter and cannot reach
        /// this setter.
        /// </summary>
        public new double FeatureAngle
        {
            get { return base.FeatureAngle; }
            set
            {
                // A fresh dictionary per assignment sends exactly one key-value pair. The key
                // string is the property's name, so a different key would store the value under
                // another name.
                var properties = new System.Collections.Generic.Dictionary<string, object>();
                properties.Add("FeatureAngle", value);
                _project.SetProperties(_entity, properties);
            }
        }

        public new string Units
        {
            get { return base.Units; }
            set
            {
                var properties = new System.Collections.Generic.Dictionary<string, object>();
                properties.Add("Units", value);
                _project.SetProperties(_entity, properties);
            }
        }

        public new string TessellationOption
        {
            get { return base.TessellationOption; }
            set
            {
                var properties = new System.Collections.Generic.Dictionary<string, object>();
                properties.Add("TessellationOption", value);
                _project.SetProperties(_entity, properties);
            }
        }

        public new double TR_Tolerance
        {
            get { return base.TR_Tolerance; }
            set
            {
                var properties = new System.Collections.Generic.Dictionary<string, object>();
                properties.Add("TR_Tolerance", value);
                _project.SetProperties(_entity, properties);
            }
        }

        public new double TR_Max
        {
            get { return base.TR_Max; }
            set
            {
                var properties = new System.Collections.Generic.Dictionary<string, object>();
                properties.Add("TR_Max", value);
                _project.SetProperties(_entity, properties);
            }
        }

        /// <summary>
        /// Typed object, like the base property, so the value goes into the dictionary without
        /// conversion, whatever its runtime type.
        /// </summary>
        public new object CT_UseSizeFieldFile
        {
            get { return base.CT_UseSizeFieldFile; }
            set
            {
                var properties = new System.Collections.Generic.Dictionary<string, object>();
                properties.Add("CT_UseSizeFieldFile", value);
                _project.SetProperties(_entity, properties);
            }
        }

        /// <summary>
        /// Written on its own, separately from CT_Max. This class passes each value through without
        /// comparing the two.
        /// </summary>
        public new double CT_Min
        {
            get { return base.CT_Min; }
            set
            {
                var properties = new System.Collections.Generic.Dictionary<string, object>();
                properties.Add("CT_Min", value);
                _project.SetProperties(_entity, properties);
            }
        }

        public new double CT_Max
        {
            get { return base.CT_Max; }
            set
            {
                var properties = new System.Collections.Generic.Dictionary<string, object>();
                properties.Add("CT_Max", value);
                _project.SetProperties(_entity, properties);
            }
        }

        public new double CT_Angle
        {
            get { return base.CT_Angle; }
            set
            {
                var properties = new System.Collections.Generic.Dictionary<string, object>();
                properties.Add("CT_Angle", value);
                _project.SetProperties(_entity, properties);
            }
        }

        public new object CT_EdgeProximity
        {
            get { return base.CT_EdgeProximity; }
            set
            {
                var properties = new System.Collections.Generic.Dictionary<string, object>();
                properties.Add("CT_EdgeProximity", value);
                _project.SetProperties(_entity, properties);
            }
        }

        public new double CT_CellsPerGap
        {
            get { return base.CT_CellsPerGap; }
            set
            {
                var properties = new System.Collections.Generic.Dictionary<string, object>();
                properties.Add("CT_CellsPerGap", value);
                _project.SetProperties(_entity, properties);
            }
        }

        public new object CT_SaveSizeField
        {
            get { return base.CT_SaveSizeField; }
            set
            {
                var properties = new System.Collections.Generic.Dictionary<string, object>();
                properties.Add("CT_SaveSizeField", value);
                _project.SetProperties(_entity, properties);
            }
        }

        /// <summary>
        /// The location and the file name are two separate properties, so each needs its own
        /// assignment and its own SetProperties call.
        /// </summary>
        public new string CT_SizeFieldFileLoc
        {
            get { return base.CT_SizeFieldFileLoc; }
            set
            {
                var properties = new System.Collections.Generic.Dictionary<string, object>();
                properties.Add("CT_SizeFieldFileLoc", value);
                _project.SetProperties(_entity, properties);
            }
        }

        public new string CT_SizeFieldFileName
        {
            get { return base.CT_SizeFieldFileName; }
            set
            {
                var properties = new System.Collections.Generic.Dictionary<string, object>();
                properties.Add("CT_SizeFieldFileName", value);
                _project.SetProperties(_entity, properties);
            }
        }

        /// <summary>
        /// The stored value is itself a DataReference, so this property holds a reference to
        /// another entity in the same data model.
        /// </summary>
        public new Melmedex.Core.DataModel.DataReference SourceReference
        {
            get { return base.SourceReference; }
            set
            {
                var properties = new System.Collections.Generic.Dictionary<string, object>();
                properties.Add("SourceReference", value);
                _project.SetProperties(_entity, properties);
            }
        }

        /// <summary>
        /// Like every setter here, this writes immediately through _project. The class keeps no
        /// pending state that would need a later commit.
        /// </summary>
        public new string SourceName
        {
            get { return base.SourceName; }
            set
            {
                var properties = new System.Collections.Generic.Dictionary<string, object>();
                properties.Add("SourceName", value);
                _project.SetProperties(_entity, properties);
            }
        }
    }
}
