using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataModel;


namespace Melmedex.Fluent.Data {
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
	public class SetupInfoDataEntityWriter : SetupInfoDataEntityReader {
        private readonly Project _project;
        
		public SetupInfoDataEntityWriter(DataReference entityReference, Project project) : base(entityReference, project)
		{
			_project = project;
		}
		
 	
		new public object MeshInfo
		{
			get
			{
				return base.MeshInfo;
			}
			set
			{
				var properties = new System.Collections.Generic.Dictionary<string,object>();
				properties.Add("MeshInfo", value);
				_project.SetProperties(_entity, properties);
			}
		}
		new public System.Collections.Generic.Dictionary<string,bool> ModelInfo
		{
			get
			{
				return base.ModelInfo;
			}
			set
			{
				var properties = new System.Collections.Generic.Dictionary<string,object>();
				properties.Add("ModelInfo", value);
				_project.SetProperties(_entity, properties);
			}
		}
		new public System.Collections.Generic.Dictionary<string,string> ModelSummary
		{
			get
			{
				return base.ModelSummary;
			}
			set
			{
				var properties = new System.Collections.Generic.Dictionary<string,object>();
				properties.Add("ModelSummary", value);
				_project.SetProperties(_entity, properties);
			}
		}
	}
}
