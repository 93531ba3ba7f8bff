namespace Melmedex.Fluent.Data
{
    [global::System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static class FaceZoneInfoDataEntityProperties 
    {
		public const string BoundaryType = "BoundaryType";
	}
}
