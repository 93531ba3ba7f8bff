#pragma warning disable 1591

namespace Melviren.Fluent.Data
{
	
	
	/// <summary>
	///Case file
	///</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class FluentCaseEntityReader
	{
		
		/// <summary>
		/// Entity type name that every constructor of this class and its writer requires. The
		/// comparison is an exact, case-sensitive string match.
		/// </summary>
		public const string TypeString = "FluentCase";
		
		protected readonly global::Melviren.Core.DataModel.DataReference _entity;
		
		private readonly global::Melviren.Core.DataModel.ProjectSystem.IReadDataModel _project;
		
		public FluentCaseEntityReader(global::Melviren.Core.DataModel.DataReference entityReference, global::Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			// Rejects a reference of any other entity type before anything is stored, so every
			// property read or write below works on a FluentCase entity. The message reports the
			// identifier of the rejected entity.
			if ((entityReference.Type != TypeString))
			{
				throw new global::System.ArgumentException("entityReference", ("Expected entity of type FluentCase, got " + entityReference.DataIdentifier));
			}
			// Both fields are set only after the check passes, and are never reassigned.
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
				// InvalidCastException, and a missing value comes back as null.
				return ((global::Melviren.Core.DataModel.DataReference)(this._project.GetProperty(this._entity, "MeshFile")));
			}
		}
		
		/// <summary>
		///Gets property MeshFile from the referenced entity of type FluentCase
		///</summary>
		public static global::Melviren.Core.DataModel.DataReference GetMeshFile(global::Melviren.Core.DataModel.DataReference entity, global::Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			// A new reader is built on each call, so the type check runs every time.
			FluentCaseEntityReader entityReader = new FluentCaseEntityReader(entity, project);
			return entityReader.MeshFile;
		}
		
		/// <summary>
		///Sets property MeshFile on the referenced entity of type FluentCase
		///</summary>
		public static void SetMeshFile(global::Melviren.Core.DataModel.DataReference entity, global::Melviren.Core.DataModel.DataReference MeshFile, global::Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			// Writing needs a full Project, not the read-only model that the getters accept.
			FluentCaseEntityWriter entityWriter = new FluentCaseEntityWriter(entity, project);
			entityWriter.MeshFile = MeshFile;
		}
	}
}

#pragma warning restore 1591
