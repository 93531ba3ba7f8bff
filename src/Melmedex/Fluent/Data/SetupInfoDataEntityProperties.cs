namespace Melmedex.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static class SetupInfoDataEntityProperties
    {
        public const string MeshInfo = "MeshInfo";
        public const string ModelInfo = "ModelInfo";
        public const string ModelSummary = "ModelSummary";
    }
}
