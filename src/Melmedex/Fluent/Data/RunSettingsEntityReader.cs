#pragma warning disable 109
using System;
using System.Collections.Generic;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;

namespace Melmedex.Fluent.Data {
/// <summary>
/// The generated-code attribute lets analyzers and coverage tools recognise the class as tool
/// output. It does not change how any property reads its data.
/// </summary>
[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    /// <summary>
    /// Inheritable read-only accessor for entities of type RunSettings. 
    /// </summary>
    public class RunSettingsEntityReader
    {

        /// <summary>
        /// As a const, this value is compiled into every assembly that refers to it, so changing it
        /// means rebuilding those callers too. The constructor compares each incoming reference's
        /// Type against it.
        /// </summary>
        public const string TypeString = "RunSettings";

        /* Underlying DataReference */
        protected readonly DataReference _entity;

        /* ProjectSchematic instance */
        private readonly IReadDataModel _project;
        

        /// <summary>
        /// Initializes a new instance of the <see cref="RunSettingsEntityReader" /> class.
        /// </summary>
        /// <param name="entityReference">Entity reference.</param>
        /// <param name="project">ProjectSchematic instance containing the underlying data.</param>
        public RunSettingsEntityReader(DataReference entityReference, IReadDataModel project)
        {
            // Rejects a reference to any other entity type before anything is stored, so later
            // property reads always target a RunSettings entity. The comparison is exact: a Type
            // of "RunSettings" passes, while "runsettings" or "RunSettings " with a trailing space
            // throws ArgumentException, and the exception text includes the reference's
            // DataIdentifier.
            if (entityReference.Type != TypeString)
                throw new ArgumentException("entityReference", "Expected entity of type RunSettings, got " + entityReference.DataIdentifier);
            
            // Both fields are readonly, so a reader stays bound to this one entity and model for
            // its whole life. To read a different entity, create a new reader.
            _entity = entityReference;
            // The model is not checked for null here. A null model is stored without complaint and
            // fails with a NullReferenceException only when a property is first read.
            _project = project;
        }

        /// <summary>
        /// Gets the value of the UseUpstreamLauncherSettings property. 
        /// </summary>
        public bool UseUpstreamLauncherSettings
        {
            get
            {
                // The stored value is unboxed straight to bool. A boxed true returns true, but a
                // null value throws NullReferenceException, and a boxed string such as "True"
                // throws InvalidCastException, because unboxing performs no conversion.
                return ((bool)_project.GetProperty(_entity, "UseUpstreamLauncherSettings"));
            }
        }

        /// <summary>
        /// Gets the value of the Dimension property. 
        /// </summary>
        public object Dimension
        {
            get
            {
                // Returned as a raw object with no cast, so whatever the model holds, null
                // included, reaches the caller unchanged. Any type check is left to the caller.
                return _project.GetProperty(_entity, "Dimension");
            }
        }

        /// <summary>
        /// Gets the value of the Precision property. 
        /// </summary>
        public object Precision
        {
            get
            {
                // Nothing is cached, and every read calls GetProperty again. A later read of
                // Precision therefore reflects whatever the model returns at that moment, so copy
                // the value into a local if one consistent answer is needed across several uses.
                return _project.GetProperty(_entity, "Precision");
            }
        }

        /// <summary>
        /// Gets the value of the Initialization property. 
        /// </summary>
        public object Initialization
        {
            get
            {
                // The key must match the data model's property name character for character.
                // Because it is a plain literal, renaming this property does not rename the key,
                // and a mismatch only shows up at run time.
                return _project.GetProperty(_entity, "Initialization");
            }
        }

        /// <summary>
        /// Gets the value of the InitSolutionDataFile property. 
        /// </summary>
        public string InitSolutionDataFile
        {
            get
            {
                // A reference cast to string lets null through, so if the model returns null the
                // caller gets null rather than an empty string. A value of any other type throws
                // InvalidCastException.
                return ((string)_project.GetProperty(_entity, "InitSolutionDataFile"));
            }
        }

        /// <summary>
        /// Gets the value of the ShowLauncher property. 
        /// </summary>
        public object ShowLauncher
        {
            get
            {
                // To test this boxed value against a flag, use Equals(true) or a pattern such as
                // "is bool b && b". The == operator between two object values compares references,
                // so it can report false even when both hold true.
                return _project.GetProperty(_entity, "ShowLauncher");
            }
        }

        /// <summary>
        /// Gets the value of the DisplayMesh property. 
        /// </summary>
        public object DisplayMesh
        {
            get
            {
                // A value of any type passes through here, so a caller that unboxes it, for
                // example with (bool)DisplayMesh, takes on the same null and wrong-type exceptions
                // the typed properties raise internally.
                return _project.GetProperty(_entity, "DisplayMesh");
            }
        }

        /// <summary>
        /// Gets the value of the EmbedGraphicsWindows property. 
        /// </summary>
        public object EmbedGraphicsWindows
        {
            get
            {
                // Each access goes through the model's GetProperty with this entity reference. The
                // reader itself holds no copy of the value, so two readers over the same entity
                // and model see the same data.
                return _project.GetProperty(_entity, "EmbedGraphicsWindows");
            }
        }

        /// <summary>
        /// Gets the value of the WorkbenchColorScheme property. 
        /// </summary>
        public object WorkbenchColorScheme
        {
            get
            {
                // Returned untyped, so the result may be a boxed enum, a string or something else,
                // depending on what the model stores. Nothing in this class narrows it.
                return _project.GetProperty(_entity, "WorkbenchColorScheme");
            }
        }

        /// <summary>
        /// Gets the value of the LoadACTStartPage property. 
        /// </summary>
        public object LoadACTStartPage
        {
            get
            {
                // The property key and the C# property name are the same here, which is also true
                // of every other getter in the class. Keep that pairing when adding a property.
                return _project.GetProperty(_entity, "LoadACTStartPage");
            }
        }

        /// <summary>
        /// Gets the value of the UseJobScheduler property. 
        /// </summary>
        public object UseJobScheduler
        {
            get
            {
                // Raw object result. Reading this flag does not read JobScheduler or any other
                // related property; each getter fetches exactly one key.
                return _project.GetProperty(_entity, "UseJobScheduler");
            }
        }

        /// <summary>
        /// Gets the value of the FluentRootEnv property. 
        /// </summary>
        public string FluentRootEnv
        {
            get
            {
                // Same string cast as InitSolutionDataFile: null passes as null, and a value of
                // another type throws InvalidCastException rather than being turned into text with
                // ToString.
                return ((string)_project.GetProperty(_entity, "FluentRootEnv"));
            }
        }

        /// <summary>
        /// Gets the value of the UseJournalFile property. 
        /// </summary>
        public object UseJournalFile
        {
            get
            {
                // Whether journaling is on comes back as an untyped value, while JournalFile below
                // comes back as a string. The two are separate model reads with no link enforced
                // here.
                return _project.GetProperty(_entity, "UseJournalFile");
            }
        }

        /// <summary>
        /// Gets the value of the JournalFile property. 
        /// </summary>
        public string JournalFile
        {
            get
            {
                // The path is returned exactly as stored. No trimming, quoting or existence check
                // is done, so an empty string or a relative path reaches the caller as is.
                return ((string)_project.GetProperty(_entity, "JournalFile"));
            }
        }

        /// <summary>
        /// Gets the value of the SetupCompilationEnvironment property. 
        /// </summary>
        public object SetupCompilationEnvironment
        {
            get
            {
                // Untyped pass-through. A null result means the model returned null for this key;
                // the reader adds no default of its own.
                return _project.GetProperty(_entity, "SetupCompilationEnvironment");
            }
        }

        /// <summary>
        /// Gets the value of the UDFPath property. 
        /// </summary>
        public string UDFPath
        {
            get
            {
                // Another string read. A caller that needs a non-null path must handle null
                // itself, for example with UDFPath ?? string.Empty.
                return ((string)_project.GetProperty(_entity, "UDFPath"));
            }
        }

        /// <summary>
        /// Gets the value of the EnvPath property. 
        /// </summary>
        public Dictionary<string, string> EnvPath
        {
            get
            {
                // The cast succeeds only if the returned object is a Dictionary<string, string> or
                // a type derived from it. A Dictionary<string, object> throws
                // InvalidCastException, and null passes as null. The cast makes no copy, so a
                // caller adding entries changes whatever object GetProperty handed back.
                return ((Dictionary<string,string>)_project.GetProperty(_entity, "EnvPath"));
            }
        }

        /// <summary>
        /// Gets the value of the PrePostOnly property. 
        /// </summary>
        public object PrePostOnly
        {
            get
            {
                // Untyped flag read. See ShowLauncher for comparing boxed values safely.
                return _project.GetProperty(_entity, "PrePostOnly");
            }
        }

        /// <summary>
        /// Gets the value of the RunParallel property. 
        /// </summary>
        public object RunParallel
        {
            get
            {
                // Raw object. Reading this value does not read or check NumberOfProcessors, so a
                // caller combining the two must fetch both.
                return _project.GetProperty(_entity, "RunParallel");
            }
        }

        /// <summary>
        /// Gets the value of the NumberOfProcessorsMeshing property. 
        /// </summary>
        public int NumberOfProcessorsMeshing
        {
            get
            {
                // Unboxing to int needs a boxed int exactly. A boxed 8 returns 8, while a boxed
                // long 8L or a double 8.0 throws InvalidCastException, and null throws
                // NullReferenceException.
                return ((int)_project.GetProperty(_entity, "NumberOfProcessorsMeshing"));
            }
        }

        /// <summary>
        /// Gets the value of the NumberOfProcessors property. 
        /// </summary>
        public int NumberOfProcessors
        {
            get
            {
                // No range check is made here. Zero or a negative count stored in the model is
                // returned unchanged.
                return ((int)_project.GetProperty(_entity, "NumberOfProcessors"));
            }
        }

        /// <summary>
        /// Gets the value of the NumberOfGPGPUs property. 
        /// </summary>
        public int NumberOfGPGPUs
        {
            get
            {
                // Follows the same int unboxing rule as NumberOfProcessorsMeshing, so a model
                // value of any other numeric type fails here instead of being converted.
                return ((int)_project.GetProperty(_entity, "NumberOfGPGPUs"));
            }
        }

        /// <summary>
        /// Gets the value of the Interconnect property. 
        /// </summary>
        public string Interconnect
        {
            get
            {
                // String read with no validation against any list of allowed values. Whatever text
                // the model holds is returned.
                return ((string)_project.GetProperty(_entity, "Interconnect"));
            }
        }

        /// <summary>
        /// Gets the value of the MpiType property. 
        /// </summary>
        public string MpiType
        {
            get
            {
                // Null or free text is returned as is. Any comparison against known values is left
                // to the caller.
                return ((string)_project.GetProperty(_entity, "MpiType"));
            }
        }

        /// <summary>
        /// Gets the value of the UseSharedMemory property. 
        /// </summary>
        public object UseSharedMemory
        {
            get
            {
                // Untyped pass-through, read independently of the MPI and interconnect strings
                // above.
                return _project.GetProperty(_entity, "UseSharedMemory");
            }
        }

        /// <summary>
        /// Gets the value of the MachineSpec property. 
        /// </summary>
        public object MachineSpec
        {
            get
            {
                // Returned as object. Callers that switch on this value decide whether MachineList
                // or MachineFileName applies; this class reads each one separately.
                return _project.GetProperty(_entity, "MachineSpec");
            }
        }

        /// <summary>
        /// Gets the value of the MachineList property. 
        /// </summary>
        public string MachineList
        {
            get
            {
                // The machine list comes back as a single string. Any splitting into separate host
                // entries is left to the caller.
                return ((string)_project.GetProperty(_entity, "MachineList"));
            }
        }

        /// <summary>
        /// Gets the value of the MachineFileName property. 
        /// </summary>
        public string MachineFileName
        {
            get
            {
                // A file name string, returned without any path resolution or existence check.
                return ((string)_project.GetProperty(_entity, "MachineFileName"));
            }
        }

        /// <summary>
        /// Gets the value of the CachePassword property. 
        /// </summary>
        public bool CachePassword
        {
            get
            {
                // Like UseUpstreamLauncherSettings, this unboxes to bool, so a model that returns
                // null for this key makes the getter throw instead of returning false.
                return ((bool)_project.GetProperty(_entity, "CachePassword"));
            }
        }

        /// <summary>
        /// Gets the value of the ConvertUNCPath property. 
        /// </summary>
        public bool ConvertUNCPath
        {
            get
            {
                // Bool unboxing again. A boxed int 1 throws InvalidCastException rather than
                // reading as true.
                return ((bool)_project.GetProperty(_entity, "ConvertUNCPath"));
            }
        }

        /// <summary>
        /// Gets the value of the ClusterHeadNode property. 
        /// </summary>
        public string ClusterHeadNode
        {
            get
            {
                // String read. An empty string and null are both possible results, and this getter
                // does not tell them apart.
                return ((string)_project.GetProperty(_entity, "ClusterHeadNode"));
            }
        }

        /// <summary>
        /// Gets the value of the ClusterJobTemplate property. 
        /// </summary>
        public string ClusterJobTemplate
        {
            get
            {
                // Returned as stored. Nothing here checks the template name against anything.
                return ((string)_project.GetProperty(_entity, "ClusterJobTemplate"));
            }
        }

        /// <summary>
        /// Gets the value of the ClusterNodeGroup property. 
        /// </summary>
        public string ClusterNodeGroup
        {
            get
            {
                // Plain string read of the node group, with the usual null pass-through.
                return ((string)_project.GetProperty(_entity, "ClusterNodeGroup"));
            }
        }

        /// <summary>
        /// Gets the value of the ClusterProcessorUnit property. 
        /// </summary>
        public object ClusterProcessorUnit
        {
            get
            {
                // Untyped value. Its relation to NumberOfProcessors is not applied here; both are
                // read separately.
                return _project.GetProperty(_entity, "ClusterProcessorUnit");
            }
        }

        /// <summary>
        /// Gets the value of the StartWhenResourcesAvailable property. 
        /// </summary>
        public object StartWhenResourcesAvailable
        {
            get
            {
                // Raw object flag. Test it with Equals or pattern matching rather than ==.
                return _project.GetProperty(_entity, "StartWhenResourcesAvailable");
            }
        }

        /// <summary>
        /// Gets the value of the CreateJobSubmissionXML property. 
        /// </summary>
        public object CreateJobSubmissionXML
        {
            get
            {
                // Untyped. Reading this flag does not read JobSubmissionXmlFile.
                return _project.GetProperty(_entity, "CreateJobSubmissionXML");
            }
        }

        /// <summary>
        /// Gets the value of the JobSubmissionXmlFile property. 
        /// </summary>
        public string JobSubmissionXmlFile
        {
            get
            {
                // String read of the file name, with no check that it exists or ends in any
                // particular extension.
                return ((string)_project.GetProperty(_entity, "JobSubmissionXmlFile"));
            }
        }

        /// <summary>
        /// Gets the value of the JobScheduler property. 
        /// </summary>
        public object JobScheduler
        {
            get
            {
                // Raw object. Whatever form the model uses for the scheduler choice reaches the
                // caller unchanged.
                return _project.GetProperty(_entity, "JobScheduler");
            }
        }

        /// <summary>
        /// Gets the value of the UseLSFQueue property. 
        /// </summary>
        public object UseLSFQueue
        {
            get
            {
                // Untyped flag. It is read separately from LSFQueue below, so a queue name can be
                // present whatever this flag holds.
                return _project.GetProperty(_entity, "UseLSFQueue");
            }
        }

        /// <summary>
        /// Gets the value of the LSFQueue property. 
        /// </summary>
        public string LSFQueue
        {
            get
            {
                // String read. Null passes through if the model holds no text.
                return ((string)_project.GetProperty(_entity, "LSFQueue"));
            }
        }

        /// <summary>
        /// Gets the value of the UseLSFCheckpoint property. 
        /// </summary>
        public object UseLSFCheckpoint
        {
            get
            {
                // Raw object flag, read on its own with no check against the other LSF checkpoint
                // properties.
                return _project.GetProperty(_entity, "UseLSFCheckpoint");
            }
        }

        /// <summary>
        /// Gets the value of the UseCheckpointDirectory property. 
        /// </summary>
        public object UseCheckpointDirectory
        {
            get
            {
                // Untyped pass-through, read independently of LSFCheckpointDirectory.
                return _project.GetProperty(_entity, "UseCheckpointDirectory");
            }
        }

        /// <summary>
        /// Gets the value of the LSFCheckpointDirectory property. 
        /// </summary>
        public string LSFCheckpointDirectory
        {
            get
            {
                // The directory string is returned without normalisation. Trailing separators or
                // relative forms are kept as stored.
                return ((string)_project.GetProperty(_entity, "LSFCheckpointDirectory"));
            }
        }

        /// <summary>
        /// Gets the value of the LSFUseAutomaticCheckpointing property. 
        /// </summary>
        public object LSFUseAutomaticCheckpointing
        {
            get
            {
                // Raw object. Combine it with LSFCheckpointPeriod in the caller if both matter.
                return _project.GetProperty(_entity, "LSFUseAutomaticCheckpointing");
            }
        }

        /// <summary>
        /// Gets the value of the LSFCheckpointPeriod property. 
        /// </summary>
        public int LSFCheckpointPeriod
        {
            get
            {
                // Int unboxing with no unit conversion and no lower bound. A stored 0 is returned
                // as 0, and a boxed long throws InvalidCastException.
                return ((int)_project.GetProperty(_entity, "LSFCheckpointPeriod"));
            }
        }

        /// <summary>
        /// Gets the value of the SGEQMaster property. 
        /// </summary>
        public string SGEQMaster
        {
            get
            {
                // String read of the master host, with null passed through.
                return ((string)_project.GetProperty(_entity, "SGEQMaster"));
            }
        }

        /// <summary>
        /// Gets the value of the SGEQueue property. 
        /// </summary>
        public string SGEQueue
        {
            get
            {
                // Queue name as stored. No validation is done.
                return ((string)_project.GetProperty(_entity, "SGEQueue"));
            }
        }

        /// <summary>
        /// Gets the value of the SGEPE property. 
        /// </summary>
        public string SGEPE
        {
            get
            {
                // Returned as a plain string, exactly as the model holds it.
                return ((string)_project.GetProperty(_entity, "SGEPE"));
            }
        }

        /// <summary>
        /// Gets the value of the SGEUseSettings property. 
        /// </summary>
        public object SGEUseSettings
        {
            get
            {
                // Untyped flag. It does not gate the read of SGESettings; both can be read at any
                // time.
                return _project.GetProperty(_entity, "SGEUseSettings");
            }
        }

        /// <summary>
        /// Gets the value of the SGESettings property. 
        /// </summary>
        public string SGESettings
        {
            get
            {
                // Free-form settings text is returned whole. Any parsing is left to the caller.
                return ((string)_project.GetProperty(_entity, "SGESettings"));
            }
        }

        /// <summary>
        /// Gets the value of the RemoteRunOnLinux property. 
        /// </summary>
        public object RemoteRunOnLinux
        {
            get
            {
                // Raw object. None of the Remote* strings below depends on it inside this class.
                return _project.GetProperty(_entity, "RemoteRunOnLinux");
            }
        }

        /// <summary>
        /// Gets the value of the RemoteFluentRootPath property. 
        /// </summary>
        public string RemoteFluentRootPath
        {
            get
            {
                // Remote root path string, returned without any path-style conversion.
                return ((string)_project.GetProperty(_entity, "RemoteFluentRootPath"));
            }
        }

        /// <summary>
        /// Gets the value of the RemoteRshCommand property. 
        /// </summary>
        public object RemoteRshCommand
        {
            get
            {
                // Untyped, unlike RemoteRshOtherCommand, which is cast to string. A caller must
                // check this value's type before using it.
                return _project.GetProperty(_entity, "RemoteRshCommand");
            }
        }

        /// <summary>
        /// Gets the value of the RemoteUseHost property. 
        /// </summary>
        public object RemoteUseHost
        {
            get
            {
                // Raw object flag, read independently of RemoteHostName.
                return _project.GetProperty(_entity, "RemoteUseHost");
            }
        }

        /// <summary>
        /// Gets the value of the RemoteHostName property. 
        /// </summary>
        public string RemoteHostName
        {
            get
            {
                // Host name string. Null and empty are both passed through unchanged.
                return ((string)_project.GetProperty(_entity, "RemoteHostName"));
            }
        }

        /// <summary>
        /// Gets the value of the RemoteUseWorkingDirectory property. 
        /// </summary>
        public object RemoteUseWorkingDirectory
        {
            get
            {
                // Untyped flag, read separately from RemoteWorkingDirectory.
                return _project.GetProperty(_entity, "RemoteUseWorkingDirectory");
            }
        }

        /// <summary>
        /// Gets the value of the RemoteWorkingDirectory property. 
        /// </summary>
        public string RemoteWorkingDirectory
        {
            get
            {
                // Directory string, returned exactly as stored in the model.
                return ((string)_project.GetProperty(_entity, "RemoteWorkingDirectory"));
            }
        }

        /// <summary>
        /// Gets the value of the RemoteRshOtherCommand property. 
        /// </summary>
        public string RemoteRshOtherCommand
        {
            get
            {
                // String cast, so a non-string value stored under this key throws
                // InvalidCastException on read.
                return ((string)_project.GetProperty(_entity, "RemoteRshOtherCommand"));
            }
        }

        /// <summary />
        public static bool GetUseUpstreamLauncherSettings(DataReference entity, IReadDataModel project) {
            // Builds a throwaway reader for one read, so the RunSettings type check runs on every
            // call. An entity of another type throws ArgumentException before the model is
            // queried. When several values are needed from one entity, a single reader instance
            // avoids repeating the check.
            return new RunSettingsEntityReader(entity, project).UseUpstreamLauncherSettings;
        }

        /// <summary />
        public static void SetUseUpstreamLauncherSettings(DataReference entity, bool UseUpstreamLauncherSettings, Project project) {
            // Writing needs a Project rather than the read-only IReadDataModel interface, so the
            // setter's third parameter has a different type from the getter's. The parameter
            // shares the property's name: on the right of the assignment it is the method
            // argument, on the left it is the writer's property.
            new RunSettingsEntityWriter(entity, project).UseUpstreamLauncherSettings = UseUpstreamLauncherSettings;
        }

        /// <summary />
        public static object GetDimension(DataReference entity, IReadDataModel project) {
            // Returns the same raw object the Dimension property gives. No cast or default is
            // added by this shortcut.
            return new RunSettingsEntityReader(entity, project).Dimension;
        }

        /// <summary />
        public static void SetDimension(DataReference entity, object Dimension, Project project) {
            // Any object is accepted, and this method performs no type check of its own before
            // handing the value to the writer.
            new RunSettingsEntityWriter(entity, project).Dimension = Dimension;
        }

        /// <summary />
        public static object GetPrecision(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).Precision;
        }

        /// <summary />
        public static void SetPrecision(DataReference entity, object Precision, Project project) {
            new RunSettingsEntityWriter(entity, project).Precision = Precision;
        }

        /// <summary />
        public static object GetInitialization(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).Initialization;
        }

        /// <summary />
        public static void SetInitialization(DataReference entity, object Initialization, Project project) {
            new RunSettingsEntityWriter(entity, project).Initialization = Initialization;
        }

        /// <summary />
        public static string GetInitSolutionDataFile(DataReference entity, IReadDataModel project) {
            // Same null and InvalidCastException behaviour as the InitSolutionDataFile property,
            // since it simply forwards to it.
            return new RunSettingsEntityReader(entity, project).InitSolutionDataFile;
        }

        /// <summary />
        public static void SetInitSolutionDataFile(DataReference entity, string InitSolutionDataFile, Project project) {
            // A null path can be passed in; this method forwards it to the writer without
            // checking.
            new RunSettingsEntityWriter(entity, project).InitSolutionDataFile = InitSolutionDataFile;
        }

        /// <summary />
        public static object GetShowLauncher(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).ShowLauncher;
        }

        /// <summary />
        public static void SetShowLauncher(DataReference entity, object ShowLauncher, Project project) {
            new RunSettingsEntityWriter(entity, project).ShowLauncher = ShowLauncher;
        }

        /// <summary />
        public static object GetDisplayMesh(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).DisplayMesh;
        }

        /// <summary />
        public static void SetDisplayMesh(DataReference entity, object DisplayMesh, Project project) {
            new RunSettingsEntityWriter(entity, project).DisplayMesh = DisplayMesh;
        }

        /// <summary />
        public static object GetEmbedGraphicsWindows(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).EmbedGraphicsWindows;
        }

        /// <summary />
        public static void SetEmbedGraphicsWindows(DataReference entity, object EmbedGraphicsWindows, Project project) {
            new RunSettingsEntityWriter(entity, project).EmbedGraphicsWindows = EmbedGraphicsWindows;
        }

        /// <summary />
        public static object GetWorkbenchColorScheme(DataReference entity, IReadDataModel project) {
            // Result is untyped. Callers of this shortcut face the same boxed-value comparison
            // rules as callers of the property.
            return new RunSettingsEntityReader(entity, project).WorkbenchColorScheme;
        }

        /// <summary />
        public static void SetWorkbenchColorScheme(DataReference entity, object WorkbenchColorScheme, Project project) {
            new RunSettingsEntityWriter(entity, project).WorkbenchColorScheme = WorkbenchColorScheme;
        }

        /// <summary />
        public static object GetLoadACTStartPage(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).LoadACTStartPage;
        }

        /// <summary />
        public static void SetLoadACTStartPage(DataReference entity, object LoadACTStartPage, Project project) {
            new RunSettingsEntityWriter(entity, project).LoadACTStartPage = LoadACTStartPage;
        }

        /// <summary />
        public static object GetUseJobScheduler(DataReference entity, IReadDataModel project) {
            // Forwards to a new reader, so a wrong entity type throws ArgumentException here
            // rather than returning null.
            return new RunSettingsEntityReader(entity, project).UseJobScheduler;
        }

        /// <summary />
        public static void SetUseJobScheduler(DataReference entity, object UseJobScheduler, Project project) {
            new RunSettingsEntityWriter(entity, project).UseJobScheduler = UseJobScheduler;
        }

        /// <summary />
        public static string GetFluentRootEnv(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).FluentRootEnv;
        }

        /// <summary />
        public static void SetFluentRootEnv(DataReference entity, string FluentRootEnv, Project project) {
            new RunSettingsEntityWriter(entity, project).FluentRootEnv = FluentRootEnv;
        }

        /// <summary />
        public static object GetUseJournalFile(DataReference entity, IReadDataModel project) {
            // One model read per call. Calling several static getters in a row for one entity
            // repeats the type check each time.
            return new RunSettingsEntityReader(entity, project).UseJournalFile;
        }

        /// <summary />
        public static void SetUseJournalFile(DataReference entity, object UseJournalFile, Project project) {
            new RunSettingsEntityWriter(entity, project).UseJournalFile = UseJournalFile;
        }

        /// <summary />
        public static string GetJournalFile(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).JournalFile;
        }

        /// <summary />
        public static void SetJournalFile(DataReference entity, string JournalFile, Project project) {
            new RunSettingsEntityWriter(entity, project).JournalFile = JournalFile;
        }

        /// <summary />
        public static object GetSetupCompilationEnvironment(DataReference entity, IReadDataModel project) {
            // Raw object result, returned exactly as the property gives it.
            return new RunSettingsEntityReader(entity, project).SetupCompilationEnvironment;
        }

        /// <summary />
        public static void SetSetupCompilationEnvironment(DataReference entity, object SetupCompilationEnvironment, Project project) {
            new RunSettingsEntityWriter(entity, project).SetupCompilationEnvironment = SetupCompilationEnvironment;
        }

        /// <summary />
        public static string GetUDFPath(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).UDFPath;
        }

        /// <summary />
        public static void SetUDFPath(DataReference entity, string UDFPath, Project project) {
            new RunSettingsEntityWriter(entity, project).UDFPath = UDFPath;
        }

        /// <summary />
        public static Dictionary<string, string> GetEnvPath(DataReference entity, IReadDataModel project) {
            // Returns the model's object through the EnvPath cast, so the result can be null and
            // is not a copy made by this method.
            return new RunSettingsEntityReader(entity, project).EnvPath;
        }

        /// <summary />
        public static void SetEnvPath(DataReference entity, Dictionary<string, string> EnvPath, Project project) {
            // The dictionary reference is passed to the writer as is. This method itself makes no
            // copy of it.
            new RunSettingsEntityWriter(entity, project).EnvPath = EnvPath;
        }

        /// <summary />
        public static object GetPrePostOnly(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).PrePostOnly;
        }

        /// <summary />
        public static void SetPrePostOnly(DataReference entity, object PrePostOnly, Project project) {
            new RunSettingsEntityWriter(entity, project).PrePostOnly = PrePostOnly;
        }

        /// <summary />
        public static object GetRunParallel(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).RunParallel;
        }

        /// <summary />
        public static void SetRunParallel(DataReference entity, object RunParallel, Project project) {
            new RunSettingsEntityWriter(entity, project).RunParallel = RunParallel;
        }

        /// <summary />
        public static int GetNumberOfProcessorsMeshing(DataReference entity, IReadDataModel project) {
            // Forwards to the int unboxing in NumberOfProcessorsMeshing, so a non-int model value
            // throws here too.
            return new RunSettingsEntityReader(entity, project).NumberOfProcessorsMeshing;
        }

        /// <summary />
        public static void SetNumberOfProcessorsMeshing(DataReference entity, int NumberOfProcessorsMeshing, Project project) {
            // The int parameter means a caller holding a long must convert it first. An unchecked
            // explicit cast from a long larger than int.MaxValue wraps to a negative number at the
            // call site.
            new RunSettingsEntityWriter(entity, project).NumberOfProcessorsMeshing = NumberOfProcessorsMeshing;
        }

        /// <summary />
        public static int GetNumberOfProcessors(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).NumberOfProcessors;
        }

        /// <summary />
        public static void SetNumberOfProcessors(DataReference entity, int NumberOfProcessors, Project project) {
            // No range check is made here. Zero or a negative count is forwarded to the writer
            // unchanged.
            new RunSettingsEntityWriter(entity, project).NumberOfProcessors = NumberOfProcessors;
        }

        /// <summary />
        public static int GetNumberOfGPGPUs(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).NumberOfGPGPUs;
        }

        /// <summary />
        public static void SetNumberOfGPGPUs(DataReference entity, int NumberOfGPGPUs, Project project) {
            // Same int handling as the other count setters: the value is forwarded without any
            // bound.
            new RunSettingsEntityWriter(entity, project).NumberOfGPGPUs = NumberOfGPGPUs;
        }

        /// <summary />
        public static string GetInterconnect(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).Interconnect;
        }

        /// <summary />
        public static void SetInterconnect(DataReference entity, string Interconnect, Project project) {
            new RunSettingsEntityWriter(entity, project).Interconnect = Interconnect;
        }

        /// <summary />
        public static string GetMpiType(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).MpiType;
        }

        /// <summary />
        public static void SetMpiType(DataReference entity, string MpiType, Project project) {
            new RunSettingsEntityWriter(entity, project).MpiType = MpiType;
        }

        /// <summary />
        public static object GetUseSharedMemory(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).UseSharedMemory;
        }

        /// <summary />
        public static void SetUseSharedMemory(DataReference entity, object UseSharedMemory, Project project) {
            new RunSettingsEntityWriter(entity, project).UseSharedMemory = UseSharedMemory;
        }

        /// <summary />
        public static object GetMachineSpec(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).MachineSpec;
        }

        /// <summary />
        public static void SetMachineSpec(DataReference entity, object MachineSpec, Project project) {
            new RunSettingsEntityWriter(entity, project).MachineSpec = MachineSpec;
        }

        /// <summary />
        public static string GetMachineList(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).MachineList;
        }

        /// <summary />
        public static void SetMachineList(DataReference entity, string MachineList, Project project) {
            new RunSettingsEntityWriter(entity, project).MachineList = MachineList;
        }

        /// <summary />
        public static string GetMachineFileName(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).MachineFileName;
        }

        /// <summary />
        public static void SetMachineFileName(DataReference entity, string MachineFileName, Project project) {
            new RunSettingsEntityWriter(entity, project).MachineFileName = MachineFileName;
        }

        /// <summary />
        public static bool GetCachePassword(DataReference entity, IReadDataModel project) {
            // Throws when the model holds null for this key, because the property unboxes straight
            // to bool.
            return new RunSettingsEntityReader(entity, project).CachePassword;
        }

        /// <summary />
        public static void SetCachePassword(DataReference entity, bool CachePassword, Project project) {
            // The bool is boxed when it reaches any object-typed storage. This method passes it to
            // the writer's typed property unchanged.
            new RunSettingsEntityWriter(entity, project).CachePassword = CachePassword;
        }

        /// <summary />
        public static bool GetConvertUNCPath(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).ConvertUNCPath;
        }

        /// <summary />
        public static void SetConvertUNCPath(DataReference entity, bool ConvertUNCPath, Project project) {
            new RunSettingsEntityWriter(entity, project).ConvertUNCPath = ConvertUNCPath;
        }

        /// <summary />
        public static string GetClusterHeadNode(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).ClusterHeadNode;
        }

        /// <summary />
        public static void SetClusterHeadNode(DataReference entity, string ClusterHeadNode, Project project) {
            new RunSettingsEntityWriter(entity, project).ClusterHeadNode = ClusterHeadNode;
        }

        /// <summary />
        public static string GetClusterJobTemplate(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).ClusterJobTemplate;
        }

        /// <summary />
        public static void SetClusterJobTemplate(DataReference entity, string ClusterJobTemplate, Project project) {
            new RunSettingsEntityWriter(entity, project).ClusterJobTemplate = ClusterJobTemplate;
        }

        /// <summary />
        public static string GetClusterNodeGroup(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).ClusterNodeGroup;
        }

        /// <summary />
        public static void SetClusterNodeGroup(DataReference entity, string ClusterNodeGroup, Project project) {
            new RunSettingsEntityWriter(entity, project).ClusterNodeGroup = ClusterNodeGroup;
        }

        /// <summary />
        public static object GetClusterProcessorUnit(DataReference entity, IReadDataModel project) {
            // Untyped result, passed on from the ClusterProcessorUnit property.
            return new RunSettingsEntityReader(entity, project).ClusterProcessorUnit;
        }

        /// <summary />
        public static void SetClusterProcessorUnit(DataReference entity, object ClusterProcessorUnit, Project project) {
            new RunSettingsEntityWriter(entity, project).ClusterProcessorUnit = ClusterProcessorUnit;
        }

        /// <summary />
        public static object GetStartWhenResourcesAvailable(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).StartWhenResourcesAvailable;
        }

        /// <summary />
        public static void SetStartWhenResourcesAvailable(DataReference entity, object StartWhenResourcesAvailable, Project project) {
            new RunSettingsEntityWriter(entity, project).StartWhenResourcesAvailable = StartWhenResourcesAvailable;
        }

        /// <summary />
        public static object GetCreateJobSubmissionXML(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).CreateJobSubmissionXML;
        }

        /// <summary />
        public static void SetCreateJobSubmissionXML(DataReference entity, object CreateJobSubmissionXML, Project project) {
            new RunSettingsEntityWriter(entity, project).CreateJobSubmissionXML = CreateJobSubmissionXML;
        }

        /// <summary />
        public static string GetJobSubmissionXmlFile(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).JobSubmissionXmlFile;
        }

        /// <summary />
        public static void SetJobSubmissionXmlFile(DataReference entity, string JobSubmissionXmlFile, Project project) {
            new RunSettingsEntityWriter(entity, project).JobSubmissionXmlFile = JobSubmissionXmlFile;
        }

        /// <summary />
        public static object GetJobScheduler(DataReference entity, IReadDataModel project) {
            // Raw object, returned exactly as the property gives it.
            return new RunSettingsEntityReader(entity, project).JobScheduler;
        }

        /// <summary />
        public static void SetJobScheduler(DataReference entity, object JobScheduler, Project project) {
            new RunSettingsEntityWriter(entity, project).JobScheduler = JobScheduler;
        }

        /// <summary />
        public static object GetUseLSFQueue(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).UseLSFQueue;
        }

        /// <summary />
        public static void SetUseLSFQueue(DataReference entity, object UseLSFQueue, Project project) {
            new RunSettingsEntityWriter(entity, project).UseLSFQueue = UseLSFQueue;
        }

        /// <summary />
        public static string GetLSFQueue(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).LSFQueue;
        }

        /// <summary />
        public static void SetLSFQueue(DataReference entity, string LSFQueue, Project project) {
            new RunSettingsEntityWriter(entity, project).LSFQueue = LSFQueue;
        }

        /// <summary />
        public static object GetUseLSFCheckpoint(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).UseLSFCheckpoint;
        }

        /// <summary />
        public static void SetUseLSFCheckpoint(DataReference entity, object UseLSFCheckpoint, Project project) {
            new RunSettingsEntityWriter(entity, project).UseLSFCheckpoint = UseLSFCheckpoint;
        }

        /// <summary />
        public static object GetUseCheckpointDirectory(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).UseCheckpointDirectory;
        }

        /// <summary />
        public static void SetUseCheckpointDirectory(DataReference entity, object UseCheckpointDirectory, Project project) {
            new RunSettingsEntityWriter(entity, project).UseCheckpointDirectory = UseCheckpointDirectory;
        }

        /// <summary />
        public static string GetLSFCheckpointDirectory(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).LSFCheckpointDirectory;
        }

        /// <summary />
        public static void SetLSFCheckpointDirectory(DataReference entity, string LSFCheckpointDirectory, Project project) {
            new RunSettingsEntityWriter(entity, project).LSFCheckpointDirectory = LSFCheckpointDirectory;
        }

        /// <summary />
        public static object GetLSFUseAutomaticCheckpointing(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).LSFUseAutomaticCheckpointing;
        }

        /// <summary />
        public static void SetLSFUseAutomaticCheckpointing(DataReference entity, object LSFUseAutomaticCheckpointing, Project project) {
            new RunSettingsEntityWriter(entity, project).LSFUseAutomaticCheckpointing = LSFUseAutomaticCheckpointing;
        }

        /// <summary />
        public static int GetLSFCheckpointPeriod(DataReference entity, IReadDataModel project) {
            // Forwards to the int unboxing in LSFCheckpointPeriod, with the same exceptions for
            // null or a non-int value.
            return new RunSettingsEntityReader(entity, project).LSFCheckpointPeriod;
        }

        /// <summary />
        public static void SetLSFCheckpointPeriod(DataReference entity, int LSFCheckpointPeriod, Project project) {
            // The period is forwarded without a lower bound, so 0 or a negative value reaches the
            // writer.
            new RunSettingsEntityWriter(entity, project).LSFCheckpointPeriod = LSFCheckpointPeriod;
        }

        /// <summary />
        public static string GetSGEQMaster(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).SGEQMaster;
        }

        /// <summary />
        public static void SetSGEQMaster(DataReference entity, string SGEQMaster, Project project) {
            new RunSettingsEntityWriter(entity, project).SGEQMaster = SGEQMaster;
        }

        /// <summary />
        public static string GetSGEQueue(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).SGEQueue;
        }

        /// <summary />
        public static void SetSGEQueue(DataReference entity, string SGEQueue, Project project) {
            new RunSettingsEntityWriter(entity, project).SGEQueue = SGEQueue;
        }

        /// <summary />
        public static string GetSGEPE(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).SGEPE;
        }

        /// <summary />
        public static void SetSGEPE(DataReference entity, string SGEPE, Project project) {
            new RunSettingsEntityWriter(entity, project).SGEPE = SGEPE;
        }

        /// <summary />
        public static object GetSGEUseSettings(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).SGEUseSettings;
        }

        /// <summary />
        public static void SetSGEUseSettings(DataReference entity, object SGEUseSettings, Project project) {
            new RunSettingsEntityWriter(entity, project).SGEUseSettings = SGEUseSettings;
        }

        /// <summary />
        public static string GetSGESettings(DataReference entity, IReadDataModel project) {
            // The whole settings text is returned in one string, with no parsing.
            return new RunSettingsEntityReader(entity, project).SGESettings;
        }

        /// <summary />
        public static void SetSGESettings(DataReference entity, string SGESettings, Project project) {
            // Free text, null included, is forwarded to the writer without checks.
            new RunSettingsEntityWriter(entity, project).SGESettings = SGESettings;
        }

        /// <summary />
        public static object GetRemoteRunOnLinux(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).RemoteRunOnLinux;
        }

        /// <summary />
        public static void SetRemoteRunOnLinux(DataReference entity, object RemoteRunOnLinux, Project project) {
            new RunSettingsEntityWriter(entity, project).RemoteRunOnLinux = RemoteRunOnLinux;
        }

        /// <summary />
        public static string GetRemoteFluentRootPath(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).RemoteFluentRootPath;
        }

        /// <summary />
        public static void SetRemoteFluentRootPath(DataReference entity, string RemoteFluentRootPath, Project project) {
            new RunSettingsEntityWriter(entity, project).RemoteFluentRootPath = RemoteFluentRootPath;
        }

        /// <summary />
        public static object GetRemoteRshCommand(DataReference entity, IReadDataModel project) {
            // Untyped result, unlike the string returned by GetRemoteRshOtherCommand.
            return new RunSettingsEntityReader(entity, project).RemoteRshCommand;
        }

        /// <summary />
        public static void SetRemoteRshCommand(DataReference entity, object RemoteRshCommand, Project project) {
            new RunSettingsEntityWriter(entity, project).RemoteRshCommand = RemoteRshCommand;
        }

        /// <summary />
        public static object GetRemoteUseHost(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).RemoteUseHost;
        }

        /// <summary />
        public static void SetRemoteUseHost(DataReference entity, object RemoteUseHost, Project project) {
            new RunSettingsEntityWriter(entity, project).RemoteUseHost = RemoteUseHost;
        }

        /// <summary />
        public static string GetRemoteHostName(DataReference entity, IReadDataModel project) {
            // Null or empty host names pass through this shortcut unchanged.
            return new RunSettingsEntityReader(entity, project).RemoteHostName;
        }

        /// <summary />
        public static void SetRemoteHostName(DataReference entity, string RemoteHostName, Project project) {
            new RunSettingsEntityWriter(entity, project).RemoteHostName = RemoteHostName;
        }

        /// <summary />
        public static object GetRemoteUseWorkingDirectory(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).RemoteUseWorkingDirectory;
        }

        /// <summary />
        public static void SetRemoteUseWorkingDirectory(DataReference entity, object RemoteUseWorkingDirectory, Project project) {
            new RunSettingsEntityWriter(entity, project).RemoteUseWorkingDirectory = RemoteUseWorkingDirectory;
        }

        /// <summary />
        public static string GetRemoteWorkingDirectory(DataReference entity, IReadDataModel project) {
            return new RunSettingsEntityReader(entity, project).RemoteWorkingDirectory;
        }

        /// <summary />
        public static void SetRemoteWorkingDirectory(DataReference entity, string RemoteWorkingDirectory, Project project) {
            // The directory string is forwarded as given. This method does no path normalisation.
            new RunSettingsEntityWriter(entity, project).RemoteWorkingDirectory = RemoteWorkingDirectory;
        }

        /// <summary />
        public static string GetRemoteRshOtherCommand(DataReference entity, IReadDataModel project) {
            // Same per-call reader construction as every other static getter, with the string cast
            // of RemoteRshOtherCommand applied to the result.
            return new RunSettingsEntityReader(entity, project).RemoteRshOtherCommand;
        }

        /// <summary />
        public static void SetRemoteRshOtherCommand(DataReference entity, string RemoteRshOtherCommand, Project project) {
            // Builds a fresh writer for this single assignment. For many writes to one entity, a
            // single RunSettingsEntityWriter instance avoids constructing a new one each time.
            new RunSettingsEntityWriter(entity, project).RemoteRshOtherCommand = RemoteRshOtherCommand;
        }

    }

}
