#pragma warning disable 1591

namespace Melmedex.Fluent.Data
{
	
	
	/// <summary>
	///A reference to a file that corresponds to a file that was imported into Fluent
	///</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class ImportedFileEntityWriter : ImportedFileEntityReader
	{
		
		/// <summary>
		/// Kept beside the base field because the base field is private and read-only typed, and
		/// only Project offers SetProperties.
		/// </summary>
		private readonly global::Melmedex.Core.DataModel.ProjectSystem.Project _project;
		
		public ImportedFileEntityWriter(global::Melmedex.Core.DataModel.DataReference entityReference, global::Melmedex.Core.DataModel.ProjectSystem.Project project) : 
				base(entityReference, project)
		{
			// The same project is given to the base class, so reads and writes share one model.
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
				// Each assignment sends a single-entry map, so each property write is its own
				// SetProperties call.
				global::System.Collections.Generic.Dictionary<string, object> properties = new global::System.Collections.Generic.Dictionary<string, object>();
				properties.Add("MeshFile", value);
				this._project.SetProperties(this._entity, properties);
			}
		}
		
		/// <summary>
		///Dimension of the model, 2 or 3
		///</summary>
		public new int Dimension
		{
			get
			{
				return base.Dimension;
			}
			set
			{
				// The value is boxed as int, the exact type that the getter's unboxing requires.
				// No range check is made.
				global::System.Collections.Generic.Dictionary<string, object> properties = new global::System.Collections.Generic.Dictionary<string, object>();
				properties.Add("Dimension", value);
				this._project.SetProperties(this._entity, properties);
			}
		}
		
		/// <summary>
		///Means this owns the imported file
		///</summary>
		public new bool IsOwner
		{
			get
			{
				return base.IsOwner;
			}
			set
			{
				// Boxed as bool, matching the getter's unboxing.
				global::System.Collections.Generic.Dictionary<string, object> properties = new global::System.Collections.Generic.Dictionary<string, object>();
				properties.Add("IsOwner", value);
				this._project.SetProperties(this._entity, properties);
			}
		}
		
		/// <summary>
		///Means this corresponds to the case file
		///</summary>
		public new bool IsCaseFile
		{
			get
			{
				return base.IsCaseFile;
			}
			set
			{
				// Boxed as bool, matching the getter's unboxing.
				global::System.Collections.Generic.Dictionary<string, object> properties = new global::System.Collections.Generic.Dictionary<string, object>();
				properties.Add("IsCaseFile", value);
				this._project.SetProperties(this._entity, properties);
			}
		}
		
		public new string FileType
		{
			get
			{
				return base.FileType;
			}
			set
			{
				// Stored as a string, or null, which the getter's cast accepts.
				global::System.Collections.Generic.Dictionary<string, object> properties = new global::System.Collections.Generic.Dictionary<string, object>();
				properties.Add("FileType", value);
				this._project.SetProperties(this._entity, properties);
			}
		}
	}
}

#pragma warning restore 1591
