namespace Melmedex.Fluent.Data
{
    [global::System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static class FluentCaseEntityProperties 
    {
		public const string MeshFile = "MeshFile";

		public const string TransferFile = "TransferFile";
	}
}
