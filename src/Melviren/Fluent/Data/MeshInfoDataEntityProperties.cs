using Melviren.Core;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.EntityDefinition;
using Melviren.Utility.Mapping;

namespace Melviren.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public static class MeshInfoDataEntityProperties
    {
      // Melviren.Fluent.MeshInfoData.CellZoneCount
      /// <summary>
      /// Number of cell zones in the mesh
      /// </summary>
      public const string CellZoneCount = "CellZoneCount";
      
      // Melviren.Fluent.MeshInfoData.FaceZoneCount
      /// <summary>
      /// Number of face zones in the mesh
      /// </summary>
      public const string FaceZoneCount = "FaceZoneCount";
      
      // Melviren.Fluent.MeshInfoData.NodeCount
      /// <summary>
      /// Number of Fluent nodes in the mesh
      /// </summary>
      public const string NodeCount = "NodeCount";
      
      // Melviren.Fluent.MeshInfoData.FaceCount
      /// <summary>
      /// Number of Fluent faces in the mesh
      /// </summary>
      public const string FaceCount = "FaceCount";
      
      // Melviren.Fluent.MeshInfoData.CellCount
      /// <summary>
      /// Number of Fluent cells in the mesh
      /// </summary>
      public const string CellCount = "CellCount";
      
      // Melviren.Fluent.MeshInfoData.PartitionCount
      /// <summary>
      /// Number of Fluent partitions in the mesh
      /// </summary>
      public const string PartitionCount = "PartitionCount";
      
      // Melviren.Fluent.MeshInfoData.CellZones
      /// <summary>
      /// Cell Zones
      /// </summary>
      public const string CellZones = "CellZones";
      
      // Melviren.Fluent.MeshInfoData.FaceZones
      /// <summary>
      /// Face Zones
      /// </summary>
      public const string FaceZones = "FaceZones";
      
      // Melviren.Fluent.MeshInfoData.DomainMinX
      /// <summary>
      /// Mesh domain size X
      /// </summary>
      public const string DomainMinX = "DomainMinX";
      
      // Melviren.Fluent.MeshInfoData.DomainMinY
      /// <summary>
      /// Mesh domain size Y
      /// </summary>
      public const string DomainMinY = "DomainMinY";
      
      // Melviren.Fluent.MeshInfoData.DomainMinZ
      /// <summary>
      /// Mesh domain size Z
      /// </summary>
      public const string DomainMinZ = "DomainMinZ";
      
      // Melviren.Fluent.MeshInfoData.DomainMaxX
      /// <summary>
      /// Mesh domain size X
      /// </summary>
      public const string DomainMaxX = "DomainMaxX";
      
      // Melviren.Fluent.MeshInfoData.DomainMaxY
      /// <summary>
      /// Mesh domain size Y
      /// </summary>
      public const string DomainMaxY = "DomainMaxY";
      
      // Melviren.Fluent.MeshInfoData.DomainMaxZ
      /// <summary>
      /// Mesh domain size Z
      /// </summary>
      public const string DomainMaxZ = "DomainMaxZ";
      
      // Melviren.Fluent.MeshInfoData.MaxCellSquish
      /// <summary>
      /// Maximum cell squish
      /// </summary>
      public const string MaxCellSquish = "MaxCellSquish";
      
      // Melviren.Fluent.MeshInfoData.MaxAspectRatio
      /// <summary>
      /// Maximum aspect ratio
      /// </summary>
      public const string MaxAspectRatio = "MaxAspectRatio";
      
      // Melviren.Fluent.MeshInfoData.GridValid
      /// <summary>
      /// Grid has no errors
      /// </summary>
      public const string GridValid = "GridValid";
      
      // Melviren.Fluent.MeshInfoData.Unsteady
      /// <summary>
      /// Time
      /// </summary>
      public const string Unsteady = "Unsteady";
    }
    
}
