using Melviren.Core;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.EntityDefinition;
using Melviren.Utility.Mapping;

namespace Melviren.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public static class FluentResultTransferEntityProperties
    {
      // Melviren.Fluent.FluentResultTransfer.MeshFile
      /// <summary>
      /// Mesh File of Receiving CFD system
      /// </summary>
      public const string MeshFile = "MeshFile";
      
      // Melviren.Fluent.FluentResultTransfer.ResultsFile
      /// <summary>
      /// Results file output by Sending CFD system
      /// </summary>
      public const string ResultsFile = "ResultsFile";
    }
    
}
