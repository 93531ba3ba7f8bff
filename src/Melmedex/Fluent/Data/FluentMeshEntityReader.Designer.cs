using System;

namespace Melmedex.Fluent.Data
{
    using System.CodeDom.Compiler;
    using Melmedex.Core.DataModel;
    using Melmedex.Core.DataModel.ProjectSystem;

    [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
    public class FluentMeshEntityReader
    {
        public const string TypeString = "FluentMesh";
        protected readonly DataReference _entity;
        private readonly IReadDataModel _project;

        public FluentMeshEntityReader(DataReference entityReference, IReadDataModel project)
        {
            if ( entityReference.Type != TypeString )
            {
                throw new ArgumentException("Expected entity of type FluentMesh, got " + entityReference.DataIdentifier, "entityReference");
            }
            _entity = entityReference;
            _project = project;
        }
        public DataReference MeshFile
        {
            get
            {
                return ((DataReference)_project.GetProperty(_entity, "MeshFile"));
            }
        }
        public object FileType
        {
            get
            {
                return _project.GetProperty(_entity, "FileType");
            }
        }
        public static DataReference GetMeshFile(DataReference entity, IReadDataModel project)
        {
            return new FluentMeshEntityReader(entity, project).MeshFile;
        }
        public static void SetMeshFile(DataReference entity, DataReference MeshFile, Project project)
        {
            new FluentMeshEntityWriter(entity, project).MeshFile = MeshFile;
        }
        public static object GetFileType(DataReference entity, IReadDataModel project)
        {
            return new FluentMeshEntityReader(entity, project).FileType;
        }
        public static void SetFileType(DataReference entity, object FileType, Project project)
        {
            new FluentMeshEntityWriter(entity, project).FileType = FileType;
        }
    }
}
