/*
 * Reads the CaseFile and ModelInfoFile references of an entity whose type string is
 * FluentSetupProvider. The constructor rejects any other type and stores the reference and the
 * read model. Each getter fetches its named property from the model and casts it to DataReference.
 * The static helpers let callers read or write one property without keeping an instance: reads use
 * a new reader, and writes use a new FluentSetupProviderEntityWriter, which needs a Project.
 */
#pragma warning disable 1591

namespace Melmedex.Fluent.Data
{
	
	
	/// <summary>
	///Setup provider
	///</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class FluentSetupProviderEntityReader
	{
		
		/// <summary>
		/// Each construction checks the entity's Type against this exact string.
		/// </summary>
		public const string TypeString = "FluentSetupProvider";
		
		/// <summary>
		/// Shared with the writer subclass so its setters write to the entity checked here.
		/// </summary>
		protected readonly global::Melmedex.Core.DataModel.DataReference _entity;
		
		private readonly global::Melmedex.Core.DataModel.ProjectSystem.IReadDataModel _project;
		
		public FluentSetupProviderEntityReader(global::Melmedex.Core.DataModel.DataReference entityReference, global::Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			// Refusing here means every getter below can assume the entity has the expected type.
			if ((entityReference.Type != TypeString))
			{
				throw new global::System.ArgumentException("entityReference", ("Expected entity of type FluentSetupProvider, got " + entityReference.DataIdentifier));
			}
			_entity = entityReference;
			_project = project;
		}
		
		/// <summary>
		///Case file
		///</summary>
		public global::Melmedex.Core.DataModel.DataReference CaseFile
		{
			get
			{
				// The model's value is an object and is cast directly, so a stored value of any
				// other type makes this getter throw.
				return ((global::Melmedex.Core.DataModel.DataReference)(this._project.GetProperty(this._entity, "CaseFile")));
			}
		}
		
		/// <summary>
		///Model information
		///</summary>
		public global::Melmedex.Core.DataModel.DataReference ModelInfoFile
		{
			get
			{
				return ((global::Melmedex.Core.DataModel.DataReference)(this._project.GetProperty(this._entity, "ModelInfoFile")));
			}
		}
		
		/// <summary>
		///Gets property CaseFile from the referenced entity of type FluentSetupProvider
		///</summary>
		public static global::Melmedex.Core.DataModel.DataReference GetCaseFile(global::Melmedex.Core.DataModel.DataReference entity, global::Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			// Each helper call repeats the type check, because a new reader is built every time.
			FluentSetupProviderEntityReader entityReader = new FluentSetupProviderEntityReader(entity, project);
			return entityReader.CaseFile;
		}
		
		/// <summary>
		///Sets property CaseFile on the referenced entity of type FluentSetupProvider
		///</summary>
		public static void SetCaseFile(global::Melmedex.Core.DataModel.DataReference entity, global::Melmedex.Core.DataModel.DataReference CaseFile, global::Melmedex.Core.DataModel.ProjectSystem.Project project)
		{
			// The writer's constructor runs the same type check as the reader before the value is
			// stored.
			FluentSetupProviderEntityWriter entityWriter = new FluentSetupProviderEntityWriter(entity, project);
			entityWriter.CaseFile = CaseFile;
		}
		
		/// <summary>
		///Gets property ModelInfoFile from the referenced entity of type FluentSetupProvider
		///</summary>
		public static global::Melmedex.Core.DataModel.DataReference GetModelInfoFile(global::Melmedex.Core.DataModel.DataReference entity, global::Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			FluentSetupProviderEntityReader entityReader = new FluentSetupProviderEntityReader(entity, project);
			return entityReader.ModelInfoFile;
		}
		
		/// <summary>
		///Sets property ModelInfoFile on the referenced entity of type FluentSetupProvider
		///</summary>
		public static void SetModelInfoFile(global::Melmedex.Core.DataModel.DataReference entity, global::Melmedex.Core.DataModel.DataReference ModelInfoFile, global::Melmedex.Core.DataModel.ProjectSystem.Project project)
		{
			// The helper needs a Project argument, not just IReadDataModel, because the write goes
			// through SetProperties.
			FluentSetupProviderEntityWriter entityWriter = new FluentSetupProviderEntityWriter(entity, project);
			entityWriter.ModelInfoFile = ModelInfoFile;
		}
	}
}

#pragma warning restore 1591
