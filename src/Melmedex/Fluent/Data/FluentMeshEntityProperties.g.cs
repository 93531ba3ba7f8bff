namespace Melmedex.Fluent.Data
{
    [global::System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static class FluentMeshEntityProperties 
    {
		public const string MeshFile = "MeshFile";

		public const string FileType = "FileType";
	}
}
