namespace Melmedex.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static class SetupUserDataEntityProperties
    {
        public const string ModelInfoFile = "ModelInfoFile";
        public const string MeshOperations = "MeshOperations";
        public const string BoundaryProfileFile = "BoundaryProfileFile";
        public const string CaseFile = "CaseFile";
        public const string DataFile = "DataFile";
        public const string OtherInputFiles = "OtherInputFiles";
        public const string IterationsSpecified = "IterationsSpecified";
        public const string UsingSolutionStrategy = "UsingSolutionStrategy";
        public const string InitializationValid = "InitializationValid";
        public const string ModelInfoCompatible = "ModelInfoCompatible";
    }
}
