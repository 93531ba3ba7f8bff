namespace Melmedex.Fluent.Data
{
    using System.Collections.Generic;
    using System.CodeDom.Compiler;
    using Melmedex.Core.DataModel;
    using Melmedex.Core.DataModel.ProjectSystem;

    [GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public class RunSettingsEntityWriter : RunSettingsEntityReader
    {
        private readonly Project _project;

        public RunSettingsEntityWriter(DataReference entityReference, Project project)
            : base(entityReference, project)
        {
            this._project = project;
        }

        public new bool UseUpstreamLauncherSettings
        {
            get { return base.UseUpstreamLauncherSettings; }
            set { var properties = new Dictionary<string, object> { {"UseUpstreamLauncherSettings", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object Dimension
        {
            get { return base.Dimension; }
            set { var properties = new Dictionary<string, object> { {"Dimension", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object Precision
        {
            get { return base.Precision; }
            set { var properties = new Dictionary<string, object> { {"Precision", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object Initialization
        {
            get { return base.Initialization; }
            set { var properties = new Dictionary<string, object> { {"Initialization", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string InitSolutionDataFile
        {
            get { return base.InitSolutionDataFile; }
            set { var properties = new Dictionary<string, object> { {"InitSolutionDataFile", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object ShowLauncher
        {
            get { return base.ShowLauncher; }
            set { var properties = new Dictionary<string, object> { {"ShowLauncher", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object DisplayMesh
        {
            get { return base.DisplayMesh; }
            set { var properties = new Dictionary<string, object> { {"DisplayMesh", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object EmbedGraphicsWindows
        {
            get { return base.EmbedGraphicsWindows; }
            set { var properties = new Dictionary<string, object> { {"EmbedGraphicsWindows", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object WorkbenchColorScheme
        {
            get { return base.WorkbenchColorScheme; }
            set { var properties = new Dictionary<string, object> { {"WorkbenchColorScheme", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object LoadACTStartPage
        {
            get { return base.LoadACTStartPage; }
            set { var properties = new Dictionary<string, object> { {"LoadACTStartPage", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object UseJobScheduler
        {
            get { return base.UseJobScheduler; }
            set { var properties = new Dictionary<string, object> { {"UseJobScheduler", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string FluentRootEnv
        {
            get { return base.FluentRootEnv; }
            set { var properties = new Dictionary<string, object> { {"FluentRootEnv", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object UseJournalFile
        {
            get { return base.UseJournalFile; }
            set { var properties = new Dictionary<string, object> { {"UseJournalFile", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string JournalFile
        {
            get { return base.JournalFile; }
            set { var properties = new Dictionary<string, object> { {"JournalFile", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object SetupCompilationEnvironment
        {
            get { return base.SetupCompilationEnvironment; }
            set { var properties = new Dictionary<string, object> { {"SetupCompilationEnvironment", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string UDFPath
        {
            get { return base.UDFPath; }
            set { var properties = new Dictionary<string, object> { {"UDFPath", value} }; _project.SetProperties(_entity, properties); }
        }

        public new Dictionary<string, string> EnvPath
        {
            get { return base.EnvPath; }
            set { var properties = new Dictionary<string, object> { {"EnvPath", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object PrePostOnly
        {
            get { return base.PrePostOnly; }
            set { var properties = new Dictionary<string, object> { {"PrePostOnly", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object RunParallel
        {
            get { return base.RunParallel; }
            set { var properties = new Dictionary<string, object> { {"RunParallel", value} }; _project.SetProperties(_entity, properties); }
        }

        public new int NumberOfProcessorsMeshing
        {
            get { return base.NumberOfProcessorsMeshing; }
            set { var properties = new Dictionary<string, object> { {"NumberOfProcessorsMeshing", value} }; _project.SetProperties(_entity, properties); }
        }

        public new int NumberOfProcessors
        {
            get { return base.NumberOfProcessors; }
            set { var properties = new Dictionary<string, object> { {"NumberOfProcessors", value} }; _project.SetProperties(_entity, properties); }
        }

        public new int NumberOfGPGPUs
        {
            get { return base.NumberOfGPGPUs; }
            set { var properties = new Dictionary<string, object> { {"NumberOfGPGPUs", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string Interconnect
        {
            get { return base.Interconnect; }
            set { var properties = new Dictionary<string, object> { {"Interconnect", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string MpiType
        {
            get { return base.MpiType; }
            set { var properties = new Dictionary<string, object> { {"MpiType", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object UseSharedMemory
        {
            get { return base.UseSharedMemory; }
            set { var properties = new Dictionary<string, object> { {"UseSharedMemory", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object MachineSpec
        {
            get { return base.MachineSpec; }
            set { var properties = new Dictionary<string, object> { {"MachineSpec", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string MachineList
        {
            get { return base.MachineList; }
            set { var properties = new Dictionary<string, object> { {"MachineList", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string MachineFileName
        {
            get { return base.MachineFileName; }
            set { var properties = new Dictionary<string, object> { {"MachineFileName", value} }; _project.SetProperties(_entity, properties); }
        }

        public new bool CachePassword
        {
            get { return base.CachePassword; }
            set { var properties = new Dictionary<string, object> { {"CachePassword", value} }; _project.SetProperties(_entity, properties); }
        }

        public new bool ConvertUNCPath
        {
            get { return base.ConvertUNCPath; }
            set { var properties = new Dictionary<string, object> { {"ConvertUNCPath", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string ClusterHeadNode
        {
            get { return base.ClusterHeadNode; }
            set { var properties = new Dictionary<string, object> { {"ClusterHeadNode", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string ClusterJobTemplate
        {
            get { return base.ClusterJobTemplate; }
            set { var properties = new Dictionary<string, object> { {"ClusterJobTemplate", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string ClusterNodeGroup
        {
            get { return base.ClusterNodeGroup; }
            set { var properties = new Dictionary<string, object> { {"ClusterNodeGroup", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object ClusterProcessorUnit
        {
            get { return base.ClusterProcessorUnit; }
            set { var properties = new Dictionary<string, object> { {"ClusterProcessorUnit", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object StartWhenResourcesAvailable
        {
            get { return base.StartWhenResourcesAvailable; }
            set { var properties = new Dictionary<string, object> { {"StartWhenResourcesAvailable", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object CreateJobSubmissionXML
        {
            get { return base.CreateJobSubmissionXML; }
            set { var properties = new Dictionary<string, object> { {"CreateJobSubmissionXML", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string JobSubmissionXmlFile
        {
            get { return base.JobSubmissionXmlFile; }
            set { var properties = new Dictionary<string, object> { {"JobSubmissionXmlFile", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object JobScheduler
        {
            get { return base.JobScheduler; }
            set { var properties = new Dictionary<string, object> { {"JobScheduler", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object UseLSFQueue
        {
            get { return base.UseLSFQueue; }
            set { var properties = new Dictionary<string, object> { {"UseLSFQueue", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string LSFQueue
        {
            get { return base.LSFQueue; }
            set { var properties = new Dictionary<string, object> { {"LSFQueue", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object UseLSFCheckpoint
        {
            get { return base.UseLSFCheckpoint; }
            set { var properties = new Dictionary<string, object> { {"UseLSFCheckpoint", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object UseCheckpointDirectory
        {
            get { return base.UseCheckpointDirectory; }
            set { var properties = new Dictionary<string, object> { {"UseCheckpointDirectory", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string LSFCheckpointDirectory
        {
            get { return base.LSFCheckpointDirectory; }
            set { var properties = new Dictionary<string, object> { {"LSFCheckpointDirectory", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object LSFUseAutomaticCheckpointing
        {
            get { return base.LSFUseAutomaticCheckpointing; }
            set { var properties = new Dictionary<string, object> { {"LSFUseAutomaticCheckpointing", value} }; _project.SetProperties(_entity, properties); }
        }

        public new int LSFCheckpointPeriod
        {
            get { return base.LSFCheckpointPeriod; }
            set { var properties = new Dictionary<string, object> { {"LSFCheckpointPeriod", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string SGEQMaster
        {
            get { return base.SGEQMaster; }
            set { var properties = new Dictionary<string, object> { {"SGEQMaster", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string SGEQueue
        {
            get { return base.SGEQueue; }
            set { var properties = new Dictionary<string, object> { {"SGEQueue", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string SGEPE
        {
            get { return base.SGEPE; }
            set { var properties = new Dictionary<string, object> { {"SGEPE", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object SGEUseSettings
        {
            get { return base.SGEUseSettings; }
            set { var properties = new Dictionary<string, object> { {"SGEUseSettings", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string SGESettings
        {
            get { return base.SGESettings; }
            set { var properties = new Dictionary<string, object> { {"SGESettings", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object RemoteRunOnLinux
        {
            get { return base.RemoteRunOnLinux; }
            set { var properties = new Dictionary<string, object> { {"RemoteRunOnLinux", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string RemoteFluentRootPath
        {
            get { return base.RemoteFluentRootPath; }
            set { var properties = new Dictionary<string, object> { {"RemoteFluentRootPath", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object RemoteRshCommand
        {
            get { return base.RemoteRshCommand; }
            set { var properties = new Dictionary<string, object> { {"RemoteRshCommand", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object RemoteUseHost
        {
            get { return base.RemoteUseHost; }
            set { var properties = new Dictionary<string, object> { {"RemoteUseHost", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string RemoteHostName
        {
            get { return base.RemoteHostName; }
            set { var properties = new Dictionary<string, object> { {"RemoteHostName", value} }; _project.SetProperties(_entity, properties); }
        }

        public new object RemoteUseWorkingDirectory
        {
            get { return base.RemoteUseWorkingDirectory; }
            set { var properties = new Dictionary<string, object> { {"RemoteUseWorkingDirectory", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string RemoteWorkingDirectory
        {
            get { return base.RemoteWorkingDirectory; }
            set { var properties = new Dictionary<string, object> { {"RemoteWorkingDirectory", value} }; _project.SetProperties(_entity, properties); }
        }

        public new string RemoteRshOtherCommand
        {
            get { return base.RemoteRshOtherCommand; }
            set { var properties = new Dictionary<string, object> { {"RemoteRshOtherCommand", value} }; _project.SetProperties(_entity, properties); }
        }
    }
}
