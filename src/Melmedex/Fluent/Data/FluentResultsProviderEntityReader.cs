/*
 * Reads the CaseFile and DataFile references of a data model entity whose type string is
 * FluentSolution, through an IReadDataModel. The constructor checks the type once and keeps both
 * the reference and the model. Each property then asks the model for its named value and casts the
 * result to DataReference. The static Get helpers build a new reader for each call. The static Set
 * helpers build the derived writer, which needs a full Project instead of the read interface.
 */
#pragma warning disable 1591

namespace Melmedex.Fluent.Data
{
	
	
	/// <summary>
	///Results provider
	///</summary>
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melviren.Core.CodeGeneration", "0")]
	public class FluentResultsProviderEntityReader
	{
		
		/// <summary>
		/// The constructor compares the reference's Type with this string, and a reference of any
		/// other type is refused.
		/// </summary>
		public const string TypeString = "FluentSolution";
		
		/// <summary>
		/// Protected so the derived writer can send its property writes to the same entity.
		/// </summary>
		protected readonly global::Melmedex.Core.DataModel.DataReference _entity;
		
		private readonly global::Melmedex.Core.DataModel.ProjectSystem.IReadDataModel _project;
		
		public FluentResultsProviderEntityReader(global::Melmedex.Core.DataModel.DataReference entityReference, global::Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			// A mismatched reference gets an ArgumentException that quotes its DataIdentifier, and
			// this happens before any field is set.
			if ((entityReference.Type != TypeString))
			{
				throw new global::System.ArgumentException("entityReference", ("Expected entity of type FluentSolution, got " + entityReference.DataIdentifier));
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
				// The value is cast, not converted, so a stored object of another type raises
				// InvalidCastException here.
				return ((global::Melmedex.Core.DataModel.DataReference)(this._project.GetProperty(this._entity, "CaseFile")));
			}
		}
		
		/// <summary>
		///Data file
		///</summary>
		public global::Melmedex.Core.DataModel.DataReference DataFile
		{
			get
			{
				return ((global::Melmedex.Core.DataModel.DataReference)(this._project.GetProperty(this._entity, "DataFile")));
			}
		}
		
		/// <summary>
		///Gets property CaseFile from the referenced entity of type FluentResultsProvider
		///</summary>
		public static global::Melmedex.Core.DataModel.DataReference GetCaseFile(global::Melmedex.Core.DataModel.DataReference entity, global::Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			// Each call builds a new reader, so the type check runs again and a wrong entity
			// throws from here too.
			FluentResultsProviderEntityReader entityReader = new FluentResultsProviderEntityReader(entity, project);
			return entityReader.CaseFile;
		}
		
		/// <summary>
		///Sets property CaseFile on the referenced entity of type FluentResultsProvider
		///</summary>
		public static void SetCaseFile(global::Melmedex.Core.DataModel.DataReference entity, global::Melmedex.Core.DataModel.DataReference CaseFile, global::Melmedex.Core.DataModel.ProjectSystem.Project project)
		{
			// Setting a value needs a Project rather than an IReadDataModel, so this goes through
			// the writer class.
			FluentResultsProviderEntityWriter entityWriter = new FluentResultsProviderEntityWriter(entity, project);
			entityWriter.CaseFile = CaseFile;
		}
		
		/// <summary>
		///Gets property DataFile from the referenced entity of type FluentResultsProvider
		///</summary>
		public static global::Melmedex.Core.DataModel.DataReference GetDataFile(global::Melmedex.Core.DataModel.DataReference entity, global::Melmedex.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			FluentResultsProviderEntityReader entityReader = new FluentResultsProviderEntityReader(entity, project);
			return entityReader.DataFile;
		}
		
		/// <summary>
		///Sets property DataFile on the referenced entity of type FluentResultsProvider
		///</summary>
		public static void SetDataFile(global::Melmedex.Core.DataModel.DataReference entity, global::Melmedex.Core.DataModel.DataReference DataFile, global::Melmedex.Core.DataModel.ProjectSystem.Project project)
		{
			FluentResultsProviderEntityWriter entityWriter = new FluentResultsProviderEntityWriter(entity, project);
			entityWriter.DataFile = DataFile;
		}
	}
}

#pragma warning restore 1591
