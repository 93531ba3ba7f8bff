using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataModel;


namespace Melmedex.Fluent.Data {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
	public class SetupUserDataEntityWriter : SetupUserDataEntityReader {
        private readonly Project _project;
        
		public SetupUserDataEntityWriter(DataReference entityReference, Project project) : base(entityReference, project)
		{
			_project = project;
		}
		
 	
		new public DataReference ModelInfoFile
		{
			get
			{
				return base.ModelInfoFile;
			}
			set
			{
				var properties = new System.Collections.Generic.Dictionary<string,object>();
				properties.Add("ModelInfoFile", value);
				_project.SetProperties(_entity, properties);
			}
		}
		new public string MeshOperations
		{
			get
			{
				return base.MeshOperations;
			}
			set
			{
				var properties = new System.Collections.Generic.Dictionary<string,object>();
				properties.Add("MeshOperations", value);
				_project.SetProperties(_entity, properties);
			}
		}
		new public DataReference BoundaryProfileFile
		{
			get
			{
				return base.BoundaryProfileFile;
			}
			set
			{
				var properties = new System.Collections.Generic.Dictionary<string,object>();
				properties.Add("BoundaryProfileFile", value);
				_project.SetProperties(_entity, properties);
			}
		}
		new public DataReference CaseFile
		{
			get
			{
				return base.CaseFile;
			}
			set
			{
				var properties = new System.Collections.Generic.Dictionary<string,object>();
				properties.Add("CaseFile", value);
				_project.SetProperties(_entity, properties);
			}
		}
		new public DataReference DataFile
		{
			get
			{
				return base.DataFile;
			}
			set
			{
				var properties = new System.Collections.Generic.Dictionary<string,object>();
				properties.Add("DataFile", value);
				_project.SetProperties(_entity, properties);
			}
		}
		new public object OtherInputFiles
		{
			get
			{
				return base.OtherInputFiles;
			}
			set
			{
				var properties = new System.Collections.Generic.Dictionary<string,object>();
				properties.Add("OtherInputFiles", value);
				_project.SetProperties(_entity, properties);
			}
		}
		new public bool IterationsSpecified
		{
			get
			{
				return base.IterationsSpecified;
			}
			set
			{
				var properties = new System.Collections.Generic.Dictionary<string,object>();
				properties.Add("IterationsSpecified", value);
				_project.SetProperties(_entity, properties);
			}
		}
		new public bool UsingSolutionStrategy
		{
			get
			{
				return base.UsingSolutionStrategy;
			}
			set
			{
				var properties = new System.Collections.Generic.Dictionary<string,object>();
				properties.Add("UsingSolutionStrategy", value);
				_project.SetProperties(_entity, properties);
			}
		}
		new public bool InitializationValid
		{
			get
			{
				return base.InitializationValid;
			}
			set
			{
				var properties = new System.Collections.Generic.Dictionary<string,object>();
				properties.Add("InitializationValid", value);
				_project.SetProperties(_entity, properties);
			}
		}
		new public bool ModelInfoCompatible
		{
			get
			{
				return base.ModelInfoCompatible;
			}
			set
			{
				var properties = new System.Collections.Generic.Dictionary<string,object>();
				properties.Add("ModelInfoCompatible", value);
				_project.SetProperties(_entity, properties);
			}
		}
	}
}
