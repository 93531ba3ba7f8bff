#pragma warning disable 1591

namespace Melviren.Fluent.Data
{
	
	
	/// <summary>
	///Exported results
	///</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class FluentResultTransferEntityReader
	{
		
		/// <summary>
		/// Entity type name that every constructor of this class and its writer requires. The
		/// comparison is an exact, case-sensitive string match.
		/// </summary>
		public const string TypeString = "FluentResultTransfer";
		
		protected readonly global::Melviren.Core.DataModel.DataReference _entity;
		
		private readonly global::Melviren.Core.DataModel.ProjectSystem.IReadDataModel _project;
		
		public FluentResultTransferEntityReader(global::Melviren.Core.DataModel.DataReference entityReference, global::Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			// Rejects a reference of any other entity type before the fields are set.
			if ((entityReference.Type != TypeString))
			{
				throw new global::System.ArgumentException("entityReference", ("Expected entity of type FluentResultTransfer, got " + entityReference.DataIdentifier));
			}
			_entity = entityReference;
			_project = project;
		}
		
		/// <summary>
		///Mesh file
		///</summary>
		public global::Melviren.Core.DataModel.DataReference MeshFile
		{
			get
			{
				// The cast throws InvalidCastException if the stored value is not a DataReference.
				// A missing value gives null.
				return ((global::Melviren.Core.DataModel.DataReference)(this._project.GetProperty(this._entity, "MeshFile")));
			}
		}
		
		/// <summary>
		///Results file containing fields exported from Fluent
		///</summary>
		public global::Melviren.Core.DataModel.DataReference ResultsFile
		{
			get
			{
				// Same cast rule as MeshFile: a value of another type throws, and a missing value
				// gives null.
				return ((global::Melviren.Core.DataModel.DataReference)(this._project.GetProperty(this._entity, "ResultsFile")));
			}
		}
		
		/// <summary>
		///Gets property MeshFile from the referenced entity of type FluentResultTransfer
		///</summary>
		public static global::Melviren.Core.DataModel.DataReference GetMeshFile(global::Melviren.Core.DataModel.DataReference entity, global::Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			// A new reader is built on each call, so the type check runs every time.
			FluentResultTransferEntityReader entityReader = new FluentResultTransferEntityReader(entity, project);
			return entityReader.MeshFile;
		}
		
		/// <summary>
		///Sets property MeshFile on the referenced entity of type FluentResultTransfer
		///</summary>
		public static void SetMeshFile(global::Melviren.Core.DataModel.DataReference entity, global::Melviren.Core.DataModel.DataReference MeshFile, global::Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			// Writing needs a full Project, not the read-only model that the getters accept.
			FluentResultTransferEntityWriter entityWriter = new FluentResultTransferEntityWriter(entity, project);
			entityWriter.MeshFile = MeshFile;
		}
		
		/// <summary>
		///Gets property ResultsFile from the referenced entity of type FluentResultTransfer
		///</summary>
		public static global::Melviren.Core.DataModel.DataReference GetResultsFile(global::Melviren.Core.DataModel.DataReference entity, global::Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			FluentResultTransferEntityReader entityReader = new FluentResultTransferEntityReader(entity, project);
			return entityReader.ResultsFile;
		}
		
		/// <summary>
		///Sets property ResultsFile on the referenced entity of type FluentResultTransfer
		///</summary>
		public static void SetResultsFile(global::Melviren.Core.DataModel.DataReference entity, global::Melviren.Core.DataModel.DataReference ResultsFile, global::Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			// Sets only ResultsFile. MeshFile is left unchanged.
			FluentResultTransferEntityWriter entityWriter = new FluentResultTransferEntityWriter(entity, project);
			entityWriter.ResultsFile = ResultsFile;
		}
	}
}

#pragma warning restore 1591
