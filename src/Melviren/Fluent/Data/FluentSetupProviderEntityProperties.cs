using Melviren.Core;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.EntityDefinition;
using Melviren.Utility.Mapping;

namespace Melviren.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public static class FluentSetupProviderEntityProperties
    {
      // Melviren.Fluent.FluentSetupProvider.CaseFile
      /// <summary>
      /// Case file
      /// </summary>
      public const string CaseFile = "CaseFile";
      
      // Melviren.Fluent.FluentSetupProvider.ModelInfoFile
      /// <summary>
      /// Model information file
      /// </summary>
      public const string ModelInfoFile = "ModelInfoFile";
    }
    
}
