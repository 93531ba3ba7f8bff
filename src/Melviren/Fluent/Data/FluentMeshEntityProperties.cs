using System;
using Melviren.Core;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.EntityDefinition;
using Melviren.Utility.Mapping;

namespace Melviren.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public static class FluentMeshEntityProperties
    {
      // Melviren.Fluent.FluentMesh.MeshFile
      /// <summary>
      /// Mesh File
      /// </summary>
      public const string MeshFile = "MeshFile";
      
      // Melviren.Fluent.FluentMesh.FileType
      /// <summary>
      /// Type of mesh file
      /// </summary>
      public const string FileType = "FileType";
    }
    
}
