#pragma warning disable 1591

namespace Melmedex.Fluent.Data
{
	
	
	/// <summary>
	///A reference to a file that corresponds to a file that was imported into Fluent
	///</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class ImportedFileEntityReader
	{
		
		/// <summary>
		/// Entity type name that every constructor of this class and its writer requires. The
		/// comparison is an exact, case-sensitive string match.
		/// </summary>
		public const string TypeString = "FluentImportable";
		
		protected readonly global::Melmedex.Core.DataModel.DataReference _entity;
		
		private readonly global::Melmedex.Core.DataModel.ProjectSystem.IReadDataModel _project;
		
		public ImportedFileEntityReader(global::Melmedex.Core.DataModel.DataReference entityReference, global::Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			// Rejects a reference of any other entity type before the fields are set.
			if ((entityReference.Type != TypeString))
			{
				throw new global::System.ArgumentException("entityReference", ("Expected entity of type FluentImportable, got " + entityReference.DataIdentifier));
			}
			_entity = entityReference;
			_project = project;
		}
		
		/// <summary>
		///External mesh file, converted to a data model entity
		///</summary>
		public global::Melmedex.Core.DataModel.DataReference MeshFile
		{
			get
			{
				// The cast throws InvalidCastException if the stored value is not a DataReference.
				// A missing value gives null.
				return ((global::Melmedex.Core.DataModel.DataReference)(this._project.GetProperty(this._entity, "MeshFile")));
			}
		}
		
		/// <summary>
		///Dimension of the model, 2 or 3
		///</summary>
		public int Dimension
		{
			get
			{
				// Unboxing to int needs a stored boxed int. Null throws NullReferenceException,
				// and a boxed long or short throws InvalidCastException. Nothing here limits the
				// value to 2 or 3.
				return ((int)(this._project.GetProperty(this._entity, "Dimension")));
			}
		}
		
		/// <summary>
		///Means this owns the imported file
		///</summary>
		public bool IsOwner
		{
			get
			{
				// Unboxing to bool throws if the value is missing (null) or is not a boxed bool.
				// No default of false is applied.
				return ((bool)(this._project.GetProperty(this._entity, "IsOwner")));
			}
		}
		
		/// <summary>
		///Means this corresponds to the case file
		///</summary>
		public bool IsCaseFile
		{
			get
			{
				// Same unboxing rule as IsOwner: a missing or non-bool value throws rather than
				// giving false.
				return ((bool)(this._project.GetProperty(this._entity, "IsCaseFile")));
			}
		}
		
		/// <summary>
		/// A string cast lets null through. Any non-string value throws InvalidCastException.
		/// </summary>
		public string FileType
		{
			get
			{
				return ((string)(this._project.GetProperty(this._entity, "FileType")));
			}
		}
		
		/// <summary>
		///Gets property MeshFile from the referenced entity of type ImportedFile
		///</summary>
		public static global::Melmedex.Core.DataModel.DataReference GetMeshFile(global::Melmedex.Core.DataModel.DataReference entity, global::Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			// A new reader is built on each call, so the type check runs every time.
			ImportedFileEntityReader entityReader = new ImportedFileEntityReader(entity, project);
			return entityReader.MeshFile;
		}
		
		/// <summary>
		///Sets property MeshFile on the referenced entity of type ImportedFile
		///</summary>
		public static void SetMeshFile(global::Melmedex.Core.DataModel.DataReference entity, global::Melmedex.Core.DataModel.DataReference MeshFile, global::Melmedex.Core.DataModel.ProjectSystem.Project project)
		{
			// Writing needs a full Project, not the read-only model that the getters accept.
			ImportedFileEntityWriter entityWriter = new ImportedFileEntityWriter(entity, project);
			entityWriter.MeshFile = MeshFile;
		}
		
		/// <summary>
		///Gets property Dimension from the referenced entity of type ImportedFile
		///</summary>
		public static int GetDimension(global::Melmedex.Core.DataModel.DataReference entity, global::Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			// Throws if Dimension was never stored, because the reader unboxes to int.
			ImportedFileEntityReader entityReader = new ImportedFileEntityReader(entity, project);
			return entityReader.Dimension;
		}
		
		/// <summary>
		///Sets property Dimension on the referenced entity of type ImportedFile
		///</summary>
		public static void SetDimension(global::Melmedex.Core.DataModel.DataReference entity, int Dimension, global::Melmedex.Core.DataModel.ProjectSystem.Project project)
		{
			// Any int is accepted. The 2 or 3 range in the description is not enforced here.
			ImportedFileEntityWriter entityWriter = new ImportedFileEntityWriter(entity, project);
			entityWriter.Dimension = Dimension;
		}
		
		/// <summary>
		///Gets property IsOwner from the referenced entity of type ImportedFile
		///</summary>
		public static bool GetIsOwner(global::Melmedex.Core.DataModel.DataReference entity, global::Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			// Throws if IsOwner was never stored, because the reader unboxes to bool.
			ImportedFileEntityReader entityReader = new ImportedFileEntityReader(entity, project);
			return entityReader.IsOwner;
		}
		
		/// <summary>
		///Sets property IsOwner on the referenced entity of type ImportedFile
		///</summary>
		public static void SetIsOwner(global::Melmedex.Core.DataModel.DataReference entity, bool IsOwner, global::Melmedex.Core.DataModel.ProjectSystem.Project project)
		{
			// Stored as a boxed bool, which the reader's unboxing expects.
			ImportedFileEntityWriter entityWriter = new ImportedFileEntityWriter(entity, project);
			entityWriter.IsOwner = IsOwner;
		}
		
		/// <summary>
		///Gets property IsCaseFile from the referenced entity of type ImportedFile
		///</summary>
		public static bool GetIsCaseFile(global::Melmedex.Core.DataModel.DataReference entity, global::Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			// Throws if IsCaseFile was never stored, because the reader unboxes to bool.
			ImportedFileEntityReader entityReader = new ImportedFileEntityReader(entity, project);
			return entityReader.IsCaseFile;
		}
		
		/// <summary>
		///Sets property IsCaseFile on the referenced entity of type ImportedFile
		///</summary>
		public static void SetIsCaseFile(global::Melmedex.Core.DataModel.DataReference entity, bool IsCaseFile, global::Melmedex.Core.DataModel.ProjectSystem.Project project)
		{
			// Stored as a boxed bool, which the reader's unboxing expects.
			ImportedFileEntityWriter entityWriter = new ImportedFileEntityWriter(entity, project);
			entityWriter.IsCaseFile = IsCaseFile;
		}
		
		/// <summary>
		///Gets property FileType from the referenced entity of type ImportedFile
		///</summary>
		public static string GetFileType(global::Melmedex.Core.DataModel.DataReference entity, global::Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			// Returns null when no value is stored, since a string cast accepts null.
			ImportedFileEntityReader entityReader = new ImportedFileEntityReader(entity, project);
			return entityReader.FileType;
		}
		
		/// <summary>
		///Sets property FileType on the referenced entity of type ImportedFile
		///</summary>
		public static void SetFileType(global::Melmedex.Core.DataModel.DataReference entity, string FileType, global::Melmedex.Core.DataModel.ProjectSystem.Project project)
		{
			// Null is accepted and stored as given.
			ImportedFileEntityWriter entityWriter = new ImportedFileEntityWriter(entity, project);
			entityWriter.FileType = FileType;
		}
	}
}

#pragma warning restore 1591
