namespace Melmedex.Fluent.Data
{
    [global::System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static class MeshInfoDataEntityProperties 
    {
		public const string CellZoneCount = "CellZoneCount";

		public const string FaceZoneCount = "FaceZoneCount";

		public const string NodeCount = "NodeCount";

		public const string FaceCount = "FaceCount";

		public const string CellCount = "CellCount";

		public const string PartitionCount = "PartitionCount";

		public const string CellZones = "CellZones";

		public const string FaceZones = "FaceZones";

		public const string DomainMinX = "DomainMinX";

		public const string DomainMinY = "DomainMinY";

		public const string DomainMinZ = "DomainMinZ";

		public const string DomainMaxX = "DomainMaxX";

		public const string DomainMaxY = "DomainMaxY";

		public const string DomainMaxZ = "DomainMaxZ";

		public const string MaxCellSquish = "MaxCellSquish";

		public const string MaxAspectRatio = "MaxAspectRatio";

		public const string GridValid = "GridValid";

		public const string Unsteady = "Unsteady";
	}
}
