#pragma warning disable 1591

namespace Melviren.Fluent.Data
{
	
	
	/// <summary>
	///External mesh file imported into Fluent
	///</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class FluentMeshEntityReader
	{
		
		/// <summary>
		/// Entity type name that every constructor of this class and its writer requires. The
		/// comparison is an exact, case-sensitive string match.
		/// </summary>
		public const string TypeString = "FluentMesh";
		
		protected readonly global::Melviren.Core.DataModel.DataReference _entity;
		
		private readonly global::Melviren.Core.DataModel.ProjectSystem.IReadDataModel _project;
		
		public FluentMeshEntityReader(global::Melviren.Core.DataModel.DataReference entityReference, global::Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			// Rejects a reference of any other entity type, so all reads and writes below target a
			// FluentMesh entity.
			if ((entityReference.Type != TypeString))
			{
				throw new global::System.ArgumentException("entityReference", ("Expected entity of type FluentMesh, got " + entityReference.DataIdentifier));
			}
			_entity = entityReference;
			_project = project;
		}
		
		/// <summary>
		///External mesh file, converted to a data model entity
		///</summary>
		public global::Melviren.Core.DataModel.DataReference MeshFile
		{
			get
			{
				// The stored value is cast to DataReference. A value of another type throws
				// InvalidCastException, and a missing value gives null.
				return ((global::Melviren.Core.DataModel.DataReference)(this._project.GetProperty(this._entity, "MeshFile")));
			}
		}
		
		/// <summary>
		///Type of mesh file
		///</summary>
		public object FileType
		{
			get
			{
				// Returned uncast as object, so any stored value, including null, passes through
				// without a type check.
				return this._project.GetProperty(this._entity, "FileType");
			}
		}
		
		/// <summary>
		///Gets property MeshFile from the referenced entity of type FluentMesh
		///</summary>
		public static global::Melviren.Core.DataModel.DataReference GetMeshFile(global::Melviren.Core.DataModel.DataReference entity, global::Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			// A new reader is built on each call, so the type check runs every time.
			FluentMeshEntityReader entityReader = new FluentMeshEntityReader(entity, project);
			return entityReader.MeshFile;
		}
		
		/// <summary>
		///Sets property MeshFile on the referenced entity of type FluentMesh
		///</summary>
		public static void SetMeshFile(global::Melviren.Core.DataModel.DataReference entity, global::Melviren.Core.DataModel.DataReference MeshFile, global::Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			// Writing needs a full Project, not the read-only model that the getters accept.
			FluentMeshEntityWriter entityWriter = new FluentMeshEntityWriter(entity, project);
			entityWriter.MeshFile = MeshFile;
		}
		
		/// <summary>
		///Gets property FileType from the referenced entity of type FluentMesh
		///</summary>
		public static object GetFileType(global::Melviren.Core.DataModel.DataReference entity, global::Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			FluentMeshEntityReader entityReader = new FluentMeshEntityReader(entity, project);
			return entityReader.FileType;
		}
		
		/// <summary>
		///Sets property FileType on the referenced entity of type FluentMesh
		///</summary>
		public static void SetFileType(global::Melviren.Core.DataModel.DataReference entity, global::System.Object FileType, global::Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			// The value is stored as given. Nothing checks its type here.
			FluentMeshEntityWriter entityWriter = new FluentMeshEntityWriter(entity, project);
			entityWriter.FileType = FileType;
		}
	}
}

#pragma warning restore 1591
