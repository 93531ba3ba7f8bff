using System;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataModel;


namespace Melmedex.Fluent.Data {

	[System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
	public class SetupUserDataEntityReader {
		
		public const string TypeString = "SetupUserData";

		protected readonly DataReference _entity;
		private readonly IReadDataModel _project;

		public SetupUserDataEntityReader(DataReference entityReference, IReadDataModel project)
		{
			if(entityReference.Type != SetupUserDataEntityReader.TypeString)
			{
				throw new ArgumentException("Expected entity of type SetupUserData, got " + entityReference.DataIdentifier, "entityReference");
			}
			
			_entity = entityReference;
			_project = project;
		}
		
 	
		public DataReference ModelInfoFile
		{
			get
			{
				return (DataReference)( _project.GetProperty(_entity, "ModelInfoFile") );
			}
		}
		public string MeshOperations
		{
			get
			{
				return (string)( _project.GetProperty(_entity, "MeshOperations") );
			}
		}
		public DataReference BoundaryProfileFile
		{
			get
			{
				return (DataReference)( _project.GetProperty(_entity, "BoundaryProfileFile") );
			}
		}
		public DataReference CaseFile
		{
			get
			{
				return (DataReference)( _project.GetProperty(_entity, "CaseFile") );
			}
		}
		public DataReference DataFile
		{
			get
			{
				return (DataReference)( _project.GetProperty(_entity, "DataFile") );
			}
		}
		public object OtherInputFiles
		{
			get
			{
				return ( _project.GetProperty(_entity, "OtherInputFiles") as object );
			}
		}
		public bool IterationsSpecified
		{
			get
			{
				return (bool)( _project.GetProperty(_entity, "IterationsSpecified") );
			}
		}
		public bool UsingSolutionStrategy
		{
			get
			{
				return (bool)( _project.GetProperty(_entity, "UsingSolutionStrategy") );
			}
		}
		public bool InitializationValid
		{
			get
			{
				return (bool)( _project.GetProperty(_entity, "InitializationValid") );
			}
		}
		public bool ModelInfoCompatible
		{
			get
			{
				return (bool)( _project.GetProperty(_entity, "ModelInfoCompatible") );
			}
		}
		
 
        public static DataReference GetModelInfoFile(DataReference entity, IReadDataModel project)
        {
			return new SetupUserDataEntityReader(entity, project).ModelInfoFile;
        }
		
		public static void SetModelInfoFile(DataReference entity, DataReference ModelInfoFile, Project project)
        {
			new SetupUserDataEntityWriter(entity, project).ModelInfoFile = ModelInfoFile;
        }
		
		public static string GetMeshOperations(DataReference entity, IReadDataModel project)
        {
			return new SetupUserDataEntityReader(entity, project).MeshOperations;
        }
		
		public static void SetMeshOperations(DataReference entity, string MeshOperations, Project project)
        {
			new SetupUserDataEntityWriter(entity, project).MeshOperations = MeshOperations;
        }
		
		public static DataReference GetBoundaryProfileFile(DataReference entity, IReadDataModel project)
        {
			return new SetupUserDataEntityReader(entity, project).BoundaryProfileFile;
        }
		
		public static void SetBoundaryProfileFile(DataReference entity, DataReference BoundaryProfileFile, Project project)
        {
			new SetupUserDataEntityWriter(entity, project).BoundaryProfileFile = BoundaryProfileFile;
        }
		
		public static DataReference GetCaseFile(DataReference entity, IReadDataModel project)
        {
			return new SetupUserDataEntityReader(entity, project).CaseFile;
        }
		
		public static void SetCaseFile(DataReference entity, DataReference CaseFile, Project project)
        {
			new SetupUserDataEntityWriter(entity, project).CaseFile = CaseFile;
        }
		
		public static DataReference GetDataFile(DataReference entity, IReadDataModel project)
        {
			return new SetupUserDataEntityReader(entity, project).DataFile;
        }
		
		public static void SetDataFile(DataReference entity, DataReference DataFile, Project project)
        {
			new SetupUserDataEntityWriter(entity, project).DataFile = DataFile;
        }
		
		public static object GetOtherInputFiles(DataReference entity, IReadDataModel project)
        {
			return new SetupUserDataEntityReader(entity, project).OtherInputFiles;
        }
		
		public static void SetOtherInputFiles(DataReference entity, object OtherInputFiles, Project project)
        {
			new SetupUserDataEntityWriter(entity, project).OtherInputFiles = OtherInputFiles;
        }
		
		public static bool GetIterationsSpecified(DataReference entity, IReadDataModel project)
        {
			return new SetupUserDataEntityReader(entity, project).IterationsSpecified;
        }
		
		public static void SetIterationsSpecified(DataReference entity, bool IterationsSpecified, Project project)
        {
			new SetupUserDataEntityWriter(entity, project).IterationsSpecified = IterationsSpecified;
        }
		
		public static bool GetUsingSolutionStrategy(DataReference entity, IReadDataModel project)
        {
			return new SetupUserDataEntityReader(entity, project).UsingSolutionStrategy;
        }
		
		public static void SetUsingSolutionStrategy(DataReference entity, bool UsingSolutionStrategy, Project project)
        {
			new SetupUserDataEntityWriter(entity, project).UsingSolutionStrategy = UsingSolutionStrategy;
        }
		
		public static bool GetInitializationValid(DataReference entity, IReadDataModel project)
        {
			return new SetupUserDataEntityReader(entity, project).InitializationValid;
        }
		
		public static void SetInitializationValid(DataReference entity, bool InitializationValid, Project project)
        {
			new SetupUserDataEntityWriter(entity, project).InitializationValid = InitializationValid;
        }
		
		public static bool GetModelInfoCompatible(DataReference entity, IReadDataModel project)
        {
			return new SetupUserDataEntityReader(entity, project).ModelInfoCompatible;
        }
		
		public static void SetModelInfoCompatible(DataReference entity, bool ModelInfoCompatible, Project project)
        {
			new SetupUserDataEntityWriter(entity, project).ModelInfoCompatible = ModelInfoCompatible;
        }
	}
}
