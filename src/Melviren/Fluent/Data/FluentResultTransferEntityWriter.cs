/*
 * Makes MeshFile and ResultsFile of the result transfer entity writable, with each getter
 * deferring to the base reader. Each setter wraps its value in a one-entry dictionary keyed by the
 * property name and sends it to Project.SetProperties. The entity reference comes from the base,
 * which checked its type.
 */
#pragma warning disable 1591

namespace Melviren.Fluent.Data
{
	
	
	/// <summary>
	///Exported results
	///</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class FluentResultTransferEntityWriter : FluentResultTransferEntityReader
	{
		
		/// <summary>
		/// Held separately because the base's model field is private and typed only for reads.
		/// </summary>
		private readonly global::Melviren.Core.DataModel.ProjectSystem.Project _project;
		
		/// <summary>
		/// Passing the project to the base runs the type check first, so a wrong entity throws
		/// before this field is set.
		/// </summary>
		public FluentResultTransferEntityWriter(global::Melviren.Core.DataModel.DataReference entityReference, global::Melviren.Core.DataModel.ProjectSystem.Project project) : 
				base(entityReference, project)
		{
			_project = project;
		}
		
		/// <summary>
		///Mesh file
		///</summary>
		public new global::Melviren.Core.DataModel.DataReference MeshFile
		{
			get
			{
				return base.MeshFile;
			}
			set
			{
				// Each setter makes its own SetProperties call, so changing both properties takes
				// two calls.
				global::System.Collections.Generic.Dictionary<string, object> properties = new global::System.Collections.Generic.Dictionary<string, object>();
				properties.Add("MeshFile", value);
				this._project.SetProperties(this._entity, properties);
			}
		}
		
		/// <summary>
		///Results file containing fields exported from Fluent
		///</summary>
		public new global::Melviren.Core.DataModel.DataReference ResultsFile
		{
			get
			{
				return base.ResultsFile;
			}
			set
			{
				// The key matches the name the base getter reads back.
				global::System.Collections.Generic.Dictionary<string, object> properties = new global::System.Collections.Generic.Dictionary<string, object>();
				properties.Add("ResultsFile", value);
				this._project.SetProperties(this._entity, properties);
			}
		}
	}
}

#pragma warning restore 1591
