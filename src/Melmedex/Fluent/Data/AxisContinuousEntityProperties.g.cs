namespace Melmedex.Fluent.Data
{
    [global::System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static class AxisContinuousEntityProperties 
    {
		public const string QuantityName = "QuantityName";

		public const string Title = "Title";

		public const string Scale = "Scale";

		public const string AutomaticRange = "AutomaticRange";

		public const string RangeMinimum = "RangeMinimum";

		public const string RangeMaximum = "RangeMaximum";
	}
}
