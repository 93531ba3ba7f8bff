namespace Melmedex.Fluent.Data
{
    [global::System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static class ChartVariableEntityProperties 
    {
		public const string QuantityName = "QuantityName";

		public const string ContainingChart = "ContainingChart";

		public const string ChartVariable = "ChartVariable";

		public const string LineWidth = "LineWidth";

		public const string Color = "Color";

		public const string SymbolSize = "SymbolSize";
	}
}
