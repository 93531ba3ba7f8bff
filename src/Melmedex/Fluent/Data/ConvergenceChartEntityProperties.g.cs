namespace Melmedex.Fluent.Data
{
    [global::System.CodeDom.Compiler.GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static class ConvergenceChartEntityProperties 
    {
		public const string XAxis = "XAxis";

		public const string Variables = "Variables";

		public const string IsDefault = "IsDefault";

		public const string IsUserTouched = "IsUserTouched";

		public const string AxisX = "AxisX";

		public const string AxisY = "AxisY";

		public const string ChartType = "ChartType";
	}
}
