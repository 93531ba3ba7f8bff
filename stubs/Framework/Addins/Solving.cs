// Stand-in for the host's solving infrastructure (Melmedex.Addins.Infrastructure.Solving.*): solve
// settings entities, solver tasks and the plain job manager that hands a solver task to its
// component and reports it pending (it runs no task). Not the real host.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using Melmedex.Addins.Infrastructure.Exceptions;
using Melmedex.Addins.Infrastructure.Providers.Objects.Interfaces;
using Melmedex.Addins.Infrastructure.Solving.Data;
using Melmedex.Addins.Infrastructure.Solving.Sandboxing;
using Melmedex.Addins.Infrastructure.Solving.Sandboxing.TaskFiles;
using Melmedex.Addins.Infrastructure.Solving.Sec;
using Melmedex.Addins.Infrastructure.Solving.SolverTaskObjects;
using Melmedex.Addins.Infrastructure.Solving.TaskDefinitions;
using Melmedex.Addins.Infrastructure.Solving.Xml;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Units;
using Melmedex.JobManager.Data;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Update;

namespace Melmedex.Addins.Infrastructure.Solving
{
    /// <summary>The key under which an add-in keeps its containers in the project.</summary>
    public class ContainerKey
    {
    }
}

namespace Melmedex.Addins.Infrastructure.Solving.Data
{
    /// <summary>A solver task: the work a solution component hands to the job manager.</summary>
    public class SolverTask
    {
        public SolverTask(string name, DataObject owner, bool persistData)
        {
            Name = name;
            Owner = owner;
            PersistData = persistData;
        }

        public string Name { get; }
        public DataObject Owner { get; }
        public bool PersistData { get; }
        public DataObjectContainer Container { get { return Owner.Container; } }
        public string WorkingDirectory { get; set; }
        public bool IsPollingOutputFiles { get; private set; }
        public bool InterruptRequested { get; private set; }

        public void StartPollingForSpecifiedOutputFiles()
        {
            IsPollingOutputFiles = true;
        }

        /// <summary>Asks the running solver to stop at the next iteration by writing an interrupt file.</summary>
        public void InterruptSec(IOwnWorkingDirectory workingDirectory)
        {
            InterruptRequested = true;
            var directory = workingDirectory != null ? workingDirectory.WorkingDirectory : WorkingDirectory;
            if (!string.IsNullOrEmpty(directory) && Directory.Exists(directory))
            {
                File.WriteAllText(Path.Combine(directory, "sec.interrupt"), Name);
            }
        }
    }

    public class PersistedTaskData
    {
    }

    public class ComponentSolveSettingsEntityFactory
    {
        public ComponentSolveSettingsEntity CreateWithDefaultEntityName(DataObjectContainer container)
        {
            return new ComponentSolveSettingsEntity("ComponentSolveSettingsForAddin", container);
        }
    }

    /// <summary>Expert settings written to the solver's job inputs.</summary>
    [DataEntity("ExpertProperties")]
    public class ExpertProperties : DataObject
    {
        public ExpertProperties(string name, DataObjectContainer container) : base(name, container)
        {
            Inputs = new Dictionary<string, string>();
            Modifiers = new Dictionary<string, string>();
        }

        [Spec]
        public JobRunMode SupportedRunModes { get; set; }
        [Spec]
        public bool EnableFileBasedCommunication { get; set; }
        [Spec]
        public Dictionary<string, string> Inputs { get; set; }
        [Spec]
        public Dictionary<string, string> Modifiers { get; set; }

        public static ExpertProperties NewExpertProperties(DataObjectContainer container, JobRunMode supportedRunModes)
        {
            return new ExpertProperties("ExpertProperties", container) { SupportedRunModes = supportedRunModes };
        }

        public bool IsInputDefined(string name)
        {
            return Inputs.ContainsKey(name);
        }

        public bool IsModifierDefined(string name)
        {
            return Modifiers.ContainsKey(name);
        }
    }

    /// <summary>Settings a component uses when a design point is updated remotely.</summary>
    [DataEntity("ComponentSettingsForRsmDpUpdate")]
    public class ComponentSettingsForRsmDpUpdateEntity : DataObject
    {
        public ComponentSettingsForRsmDpUpdateEntity(string name, DataObjectContainer container) : base(name, container)
        {
        }

        [Spec]
        public bool UpdateViaRsm { get; set; }
    }

    public static class ComponentSettingsForRsmDpUpdateHelpers
    {
        public static ComponentSettingsForRsmDpUpdateEntity CreateNewInstance(DataObjectContainer container)
        {
            return new ComponentSettingsForRsmDpUpdateEntity("ComponentSettingsForRsmDpUpdate", container);
        }
    }

    public class SolverErrorProviderShouldIgnoreData
    {
        public SolverErrorProviderShouldIgnoreData(int exitCode)
        {
            ExitCode = exitCode;
        }

        public int ExitCode { get; }
    }
}

namespace Melmedex.Addins.Infrastructure.Solving.Queries
{
    /// <summary>Base of a query for one settings object of a container.</summary>
    public abstract class BaseGetContainerObjectQuery<T> : IQuery where T : DataObject
    {
        [Parameter]
        public DataContainerReference Container { get; set; }

        [Parameter(IsReturnValue = true)]
        public Output<DataReference> Entity { get; set; }

        public virtual void Execute(IQueryContext context)
        {
            Output.SetIfNotNull(Entity, Reference(Find(context.Project.FindContainerObject(Container.Name) as DataObjectContainer)));
        }

        internal static T Find(DataObjectContainer container)
        {
            return container == null ? null : container.GetDataObjectsByType<T>().FirstOrDefault();
        }

        internal static DataReference Reference(T entity)
        {
            return entity == null ? null : entity.GetDataReference();
        }
    }

    public abstract class BaseGetComponentSolveSettingsQuery : BaseGetContainerObjectQuery<ComponentSolveSettingsEntity>
    {
        public static ComponentSolveSettingsEntity GetComponentSolveSettingsDataObject(IQueryContext context, DataObjectContainer container)
        {
            return Find(container);
        }

        public static ComponentSolveSettingsEntity GetComponentSolveSettingsDataObject(IQueryContext context, DataContainerReference container)
        {
            return Find(container == null ? null : context.Project.FindContainerObject(container.Name) as DataObjectContainer);
        }

        public static DataReference GetComponentSolveSettingsDataReference(IQueryContext context, DataObjectContainer container)
        {
            return Reference(Find(container));
        }
    }

    public abstract class BaseGetComponentSettingsForRsmDpUpdateQuery : BaseGetContainerObjectQuery<ComponentSettingsForRsmDpUpdateEntity>
    {
        public static ComponentSettingsForRsmDpUpdateEntity GetComponentSettingsForRsmDpUpdateFromContainer(DataObjectContainer container)
        {
            return Find(container);
        }

        public static DataReference GetComponentSettingsForRsmDpUpdateDataReference(IQueryContext context, DataObjectContainer container)
        {
            return Reference(Find(container));
        }
    }

    public abstract class BaseGetExpertPropertiesQuery : BaseGetContainerObjectQuery<ExpertProperties>
    {
        public static ExpertProperties GetExpertPropertiesFromContainer(DataObjectContainer container)
        {
            return Find(container);
        }

        public static DataReference GetExpertPropertiesDataReference(IQueryContext context, DataObjectContainer container)
        {
            return Reference(Find(container));
        }
    }
}

namespace Melmedex.Addins.Infrastructure.Solving.Utilities
{
    using Melmedex.Addins.Infrastructure.Solving.Queries;

    public static class UpdateUtilities
    {
        private static ComponentSolveSettingsEntity Settings(DataObjectContainer container)
        {
            return container == null ? null : container.GetDataObjectsByType<ComponentSolveSettingsEntity>().FirstOrDefault();
        }

        public static bool IsExecutionModeParallel(DataContainerReference container, ContainerKey key)
        {
            var settings = Settings(container.Resolve());
            return settings != null && settings.ExecutionMode == "Parallel";
        }

        public static bool IsUpdateOptionRsm(DataContainerReference container, ContainerKey key)
        {
            var settings = Settings(container.Resolve());
            return settings != null && (settings.UpdateOption == JobRunMode.SubmitToRemoteSolveManager || settings.UpdateOption == JobRunMode.RemoteSolveManager);
        }

        public static bool IsUpdateOptionPortal(DataContainerReference container, ContainerKey key)
        {
            var settings = Settings(container.Resolve());
            return settings != null && settings.UpdateOption == JobRunMode.RemoteJobManager;
        }
    }
}

namespace Melmedex.Addins.Infrastructure.Solving.Sandboxing
{
    public enum SandboxMode
    {
        SandboxDisabled,
        SandboxEnabled,
    }

    public class SolverTaskSandboxInformation
    {
        public SolverTaskSandboxInformation(SandboxMode sandboxMode)
        {
            SandboxMode = sandboxMode;
        }

        public SandboxMode SandboxMode { get; }
    }
}

namespace Melmedex.Addins.Infrastructure.Solving.Sandboxing.TaskFiles
{
    public class InquireFileInfo
    {
        public InquireFileInfo(string name, int intervalSeconds)
        {
            Name = name;
            IntervalSeconds = intervalSeconds;
        }

        public string Name { get; }
        public int IntervalSeconds { get; }
    }

    /// <summary>A file or folder a solver task takes in, hands back or leaves out.</summary>
    public class TaskFileInfo
    {
        internal TaskFileInfo(SolverTask task, string path, bool isDirectory, bool isExclusion)
        {
            Task = task;
            Path = path;
            IsDirectory = isDirectory;
            IsExclusion = isExclusion;
        }

        public SolverTask Task { get; }
        public string Path { get; }
        public bool IsDirectory { get; }
        public bool IsExclusion { get; }
        public Melmedex.JobManager.FileType FileType { get; internal set; }
        public InquireFileInfo InquireInfo { get; internal set; }

        /// <summary>The path lies outside the task's working directory.</summary>
        public bool IsExternal
        {
            get
            {
                if (!System.IO.Path.IsPathRooted(Path) || string.IsNullOrEmpty(Task.WorkingDirectory))
                {
                    return false;
                }
                var working = System.IO.Path.GetFullPath(Task.WorkingDirectory).TrimEnd(System.IO.Path.DirectorySeparatorChar) + System.IO.Path.DirectorySeparatorChar;
                return !System.IO.Path.GetFullPath(Path).StartsWith(working, StringComparison.Ordinal);
            }
        }

        public bool ExistsInWorkingDirectory()
        {
            var full = System.IO.Path.IsPathRooted(Path) ? Path : System.IO.Path.Combine(Task.WorkingDirectory ?? "", Path);
            return IsDirectory ? Directory.Exists(full) : File.Exists(full);
        }
    }

    public static class TaskInfoFactory
    {
        public static TaskFileInfo CreateTaskFileInfo(SolverTask task, string path)
        {
            return new TaskFileInfo(task, path, false, false);
        }

        public static TaskFileInfo CreateTaskFileInfo(SolverTask task, string path, Melmedex.JobManager.FileType fileType, InquireFileInfo inquire)
        {
            return new TaskFileInfo(task, path, false, false) { FileType = fileType, InquireInfo = inquire };
        }

        public static TaskFileInfo CreateTaskDirectoryInfo(SolverTask task, string path)
        {
            return new TaskFileInfo(task, path, true, false);
        }

        public static TaskFileInfo CreateExclusionTaskFileInfo(SolverTask task, string path)
        {
            return new TaskFileInfo(task, path, false, true);
        }

        public static TaskFileInfo CreateExclusionTaskDirectoryInfo(SolverTask task, string path)
        {
            return new TaskFileInfo(task, path, true, true);
        }

        public static TaskFileInfo CreateSolverTranscriptTaskFileInfo(SolverTask task, string path)
        {
            return new TaskFileInfo(task, path, false, false) { FileType = Melmedex.JobManager.FileType.Transcript };
        }
    }
}

namespace Melmedex.Addins.Infrastructure.Solving.Sec
{
    /// <summary>Collects the inputs and modifiers of a solver job.</summary>
    public class AddinSecInputWriter
    {
        public Dictionary<string, string> Inputs { get; } = new Dictionary<string, string>();
        public Dictionary<string, string> Modifiers { get; } = new Dictionary<string, string>();

        public void WriteInputData(string name, string value)
        {
            Inputs[name] = value;
        }

        public void WriteModifier(string name, string value)
        {
            Modifiers[name] = value;
        }
    }
}

namespace Melmedex.Addins.Infrastructure.Solving.TaskDefinitions
{
    public class TaskDefinitionBase
    {
        public TaskDefinitionBase(SolverTask task, string application)
        {
            Task = task;
            Application = application;
        }

        public SolverTask Task { get; }
        public string Application { get; }
    }

    public class AdvancedTaskDefinitionInputData
    {
        public AdvancedTaskDefinitionInputData(IEnumerable<TaskFileInfo> inputs, IEnumerable<TaskFileInfo> externalInputs, IEnumerable<TaskFileInfo> directories, IEnumerable<TaskFileInfo> exclusions)
        {
            Inputs = ListOf(inputs);
            ExternalInputs = ListOf(externalInputs);
            Directories = ListOf(directories);
            Exclusions = ListOf(exclusions);
        }

        internal static List<TaskFileInfo> ListOf(IEnumerable<TaskFileInfo> items)
        {
            return items == null ? new List<TaskFileInfo>() : items.ToList();
        }

        public List<TaskFileInfo> Inputs { get; }
        public List<TaskFileInfo> ExternalInputs { get; }
        public List<TaskFileInfo> Directories { get; }
        public List<TaskFileInfo> Exclusions { get; }
    }

    public class AdvancedTaskDefinitionOutputData
    {
        public AdvancedTaskDefinitionOutputData(IEnumerable<TaskFileInfo> outputs, IEnumerable<TaskFileInfo> parameterReferencingFiles, IEnumerable<TaskFileInfo> filteredOutputs, IEnumerable<TaskFileInfo> exclusions)
        {
            Outputs = AdvancedTaskDefinitionInputData.ListOf(outputs);
            ParameterReferencingFiles = AdvancedTaskDefinitionInputData.ListOf(parameterReferencingFiles);
            FilteredOutputs = AdvancedTaskDefinitionInputData.ListOf(filteredOutputs);
            Exclusions = AdvancedTaskDefinitionInputData.ListOf(exclusions);
        }

        public List<TaskFileInfo> Outputs { get; }
        public List<TaskFileInfo> ParameterReferencingFiles { get; }
        public List<TaskFileInfo> FilteredOutputs { get; }
        public List<TaskFileInfo> Exclusions { get; }
    }

    public class AdvancedTaskDefinition : TaskDefinitionBase
    {
        public AdvancedTaskDefinition(SolverTask task, string application, AdvancedTaskDefinitionInputData input, AdvancedTaskDefinitionOutputData output)
            : base(task, application)
        {
            Input = input;
            Output = output;
        }

        public AdvancedTaskDefinitionInputData Input { get; }
        public AdvancedTaskDefinitionOutputData Output { get; }
    }
}

namespace Melmedex.Addins.Infrastructure.Solving.Xml
{
    public class CommandsXmlFileWrapper
    {
        public CommandsXmlFileWrapper(string solverTag)
        {
            SolverTag = solverTag;
        }

        public string SolverTag { get; }
    }

    /// <summary>A commands file with no commands: the solver gets its work from its arguments.</summary>
    public class EmptyCommandsXmlFile : CommandsXmlFileWrapper
    {
        public EmptyCommandsXmlFile(string solverTag, ISolutionSettingsEntityProvider solutionSettings) : base(solverTag)
        {
        }
    }
}

namespace Melmedex.Addins.Infrastructure.Solving.Interfaces
{
    /// <summary>A component the job manager can start solver tasks for.</summary>
    public interface ICanStartSolverTask
    {
        void BeforeStartSolverTask(SolverTask task, SolverTaskStartTag startTag);
        TaskDefinitionBase CreateTaskDefinition(SolverTask task, SolverTaskStartTag startTag, SandboxMode sandboxModeToBeUsed);
        void AfterStartSolverTask(SolverTask task, SolverTaskStartTag startTag, IOwnWorkingDirectory activeWorkingDirectory);
        void OnSuccessfulUpdate(SolverTask task, CommandCancellationStatus interruptStatus);
        void OnTaskInterrupted(IProtectedContext context, SolverTask task, IOwnWorkingDirectory activeWorkingDirectory);
        void OnTaskAborted(IProtectedContext context, SolverTask task, IOwnWorkingDirectory activeWorkingDirectory);
    }

    public interface ICanStartSolverBackgroundTask : ICanStartSolverTask
    {
    }

    public interface ICanStartSolverRsmTask : ICanStartSolverTask
    {
    }

    public interface ISolverErrorProvider
    {
        bool ShouldIgnoreNonzeroExitCode(SolverErrorProviderShouldIgnoreData data);
        void ThrowDescriptiveErrorForExitCode(int exitCode);
    }
}

namespace Melmedex.Addins.Infrastructure.Interfaces
{
    /// <summary>A component that adds its own inputs to a solver job.</summary>
    public interface ICustomizeSecInput
    {
    }
}

namespace Melmedex.Addins.Infrastructure.Solving.SolverTaskObjects
{
    using Melmedex.Addins.Infrastructure.Solving.Interfaces;

    public class SolverTaskStartTag
    {
        public SolverTaskStartTag(string workingDirectory, PersistedTaskData persistedRunData, UpdateOptions updateOptions)
        {
            WorkingDirectory = workingDirectory;
            PersistedRunData = persistedRunData;
            UpdateOptions = updateOptions;
        }

        public string WorkingDirectory { get; }
        public PersistedTaskData PersistedRunData { get; }
        public UpdateOptions UpdateOptions { get; }
    }

    public class SolverBackgroundTask : SolverTask
    {
        public SolverBackgroundTask(string name, DataObject owner, bool persistData) : base(name, owner, persistData) { }
    }

    public class SolverMultimodeForegroundTask : SolverTask
    {
        public SolverMultimodeForegroundTask(string name, DataObject owner, bool persistData) : base(name, owner, persistData) { }
    }

    public class SolverRsmTask : SolverTask
    {
        public SolverRsmTask(string name, DataObject owner, bool persistData) : base(name, owner, persistData) { }
    }

    /// <summary>The add-in's factory for its solver tasks and their settings.</summary>
    public abstract class SolverTaskCreator
    {
        protected abstract bool ForceDefaultSandboxModeForDpViaRsm { get; }
        protected abstract SandboxMode DefaultSandboxMode { get; }
        protected abstract bool RequiresPersistedTaskData { get; }
        public abstract string SolverTag { get; }
        public abstract IEnumerable<string> SecPluginNames { get; }
        public abstract IEnumerable<string> SecBootstrapPluginNames { get; }
        public abstract bool BootstrapApplication { get; }
        public abstract bool BootstrapArguments { get; }
        protected abstract PersistedTaskData CreatePersistedTaskData(SolverTask solverTask);
        protected abstract SolverTaskSandboxInformation CreateSandboxInformation(SandboxMode sandboxMode);
        protected abstract SolverTask CreateSolverTaskForBackground();
        protected abstract SolverTask CreateSolverTaskForForeground();
        protected abstract SolverTask CreateSolverTaskForRsm();
        protected abstract SolverTaskStartTag CreateStartTag(PersistedTaskData persistedTaskData, UpdateOptions updateOptions);

        internal SolverTask CreateTask(JobRunMode updateOption, UpdateOptions updateOptions)
        {
            if (updateOptions != null && updateOptions.IsProjectOrDpUpdateViaRsm)
            {
                return CreateSolverTaskForRsm();
            }
            switch (updateOption)
            {
                case JobRunMode.RemoteSolveManager:
                case JobRunMode.SubmitToRemoteSolveManager:
                case JobRunMode.SubmitToRemoteSolveManagerOnly:
                    return CreateSolverTaskForRsm();
                case JobRunMode.ForceForeground:
                    return CreateSolverTaskForForeground();
                default:
                    return CreateSolverTaskForBackground();
            }
        }

        internal SolverTaskStartTag StartTag(SolverTask task, UpdateOptions updateOptions)
        {
            return CreateStartTag(RequiresPersistedTaskData ? CreatePersistedTaskData(task) : null, updateOptions);
        }

        internal SandboxMode SandboxModeFor(UpdateOptions updateOptions)
        {
            return CreateSandboxInformation(DefaultSandboxMode).SandboxMode;
        }
    }

    /// <summary>The working directory a task runs in.</summary>
    internal class TaskWorkingDirectory : IOwnWorkingDirectory
    {
        public string WorkingDirectory { get; set; }
    }

    /// <summary>The plain job manager's start of a background update: it hands the component's solver task to the component and
    /// reports it pending; it runs no task, so it never reports one as done.</summary>
    public class SolverTaskUpdateStarter
    {
        private readonly SolverTaskCreator _creator;

        public SolverTaskUpdateStarter(SolverTaskCreator creator)
        {
            _creator = creator;
        }

        public UpdateState StartUpdate(DataObject component, ComponentSolveSettingsEntity settings, UpdateOptions updateOptions)
        {
            var starter = (ICanStartSolverTask)component;
            updateOptions = updateOptions ?? new UpdateOptions();
            var task = _creator.CreateTask(settings.UpdateOption, updateOptions);
            var startTag = _creator.StartTag(task, updateOptions);
            task.WorkingDirectory = startTag.WorkingDirectory;
            var workingDirectory = new TaskWorkingDirectory { WorkingDirectory = startTag.WorkingDirectory };
            starter.BeforeStartSolverTask(task, startTag);
            starter.CreateTaskDefinition(task, startTag, _creator.SandboxModeFor(updateOptions));
            starter.AfterStartSolverTask(task, startTag, workingDirectory);
            return new UpdateState { State = State.SolutionPending };
        }
    }
}

namespace Melmedex.Addins.Infrastructure.Solving.Commands
{
    /// <summary>Base of the add-in's command that starts polling a running task's output files.</summary>
    public abstract class SolverTaskStartPollingCommand : ICommand
    {
        protected abstract ContainerKey ContainerKey { get; }
        protected abstract DataContainerReference DataContainerReference { get; }

        public virtual void Execute(IFullContext context)
        {
            var container = (DataObjectContainer)context.Project.GetContainerObject(DataContainerReference, ContainerKey);
            var settings = container.GetDataObjectsByType<ComponentSolveSettingsEntity>().FirstOrDefault();
            if (settings != null)
            {
                settings.EnablePolling = true;
            }
        }
    }
}

namespace Melmedex.Addins.Infrastructure.Exceptions
{
    /// <summary>The working directory a solver task owns while it runs.</summary>
    public interface IOwnWorkingDirectory
    {
        string WorkingDirectory { get; }
    }

    public class ReconnectResults
    {
        public ReconnectResults(bool succeeded)
        {
            Succeeded = succeeded;
        }

        public bool Succeeded { get; }
    }

    public class UserReadableUpdateFailureException : UserReadableFailureException
    {
        public UserReadableUpdateFailureException(string message, Exception inner) : base(message, inner) { }
    }
}

namespace Melmedex.Addins.Infrastructure.Providers.Objects.Interfaces
{
    /// <summary>The solution settings a solver job reads.</summary>
    public interface ISolutionSettingsEntityProvider
    {
        Melmedex.JobManager.Data.SolverCommand.SolutionOptions UpdateOption { get; }
    }

    public interface IUadpInformationProvider
    {
    }
}
