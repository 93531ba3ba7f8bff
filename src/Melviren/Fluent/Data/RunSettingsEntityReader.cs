/*
 * Holds a reference to an entity whose type string is RunSettings, after checking it, together
 * with the model it was read from. It exposes no properties, so its only effect is the type check
 * done at construction.
 */
#pragma warning disable 1591

namespace Melviren.Fluent.Data
{
	
	
	/// <summary>
	///User-specifiable settings for a run step (with any engine)
	///</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class RunSettingsEntityReader
	{
		
		/// <summary>
		/// Construction fails unless the reference's Type equals this string exactly.
		/// </summary>
		public const string TypeString = "RunSettings";
		
		protected readonly global::Melviren.Core.DataModel.DataReference _entity;
		
		private readonly global::Melviren.Core.DataModel.ProjectSystem.IReadDataModel _project;
		
		public RunSettingsEntityReader(global::Melviren.Core.DataModel.DataReference entityReference, global::Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			// Throws ArgumentException with the reference's DataIdentifier when the type differs,
			// and leaves no instance behind.
			if ((entityReference.Type != TypeString))
			{
				throw new global::System.ArgumentException("entityReference", ("Expected entity of type RunSettings, got " + entityReference.DataIdentifier));
			}
			_entity = entityReference;
			_project = project;
		}
	}
}

#pragma warning restore 1591
