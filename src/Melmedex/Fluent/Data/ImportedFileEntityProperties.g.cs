namespace Melmedex.Fluent.Data
{
    [global::System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static class ImportedFileEntityProperties 
    {
		public const string MeshFile = "MeshFile";

		public const string Dimension = "Dimension";

		public const string IsOwner = "IsOwner";

		public const string IsCaseFile = "IsCaseFile";

		public const string FileType = "FileType";
	}
}
