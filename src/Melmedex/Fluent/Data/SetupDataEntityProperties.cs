namespace Melmedex.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static class SetupDataEntityProperties
    {
        public const string InputFileName = "InputFileName";
        public const string MeshReference = "MeshReference";
        public const string UpstreamMeshReferences = "UpstreamMeshReferences";
        public const string FileType = "FileType";
        public const string ModelInfoFile = "ModelInfoFile";
        public const string MeshOperations = "MeshOperations";
        public const string BoundaryProfileFile = "BoundaryProfileFile";
        public const string UsingSolutionStrategy = "UsingSolutionStrategy";
        public const string InitializationValid = "InitializationValid";
        public const string IterationsSpecified = "IterationsSpecified";
        public const string ModelInfoCompatible = "ModelInfoCompatible";
        public const string SetupGeneratedCaseFile = "SetupGeneratedCaseFile";
        public const string IsCommandFromApplication = "IsCommandFromApplication";
        public const string _fluentSolution = "_fluentSolution";
        public const string UserData = "UserData";
        public const string SetupInfo = "SetupInfo";
        public const string ConnectionKey = "ConnectionKey";
        public const string InputEntities = "InputEntities";
        public const string AnsoftXmlString = "AnsoftXmlString";
        public const string StartupSchemeFileRef = "StartupSchemeFileRef";
        public const string AnsoftSelectedData = "AnsoftSelectedData";
        public const string MeshEntity = "MeshEntity";
        public const string GenerateSetupOutput = "GenerateSetupOutput";
        public const string CortexVarState = "CortexVarState";
        public const string QueryResult = "QueryResult";
        public const string IsICESystem = "IsICESystem";
        public const string IsUpstreamMeshModified = "IsUpstreamMeshModified";
        public const string aimDictionaryObj = "aimDictionaryObj";
    }
}
