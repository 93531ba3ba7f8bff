namespace Melviren.Fluent.Data
{
    using System.CodeDom.Compiler;

    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public static class SolutionDataEntityProperties
    {
        public const string Setup = "Setup";
        public const string solutionStatus = "solutionStatus";
        public const string solutionList = "solutionList";
        public const string SolutionInfo = "SolutionInfo";
        public const string DataConnections = "DataConnections";
        public const string InitialConditionConnectionKey = "InitialConditionConnectionKey";
        public const string InitialConditionEntity = "InitialConditionEntity";
        public const string RunNumber = "RunNumber";
        public const string InitialConditionFileReference = "InitialConditionFileReference";
        public const string StartFromExistingData = "StartFromExistingData";
        public const string RestartDataReference = "RestartDataReference";
        public const string RestartInfoData = "RestartInfoData";
    }

    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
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

    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public static class SolutionListManagerEntityProperties
    {
        public const string FlowTime = "FlowTime";
        public const string TimeStep = "TimeStep";
        public const string Unsteady = "Unsteady";
        public const string CaseFile = "CaseFile";
        public const string DataFile = "DataFile";
        public const string PdfFile = "PdfFile";
        public const string S2sFile = "S2sFile";
        public const string FlameletFile = "FlameletFile";
        public const string WaveFile = "WaveFile";
        public const string DtrmFile = "DtrmFile";
        public const string UdfFile = "UdfFile";
        public const string UdfLib = "UdfLib";
        public const string SurfaceMonitors = "SurfaceMonitors";
        public const string VolumeMonitors = "VolumeMonitors";
        public const string ParticleInjections = "ParticleInjections";
        public const string SolutionPoints = "SolutionPoints";
        public const string CurrentPoint = "CurrentPoint";
    }

    public enum SolutionStatus
    {
        NotStarted,
        Iterating,
        Interrupted,
        Finished
    }
}
