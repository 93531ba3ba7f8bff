using Melviren.Core;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.EntityDefinition;
using Melviren.Utility.Mapping;

namespace Melviren.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public static class FaceZoneInfoDataEntityProperties
    {
      // Melviren.Fluent.FaceZoneInfoData.BoundaryType
      /// <summary>
      /// Boundary type associated with this face zone.
      /// </summary>
      public const string BoundaryType = "BoundaryType";
    }
    
}
