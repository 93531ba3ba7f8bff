using Melviren.Core;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.EntityDefinition;
using Melviren.Utility.Mapping;

namespace Melviren.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public static class ImportedFileEntityProperties
    {
      // Melviren.Fluent.ImportedFile.MeshFile
      /// <summary>
      /// Name of mesh file
      /// </summary>
      public const string MeshFile = "MeshFile";
      
      // Melviren.Fluent.ImportedFile.Dimension
      /// <summary>
      /// Mesh dimension
      /// </summary>
      public const string Dimension = "Dimension";
      
      // Melviren.Fluent.ImportedFile.IsOwner
      /// <summary>
      /// Whether this cell owns the mesh.
      /// </summary>
      public const string IsOwner = "IsOwner";
      
      // Melviren.Fluent.ImportedFile.IsCaseFile
      /// <summary>
      /// Set whether the imported file is a CAS file or not.
      /// </summary>
      public const string IsCaseFile = "IsCaseFile";
      
      // Melviren.Fluent.ImportedFile.FileType
      /// <summary>
      /// FluentFileTypes
      /// </summary>
      public const string FileType = "FileType";
    }
    
}
