// Stand-in for the host's job manager data (Melmedex.JobManager): run modes, solution settings
// and job file kinds. Not the real host.
using Melmedex.Addins.Infrastructure.Providers.Objects.Interfaces;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Units;

namespace Melmedex.JobManager
{
    /// <summary>Kinds of files a solver job hands back.</summary>
    public enum FileType
    {
        Output,
        Progress,
        Transcript,
    }
}

namespace Melmedex.JobManager.Data
{
    /// <summary>Where and how a solver job runs.</summary>
    public enum JobRunMode
    {
        Local,
        Parallel,
        Background,
        Both,
        Cluster,
        ComputeNode,
        Fluent,
        ForceForeground,
        HPC,
        InBackground,
        MobileApp,
        RemoteJobManager,
        RemoteSolve,
        RemoteSolveManager,
        SchedulerBackground,
        SchedulerBackgroundPerDataset,
        SubmitToRemoteSolveManager,
        SubmitToRemoteSolveManagerOnly,
    }

    /// <summary>The component's solve settings: how and where its update runs.</summary>
    [DataEntity("ComponentSolveSettingsForAddin")]
    public class ComponentSolveSettingsEntity : DataObject
    {
        public ComponentSolveSettingsEntity(string name, DataObjectContainer container) : base(name, container)
        {
            UpdateOption = JobRunMode.ForceForeground;
            ExecutionMode = "Serial";
            NumberOfProcesses = 1;
            PollingInterval = new Quantity(30, "s");
        }

        [Spec]
        public JobRunMode UpdateOption { get; set; }
        [Spec]
        public string ExecutionMode { get; set; }
        [Spec]
        public int NumberOfProcesses { get; set; }
        [Spec]
        public string ConfiguredQueue { get; set; }
        [Spec]
        public bool EnablePolling { get; set; }
        [Spec]
        public Quantity PollingInterval { get; set; }
    }

    public static class SolverCommand
    {
        public enum SolutionOptions
        {
            Interactive,
            Batch,
            Component,
        }
    }

    /// <summary>The legacy solution settings of a solution component.</summary>
    [DataEntity("SolutionSettings")]
    public class SolutionSettingsEntity : DataObject, ISolutionSettingsEntityProvider
    {
        public SolutionSettingsEntity(string name, DataObjectContainer container, bool persist, bool visible)
            : this(name, container, JobRunMode.Both, persist, visible)
        {
        }

        public SolutionSettingsEntity(string name, DataObjectContainer container, JobRunMode supportedRunModes, bool persist, bool visible)
            : base(name, container)
        {
            SupportedRunModes = supportedRunModes;
            UpdateOption = JobRunMode.ForceForeground;
        }

        [Spec]
        public JobRunMode SupportedRunModes { get; set; }
        [Spec]
        public JobRunMode UpdateOption { get; set; }

        SolverCommand.SolutionOptions ISolutionSettingsEntityProvider.UpdateOption
        {
            get { return UpdateOption == JobRunMode.ForceForeground ? SolverCommand.SolutionOptions.Interactive : SolverCommand.SolutionOptions.Batch; }
        }
    }
}

namespace Fluent.Framework
{
    using Melmedex.JobManager.Data;

    /// <summary>Base of the add-in's factory for its solution settings entities.</summary>
    public abstract class SolutionSettingsEntityFactory
    {
        public abstract SolutionSettingsEntity Create(string entityName, DataObjectContainer container);

        public abstract SolutionSettingsEntity Create(string entityName, DataObjectContainer container, JobRunMode supportedRunModes);
    }
}
