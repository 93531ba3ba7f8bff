namespace Melmedex.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static class RunSettingsEntityProperties
    {
        public const string UseUpstreamLauncherSettings = "UseUpstreamLauncherSettings";
        public const string Dimension = "Dimension";
        public const string Precision = "Precision";
        public const string Initialization = "Initialization";
        public const string InitSolutionDataFile = "InitSolutionDataFile";
        public const string ShowLauncher = "ShowLauncher";
        public const string DisplayMesh = "DisplayMesh";
        public const string EmbedGraphicsWindows = "EmbedGraphicsWindows";
        public const string WorkbenchColorScheme = "WorkbenchColorScheme";
        public const string LoadACTStartPage = "LoadACTStartPage";
        public const string UseJobScheduler = "UseJobScheduler";
        public const string FluentRootEnv = "FluentRootEnv";
        public const string UseJournalFile = "UseJournalFile";
        public const string JournalFile = "JournalFile";
        public const string SetupCompilationEnvironment = "SetupCompilationEnvironment";
        public const string UDFPath = "UDFPath";
        public const string EnvPath = "EnvPath";
        public const string PrePostOnly = "PrePostOnly";
        public const string RunParallel = "RunParallel";
        public const string NumberOfProcessorsMeshing = "NumberOfProcessorsMeshing";
        public const string NumberOfProcessors = "NumberOfProcessors";
        public const string NumberOfGPGPUs = "NumberOfGPGPUs";
        public const string Interconnect = "Interconnect";
        public const string MpiType = "MpiType";
        public const string UseSharedMemory = "UseSharedMemory";
        public const string MachineSpec = "MachineSpec";
        public const string MachineList = "MachineList";
        public const string MachineFileName = "MachineFileName";
        public const string CachePassword = "CachePassword";
        public const string ConvertUNCPath = "ConvertUNCPath";
        public const string ClusterHeadNode = "ClusterHeadNode";
        public const string ClusterJobTemplate = "ClusterJobTemplate";
        public const string ClusterNodeGroup = "ClusterNodeGroup";
        public const string ClusterProcessorUnit = "ClusterProcessorUnit";
        public const string StartWhenResourcesAvailable = "StartWhenResourcesAvailable";
        public const string CreateJobSubmissionXML = "CreateJobSubmissionXML";
        public const string JobSubmissionXmlFile = "JobSubmissionXmlFile";
        public const string JobScheduler = "JobScheduler";
        public const string UseLSFQueue = "UseLSFQueue";
        public const string LSFQueue = "LSFQueue";
        public const string UseLSFCheckpoint = "UseLSFCheckpoint";
        public const string UseCheckpointDirectory = "UseCheckpointDirectory";
        public const string LSFCheckpointDirectory = "LSFCheckpointDirectory";
        public const string LSFUseAutomaticCheckpointing = "LSFUseAutomaticCheckpointing";
        public const string LSFCheckpointPeriod = "LSFCheckpointPeriod";
        public const string SGEQMaster = "SGEQMaster";
        public const string SGEQueue = "SGEQueue";
        public const string SGEPE = "SGEPE";
        public const string SGEUseSettings = "SGEUseSettings";
        public const string SGESettings = "SGESettings";
        public const string RemoteRunOnLinux = "RemoteRunOnLinux";
        public const string RemoteFluentRootPath = "RemoteFluentRootPath";
        public const string RemoteRshCommand = "RemoteRshCommand";
        public const string RemoteUseHost = "RemoteUseHost";
        public const string RemoteHostName = "RemoteHostName";
        public const string RemoteUseWorkingDirectory = "RemoteUseWorkingDirectory";
        public const string RemoteWorkingDirectory = "RemoteWorkingDirectory";
        public const string RemoteRshOtherCommand = "RemoteRshOtherCommand";
    }
}
