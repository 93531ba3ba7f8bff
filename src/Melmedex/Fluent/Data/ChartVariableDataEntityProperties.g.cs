namespace Melmedex.Fluent.Data
{
    [global::System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static class ChartVariableDataEntityProperties 
    {
		public const string VariableType = "VariableType";

		public const string VariableIndex = "VariableIndex";

		public const string VariableDimension = "VariableDimension";
	}
}
