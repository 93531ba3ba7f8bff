namespace Melmedex.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static class SolutionInfoDataEntityProperties
    {
        public const string Residuals = "Residuals";
        public const string CurrentIteration = "CurrentIteration";
        public const string CurrentFlowTime = "CurrentFlowTime";
        public const string CurrentTimeStep = "CurrentTimeStep";
        public const string UnsteadyFlow = "UnsteadyFlow";
        public const string NewSetupInfo = "NewSetupInfo";
        public const string MeshInfo = "MeshInfo";
        public const string ModelInfo = "ModelInfo";
        public const string ModelSummary = "ModelSummary";
    }
}
