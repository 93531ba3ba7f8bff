/*
 * Adds write access to a SolutionInfoData entity on top of the reader. Getters defer to the base,
 * which fetches each value from the project with GetProperty and casts it. Setters put the value
 * under the same key in a one-entry dictionary and pass it, with _entity, to the project's
 * SetProperties. Construction goes through the base constructor, so a reference whose Type is not
 * SolutionInfoData throws ArgumentException before any write can happen. The reader's static Set
 * helpers each create a new writer for a single assignment.
 */
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.Attributes;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Attributes;
using System.Collections.Generic;


namespace Melmedex.Fluent.Data
{
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public class SolutionInfoDataEntityWriter : SolutionInfoDataEntityReader
    {
        
        /// <summary>
        /// The base keeps the same object as a private IReadDataModel, which offers only
        /// GetProperty here. This field keeps it as a Project so the setters can call
        /// SetProperties.
        /// </summary>
        private readonly Project _project;

        /// <summary>
        /// The base check runs first, so a wrong entity type throws and no writer is ever produced
        /// for it.
        /// </summary>
        public SolutionInfoDataEntityWriter(DataReference entityReference, Project project) : base(entityReference, project)
        {
            _project = project;
        }

        /// <summary>
        /// The key "Residuals" matches the name the base getter passes to GetProperty. A value set
        /// here is therefore what the getter reads back, as long as the project returns it as a
        /// Dictionary&lt;string, double&gt;; any other type makes the base cast throw
        /// InvalidCastException.
        /// </summary>
        public new global::System.Collections.Generic.Dictionary<string, double> Residuals
        {
            get
            {
                return base.Residuals;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("Residuals", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        /// <summary>
        /// The base getter unboxes with (int). If the project returns null, that throws
        /// NullReferenceException, and a boxed value of another type such as a long throws
        /// InvalidCastException. The setter boxes the int, e.g. 42, as an object.
        /// </summary>
        public new int CurrentIteration
        {
            get
            {
                return base.CurrentIteration;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("CurrentIteration", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        public new double CurrentFlowTime
        {
            get
            {
                return base.CurrentFlowTime;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("CurrentFlowTime", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        /// <summary>
        /// The base getter does no cast for this object-typed property, so it returns the stored
        /// value as is, including null.
        /// </summary>
        public new object CurrentTimeStep
        {
            get
            {
                return base.CurrentTimeStep;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("CurrentTimeStep", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        public new bool UnsteadyFlow
        {
            get
            {
                return base.UnsteadyFlow;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("UnsteadyFlow", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        public new object NewSetupInfo
        {
            get
            {
                return base.NewSetupInfo;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("NewSetupInfo", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        public new object MeshInfo
        {
            get
            {
                return base.MeshInfo;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("MeshInfo", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        public new global::System.Collections.Generic.Dictionary<string, bool> ModelInfo
        {
            get
            {
                return base.ModelInfo;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("ModelInfo", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        /// <summary>
        /// The caller's dictionary instance, not a copy, goes into the single-entry dictionary
        /// passed to SetProperties.
        /// </summary>
        public new global::System.Collections.Generic.Dictionary<string, string> ModelSummary
        {
            get
            {
                return base.ModelSummary;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("ModelSummary", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
    }
}
