/*
 * Makes CaseFile and DataFile writable for the entity checked by the base reader. Because the
 * properties hide the base ones with new, a writer that is held through a reader-typed reference
 * exposes only the getters. Each setter sends a one-entry dictionary to Project.SetProperties.
 */
#pragma warning disable 1591

namespace Melmedex.Fluent.Data
{
	
	
	/// <summary>
	///Results provider
	///</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class FluentResultsProviderEntityWriter : FluentResultsProviderEntityReader
	{
		
		/// <summary>
		/// Kept apart from the base's private model field because only a Project offers
		/// SetProperties.
		/// </summary>
		private readonly global::Melmedex.Core.DataModel.ProjectSystem.Project _project;
		
		/// <summary>
		/// The same project object passes to the base as its read model, and the base validates the
		/// entity type before this body runs.
		/// </summary>
		public FluentResultsProviderEntityWriter(global::Melmedex.Core.DataModel.DataReference entityReference, global::Melmedex.Core.DataModel.ProjectSystem.Project project) : 
				base(entityReference, project)
		{
			_project = project;
		}
		
		/// <summary>
		///Case file
		///</summary>
		public new global::Melmedex.Core.DataModel.DataReference CaseFile
		{
			get
			{
				return base.CaseFile;
			}
			set
			{
				// The key must match the name the base getter reads, or a value written here would
				// not be read back.
				global::System.Collections.Generic.Dictionary<string, object> properties = new global::System.Collections.Generic.Dictionary<string, object>();
				properties.Add("CaseFile", value);
				this._project.SetProperties(this._entity, properties);
			}
		}
		
		/// <summary>
		///Data file
		///</summary>
		public new global::Melmedex.Core.DataModel.DataReference DataFile
		{
			get
			{
				return base.DataFile;
			}
			set
			{
				global::System.Collections.Generic.Dictionary<string, object> properties = new global::System.Collections.Generic.Dictionary<string, object>();
				properties.Add("DataFile", value);
				this._project.SetProperties(this._entity, properties);
			}
		}
	}
}

#pragma warning restore 1591
