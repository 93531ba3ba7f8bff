using System;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Units;
using Melviren.Core.Numeric;

namespace Melviren.Fluent.Data
{
	[System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
	public class FluentCaseEntityReader 
	{
		public const string TypeString = "FluentCase";
		protected readonly Melviren.Core.DataModel.DataReference _entity;
		private readonly Melviren.Core.DataModel.ProjectSystem.IReadDataModel _project;

		public FluentCaseEntityReader(Melviren.Core.DataModel.DataReference entityReference, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
        	{
            		if (entityReference.Type != TypeString)
            		{
                		throw new ArgumentException("Expected entity of type " + "FluentCase" + ", got " + entityReference.DataIdentifier, "entityReference");
            		}
            		_entity = entityReference;
			_project = project;
		}
			public Melviren.Core.DataModel.DataReference MeshFile
			{
				get
				{
					return (Melviren.Core.DataModel.DataReference) _project.GetProperty(_entity,"MeshFile");
				}
			}
			
		public static Melviren.Core.DataModel.DataReference GetMeshFile(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.ProjectSystem.IReadDataModel project)
		{
			var reader = new FluentCaseEntityReader(entity, project);
			return reader.MeshFile;
		}

		public static void SetMeshFile(Melviren.Core.DataModel.DataReference entity, Melviren.Core.DataModel.DataReference MeshFile, Melviren.Core.DataModel.ProjectSystem.Project project)
		{
			var entityWriter = new FluentCaseEntityWriter(entity, project);
			entityWriter.MeshFile = MeshFile;
		}
	
	}
}
