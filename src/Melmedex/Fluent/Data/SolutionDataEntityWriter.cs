/*
 * Gives write access to a solution data entity's properties. Each getter returns the base reader's
 * member of the same name. Each setter wraps the new value in a one-entry dictionary keyed by the
 * property name and passes it to the project's SetProperties, together with the entity reference
 * held in _entity. The project given to the constructor goes to the base and is also kept here,
 * typed as Project, for those SetProperties calls. Nothing is cached in this class, so every get
 * goes back through the base.
 */
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.Attributes;
using Melmedex.Core.DataModel.ProjectSystem;
using System.Collections.Generic;
using Melmedex.Core.Attributes;


namespace Melmedex.Fluent.Data
{
    /// <summary>
    /// Every property below is declared with new, so it hides the base member instead of overriding
    /// it. A caller that holds this object through a SolutionDataEntityReader variable binds to the
    /// base property and never reaches these setters, so writes need a variable of this type.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public class SolutionDataEntityWriter : SolutionDataEntityReader
    {
        
        
        /// <summary>
        /// Assigned once in the constructor and refers to the same object handed to the base. It is
        /// typed as Project because each setter calls SetProperties on it.
        /// </summary>
        private readonly global::Melmedex.Core.DataModel.ProjectSystem.Project _project;
        
        /// <summary>
        /// The base constructor runs before _project is assigned. The _entity that every setter
        /// passes to SetProperties is not declared in this class; it comes from the base.
        /// </summary>
        public SolutionDataEntityWriter(global::Melmedex.Core.DataModel.DataReference entityReference, global::Melmedex.Core.DataModel.ProjectSystem.Project project) : 
                base(entityReference, project)
        {
            _project = project;
        }
        
        /// <summary>
        /// Each assignment builds a fresh single-entry dictionary, so Add can never meet a
        /// duplicate key and no dictionary is shared between calls or threads through this class.
        /// </summary>
        public new global::Melmedex.Core.DataModel.DataReference Setup
        {
            get
            {
                return base.Setup;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                // The string literal, not the C# property name, is what reaches SetProperties.
                // Renaming the property alone leaves the stored name as it was.
                dictionary.Add("Setup", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        /// <summary>
        /// The value is typed object, so this setter passes whatever the caller supplies, including
        /// null, to SetProperties without checking its type.
        /// </summary>
        public new object solutionStatus
        {
            get
            {
                return base.solutionStatus;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("solutionStatus", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        public new object solutionList
        {
            get
            {
                return base.solutionList;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("solutionList", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        public new object SolutionInfo
        {
            get
            {
                return base.SolutionInfo;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("SolutionInfo", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        public new object DataConnections
        {
            get
            {
                return base.DataConnections;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("DataConnections", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        public new object InitialConditionConnectionKey
        {
            get
            {
                return base.InitialConditionConnectionKey;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("InitialConditionConnectionKey", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        /// <summary>
        /// The DataReference itself is placed in the dictionary. This setter does not look at its
        /// Type or check that it refers to anything.
        /// </summary>
        public new global::Melmedex.Core.DataModel.DataReference InitialConditionEntity
        {
            get
            {
                return base.InitialConditionEntity;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("InitialConditionEntity", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        /// <summary>
        /// Adding the int to a Dictionary&lt;string, object&gt; boxes it, so SetProperties receives
        /// an object holding, for example, 3 rather than an int parameter.
        /// </summary>
        public new int RunNumber
        {
            get
            {
                return base.RunNumber;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("RunNumber", value);
                // One SetProperties call covers only this key. Assigning RunNumber and then
                // EnableRunNumber makes two separate calls, not one combined update.
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        public new global::Melmedex.Core.DataModel.DataReference InitialConditionFileReference
        {
            get
            {
                return base.InitialConditionFileReference;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("InitialConditionFileReference", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        /// <summary>
        /// The bool is boxed the same way as the int setters, so true reaches SetProperties as an
        /// object.
        /// </summary>
        public new bool StartFromExistingData
        {
            get
            {
                return base.StartFromExistingData;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("StartFromExistingData", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        /// <summary>
        /// The getter adds nothing to the base member; any conversion or failure on read belongs to
        /// the base.
        /// </summary>
        public new global::Melmedex.Core.DataModel.DataReference RestartDataReference
        {
            get
            {
                return base.RestartDataReference;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("RestartDataReference", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        public new object RestartInfoData
        {
            get
            {
                return base.RestartInfoData;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("RestartInfoData", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        public new global::Melmedex.Core.DataModel.DataReference SolutionTranscript
        {
            get
            {
                return base.SolutionTranscript;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("SolutionTranscript", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        public new global::Melmedex.Core.DataModel.DataReference ResidualsFileReference
        {
            get
            {
                return base.ResidualsFileReference;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("ResidualsFileReference", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        public new global::Melmedex.Core.DataModel.DataReference InterpolationDataFileReference
        {
            get
            {
                return base.InterpolationDataFileReference;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("InterpolationDataFileReference", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        /// <summary>
        /// This setter, like every other setter here, has no return value and does not compare the
        /// new value with the current one, so assigning the same value again still calls
        /// SetProperties.
        /// </summary>
        public new bool EnableSolutionMonitoring
        {
            get
            {
                return base.EnableSolutionMonitoring;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("EnableSolutionMonitoring", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        public new bool GeneratePlotImages
        {
            get
            {
                return base.GeneratePlotImages;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("GeneratePlotImages", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        public new bool EnableDataInterpolation
        {
            get
            {
                return base.EnableDataInterpolation;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("EnableDataInterpolation", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        public new bool UpstreamSourcesRemoved
        {
            get
            {
                return base.UpstreamSourcesRemoved;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("UpstreamSourcesRemoved", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
        
        /// <summary>
        /// Because nothing is cached here, a get right after a set returns whatever the base member
        /// yields once SetProperties has run, not a copy kept by this writer.
        /// </summary>
        public new bool EnableRunNumber
        {
            get
            {
                return base.EnableRunNumber;
            }
            set
            {
                global::System.Collections.Generic.Dictionary<string, object> dictionary = new global::System.Collections.Generic.Dictionary<string, object>();
                dictionary.Add("EnableRunNumber", value);
                this._project.SetProperties(_entity, dictionary);
            }
        }
    }
}
