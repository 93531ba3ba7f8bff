using Melviren.Core;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.EntityDefinition;
using Melviren.Utility.Mapping;

namespace Melviren.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public static class FluentCaseEntityProperties
    {
      // Melviren.Fluent.FluentCase.MeshFile
      /// <summary>
      /// Model to be used to construct mesh.
      /// </summary>
      public const string MeshFile = "MeshFile";
    }
    
}
