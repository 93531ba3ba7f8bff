/*
 * Adds setters for MeshFile and FileType on top of the reader this class derives from, while each
 * getter still reads through the base. A setter puts the one new value into a dictionary keyed by
 * the property name and hands it to Project.SetProperties for the entity the base constructor
 * checked and stored.
 */
#pragma warning disable 1591

namespace Melmedex.Fluent.Data
{
	
	
	/// <summary>
	///External mesh file imported into Fluent
	///</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class FluentMeshEntityWriter : FluentMeshEntityReader
	{
		
		/// <summary>
		/// Typed as Project so the setters can call SetProperties; the base keeps the same object
		/// privately for its reads.
		/// </summary>
		private readonly global::Melmedex.Core.DataModel.ProjectSystem.Project _project;
		
		/// <summary>
		/// The base constructor runs first, so a reference of the wrong type throws before this
		/// field is assigned.
		/// </summary>
		public FluentMeshEntityWriter(global::Melmedex.Core.DataModel.DataReference entityReference, global::Melmedex.Core.DataModel.ProjectSystem.Project project) : 
				base(entityReference, project)
		{
			_project = project;
		}
		
		/// <summary>
		///External mesh file, converted to a data model entity
		///</summary>
		public new global::Melmedex.Core.DataModel.DataReference MeshFile
		{
			get
			{
				return base.MeshFile;
			}
			set
			{
				// Only this key goes into the call, so the entity's other properties are not part
				// of the write.
				global::System.Collections.Generic.Dictionary<string, object> properties = new global::System.Collections.Generic.Dictionary<string, object>();
				properties.Add("MeshFile", value);
				this._project.SetProperties(this._entity, properties);
			}
		}
		
		/// <summary>
		///Type of mesh file
		///</summary>
		public new global::System.Object FileType
		{
			get
			{
				return base.FileType;
			}
			set
			{
				global::System.Collections.Generic.Dictionary<string, object> properties = new global::System.Collections.Generic.Dictionary<string, object>();
				properties.Add("FileType", value);
				this._project.SetProperties(this._entity, properties);
			}
		}
	}
}

#pragma warning restore 1591
