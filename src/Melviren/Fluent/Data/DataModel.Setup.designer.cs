namespace Melviren.Fluent.Data
{
    using System.CodeDom.Compiler;

    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public static class SetupDataEntityProperties
    {
        public const string IsWarningsEnabled = "IsWarningsEnabled";
        public const string BaseName = "BaseName";
        public const string MeshReference = "MeshReference";
        public const string FileType = "FileType";
        public const string inBatchMode = "inBatchMode";
        public const string ModelInfoFile = "ModelInfoFile";
        public const string BoundaryProfileFile = "BoundaryProfileFile";
        public const string UsingSolutionStrategy = "UsingSolutionStrategy";
        public const string InitializationValid = "InitializationValid";
        public const string IterationsSpecified = "IterationsSpecified";
        public const string ModelInfoCompatible = "ModelInfoCompatible";
        public const string IsCommandFromApplication = "IsCommandFromApplication";
        public const string CheckGridOnLoad = "CheckGridOnLoad";
        public const string _fluentSolution = "_fluentSolution";
        public const string UserData = "UserData";
        public const string SetupInfo = "SetupInfo";
        public const string ConnectionKey = "ConnectionKey";
        public const string MeshEntity = "MeshEntity";
        public const string CortexVarState = "CortexVarState";
    }

    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public static class SetupInfoDataEntityProperties
    {
        public const string MeshInfo = "MeshInfo";
        public const string ModelInfo = "ModelInfo";
        public const string ModelSummary = "ModelSummary";
    }

    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public static class SetupUserDataEntityProperties
    {
        public const string ModelInfoFile = "ModelInfoFile";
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
