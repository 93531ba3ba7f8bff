using Melviren.Core;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.EntityDefinition;
using Melviren.Utility.Mapping;

namespace Melviren.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public static class FluentResultsProviderEntityProperties
    {
      // Melviren.Fluent.FluentResultsProvider.CaseFile
      /// <summary>
      /// Case file
      /// </summary>
      public const string CaseFile = "CaseFile";
      
      // Melviren.Fluent.FluentResultsProvider.DataFile
      /// <summary>
      /// Data file
      /// </summary>
      public const string DataFile = "DataFile";
    }
    
}
