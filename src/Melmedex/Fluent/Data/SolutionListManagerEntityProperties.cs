namespace Melmedex.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static class SolutionListManagerEntityProperties
    {
        public const string FlowTime = "FlowTime";
        public const string TimeStep = "TimeStep";
        public const string CrankAngle = "CrankAngle";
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
        public const string ReportDefFiles = "ReportDefFiles";
        public const string ParticleInjections = "ParticleInjections";
        public const string IsImportedFinalData = "IsImportedFinalData";
        public const string SolutionPoints = "SolutionPoints";
        public const string CurrentPoint = "CurrentPoint";
        public const string OldSolutionPoints = "OldSolutionPoints";
    }
}
