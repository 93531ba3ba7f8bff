namespace Melmedex.Fluent.Data
{
    [global::System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static class FluentResultsProviderEntityProperties 
    {
		public const string CaseFile = "CaseFile";

		public const string DataFile = "DataFile";

		public const string InterpolationDataFileReference = "InterpolationDataFileReference";
	}
}
