namespace Melmedex.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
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
        public const string SolutionTranscript = "SolutionTranscript";
        public const string ResidualsFileReference = "ResidualsFileReference";
        public const string InterpolationDataFileReference = "InterpolationDataFileReference";
        public const string EnableSolutionMonitoring = "EnableSolutionMonitoring";
        public const string GeneratePlotImages = "GeneratePlotImages";
        public const string EnableDataInterpolation = "EnableDataInterpolation";
        public const string UpstreamSourcesRemoved = "UpstreamSourcesRemoved";
        public const string EnableRunNumber = "EnableRunNumber";
    }

    public enum SolutionStatus
    {
        NotStarted,
        Iterating,
        Interrupted,
        Computed,
        Finished,
        Aborted,
    }

    public enum SolutionUpdateType
    {
        New,
        Resume,
        Continue,
    }

    public enum XAxisQuantity
    {
        Iteration,
        FlowTime,
        TimeStep,
    }

    public enum Scale
    {
        Linear,
        CommonLog,
        NaturalLog,
    }
}
