namespace Melmedex.Fluent.Data
{
    [global::System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static class FluentSetupProviderEntityProperties 
    {
		public const string CaseFile = "CaseFile";

		public const string ModelInfoFile = "ModelInfoFile";
	}
}
