/*
 * Adds a MeshFile setter to the case file reader, and the getter still reads through the base. The
 * setter writes a single-entry dictionary through Project.SetProperties to the entity the base
 * constructor validated.
 */
#pragma warning disable 1591

namespace Melviren.Fluent.Data
{
	
	
	/// <summary>
	///Case file
	///</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class FluentCaseEntityWriter : FluentCaseEntityReader
	{
		
		/// <summary>
		/// Project typed so that SetProperties is available; the base keeps its own private
		/// read-only view of the same object.
		/// </summary>
		private readonly global::Melviren.Core.DataModel.ProjectSystem.Project _project;
		
		public FluentCaseEntityWriter(global::Melviren.Core.DataModel.DataReference entityReference, global::Melviren.Core.DataModel.ProjectSystem.Project project) : 
				base(entityReference, project)
		{
			_project = project;
		}
		
		/// <summary>
		///External mesh file, converted to a data model entity
		///</summary>
		public new global::Melviren.Core.DataModel.DataReference MeshFile
		{
			get
			{
				return base.MeshFile;
			}
			set
			{
				// The dictionary key must match the name the base getter reads.
				global::System.Collections.Generic.Dictionary<string, object> properties = new global::System.Collections.Generic.Dictionary<string, object>();
				properties.Add("MeshFile", value);
				this._project.SetProperties(this._entity, properties);
			}
		}
	}
}

#pragma warning restore 1591
