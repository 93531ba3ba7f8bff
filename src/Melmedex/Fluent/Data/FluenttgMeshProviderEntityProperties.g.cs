namespace Melmedex.Fluent.Data
{
    [global::System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static class FluenttgMeshProviderEntityProperties 
    {
		public const string TransferFile = "TransferFile";
	}
}
