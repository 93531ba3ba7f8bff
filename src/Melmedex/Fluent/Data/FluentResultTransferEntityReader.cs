using System;
using System.CodeDom.Compiler;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Data
{
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public class FluentResultTransferEntityReader
    {
        public const string TypeString = "FluentResultTransfer";

        protected readonly DataReference _entity;
        private readonly IReadDataModel _project;

        public FluentResultTransferEntityReader(DataReference entityReference, IReadDataModel project)
        {
            if (entityReference.Type != TypeString)
                throw new ArgumentException("Expected entity of type FluentResultTransfer, got " + entityReference.DataIdentifier, "entityReference");

            _entity = entityReference;
            _project = project;
        }

        public DataReference MeshFile
        {
            get => (DataReference)_project.GetProperty(_entity, "MeshFile");
        }

        public DataReference ResultsFile
        {
            get => (DataReference)_project.GetProperty(_entity, "ResultsFile");
        }

        public static DataReference GetMeshFile(DataReference entity, IReadDataModel project)
        {
            return new FluentResultTransferEntityReader(entity, project).MeshFile;
        }

        public static void SetMeshFile(DataReference entity, DataReference MeshFile, Project project)
        {
            new FluentResultTransferEntityWriter(entity, project).MeshFile = MeshFile;
        }

        public static DataReference GetResultsFile(DataReference entity, IReadDataModel project)
        {
            return new FluentResultTransferEntityReader(entity, project).ResultsFile;
        }

        public static void SetResultsFile(DataReference entity, DataReference ResultsFile, Project project)
        {
            new FluentResultTransferEntityWriter(entity, project).ResultsFile = ResultsFile;
        }
    }
}
