using System;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataModel;


namespace Melmedex.Fluent.Data {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
	public class SetupInfoDataEntityReader {
		
		public const string TypeString = "SetupInfoData";

		protected readonly DataReference _entity;
		private readonly IReadDataModel _project;

		public SetupInfoDataEntityReader(DataReference entityReference, IReadDataModel project)
		{
			if(entityReference.Type != SetupInfoDataEntityReader.TypeString)
			{
				throw new ArgumentException("Expected entity of type SetupInfoData, got " + entityReference.DataIdentifier, "entityReference");
			}
			
			_entity = entityReference;
			_project = project;
		}
		
 	
		public object MeshInfo
		{
			get
			{
				return ( _project.GetProperty(_entity, "MeshInfo") as object );
			}
		}
		public System.Collections.Generic.Dictionary<string,bool> ModelInfo
		{
			get
			{
				return (System.Collections.Generic.Dictionary<string,bool>)( _project.GetProperty(_entity, "ModelInfo") );
			}
		}
		public System.Collections.Generic.Dictionary<string,string> ModelSummary
		{
			get
			{
				return (System.Collections.Generic.Dictionary<string,string>)( _project.GetProperty(_entity, "ModelSummary") );
			}
		}
		
 
        public static object GetMeshInfo(DataReference entity, IReadDataModel project)
        {
			return new SetupInfoDataEntityReader(entity, project).MeshInfo;
        }
		
		public static void SetMeshInfo(DataReference entity, object MeshInfo, Project project)
        {
			new SetupInfoDataEntityWriter(entity, project).MeshInfo = MeshInfo;
        }
		
		public static System.Collections.Generic.Dictionary<string,bool> GetModelInfo(DataReference entity, IReadDataModel project)
        {
			return new SetupInfoDataEntityReader(entity, project).ModelInfo;
        }
		
		public static void SetModelInfo(DataReference entity, System.Collections.Generic.Dictionary<string,bool> ModelInfo, Project project)
        {
			new SetupInfoDataEntityWriter(entity, project).ModelInfo = ModelInfo;
        }
		
		public static System.Collections.Generic.Dictionary<string,string> GetModelSummary(DataReference entity, IReadDataModel project)
        {
			return new SetupInfoDataEntityReader(entity, project).ModelSummary;
        }
		
		public static void SetModelSummary(DataReference entity, System.Collections.Generic.Dictionary<string,string> ModelSummary, Project project)
        {
			new SetupInfoDataEntityWriter(entity, project).ModelSummary = ModelSummary;
        }
	}
}
