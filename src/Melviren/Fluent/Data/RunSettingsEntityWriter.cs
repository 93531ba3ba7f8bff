/*
 * Pairs the RunSettings reader with a Project, and has no settable properties.
 */
#pragma warning disable 1591

namespace Melviren.Fluent.Data
{
	
	
	/// <summary>
	///User-specifiable settings for a run step (with any engine)
	///</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class RunSettingsEntityWriter : RunSettingsEntityReader
	{
		
		/// <summary>
		/// Stored after the base constructor has checked the entity type.
		/// </summary>
		private readonly global::Melviren.Core.DataModel.ProjectSystem.Project _project;
		
		public RunSettingsEntityWriter(global::Melviren.Core.DataModel.DataReference entityReference, global::Melviren.Core.DataModel.ProjectSystem.Project project) : 
				base(entityReference, project)
		{
			_project = project;
		}
	}
}

#pragma warning restore 1591
