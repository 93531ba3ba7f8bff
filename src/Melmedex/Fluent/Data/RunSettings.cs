using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using Melmedex.Addins.Infrastructure.Solving.Utilities;
using Melmedex.Core;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataSpecs;
using Melmedex.Utilities;


namespace Melmedex.Fluent.Data
{
  [DataEntity(RunSettings.EntityName, Label = "Fluent Launcher Settings", 
    MemberApplicabilityHandler = typeof(RunSettings.MemberApplicabilityHandler),
    DeprecatedAlias = RunSettings.OldEntityName, 
    Exposure = ExposureLevel.External)]
  public class RunSettings : DataObject, ICopyRunSettings
  {
    public const string EntityName = "FluentLauncherSettings";
    public const string OldEntityName = "RunSettings";

    /// <summary>
    /// These properties are defined at the Solution level(s) only.
    /// </summary>
    internal static List<string> SolutionSpecificRunSettings = new List<string>
    {
      "init_pcontrolled",
      "init_use_case",
      "init_use_data_file",
      "init_data_file",
      "init_data_interpolation"
    };

    /// <summary>
    /// These are the properties that are Windows specific.
    /// </summary>
    internal static List<string> WindowsOnlyProperty = new List<string>
    {
      "SetupCompilationEnvironment",
      "UDFPath",
      "RemoteRunOnLinux",
      "RemoteFluentRootPath",
      "RemoteUseHost",
      "RemoteHostName",
      "RemoteUseWorkingDirectory",
      "RemoteWorkingDirectory",
      "RemoteRshOtherCommand"
    };

    internal static List<string> LinuxSchedulerProperty = new List<string>
    {
      "JobScheduler",
      "UseLSFQueue",
      "LSFQueue",
      "UseLSFCheckpoint",
      "LSFUseAutomaticCheckpointing",
      "LSFCheckpointPeriod",
      "SGEQMaster",
      "SGEQueue",
      "SGEPE",
      "SGEUseSettings",
      "SGESettings"
    };

    internal static List<string> WindowsSchedulerProperty = new List<string>
    {
      "ClusterHeadNode",
      "ClusterJobTemplate",
      "ClusterNodeGroup",
      "ClusterProcessorUnit",
      "StartWhenResourcesAvailable",
      "CreateJobSubmissionXML",
      "JobSubmissionXmlFile"
    };

    [Spec(Label = "Use Setup Launcher Settings", Usage = SpecUsage.Input,
      Default = true)]
    public bool UseUpstreamLauncherSettings;

    /// <summary>
    /// Returns a copy of props without the upstream-settings flag and the initialization choices,
    /// which are not launcher settings.
    /// </summary>
    internal static Dictionary<string, object> GetLauncherRelatedChangedProperties(
      Dictionary<string, object> props)
    {
      List<string> propertiesToIgnore = new List<string>
      {
        "UseUpstreamLauncherSettings",
        "Initialization",
        "InitSolutionDataFile"
      };
      Dictionary<string, object> changedProperties = new Dictionary<string, object>();
      foreach (KeyValuePair<string, object> propKeyValue in props)
      {
        if (!propertiesToIgnore.Contains(propKeyValue.Key))
        {
          changedProperties.Add(propKeyValue.Key, propKeyValue.Value);
        }
      }
      return changedProperties;
    }

    public RunSettings(string name, DataObjectContainer container)
      : base(name, container)
    {
    }

    /// <summary>
    /// On Unix the label of UseJobScheduler is set again on the shared TypeSpec, so the change
    /// affects every instance.
    /// </summary>
    public RunSettings()
    {
      if (Environment.OSVersion.Platform == PlatformID.Unix)
      {
        ((BooleanSpec)TypeSpec.GetMember("UseJobScheduler")).Label = "Use Job Scheduler";
      }
    }

    private Dictionary<string, string> settings = new Dictionary<string, string>();

    /// <summary>
    /// Missing keys give default(T): null for strings, 0 for ints, and not the Spec Default. Stored
    /// text is converted with the invariant culture, so "1.5" parses the same on every locale.
    /// </summary>
    private T GenericGet<T>(string name)
    {
      if (!this.settings.ContainsKey(name))
        return default(T);
      return (T)Convert.ChangeType(settings[name], typeof(T), CultureInfo.InvariantCulture);
    }
    private void GenericSet<T>(string name, T value)
    {
      settings[name] = (string)Convert.ChangeType(value, typeof(string), CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Booleans are stored as "0"/"1" to match the launcher file. A missing key reads as false;
    /// non-numeric text makes int.Parse throw.
    /// </summary>
    private bool BooleanGet(string name)
    {
      if (!settings.ContainsKey(name))
        return false;
      return int.Parse(settings[name], CultureInfo.InvariantCulture) != 0;
    }

    private void BooleanSet(string name, bool value)
    {
      settings[name] = (value ? 1 : 0).ToString(CultureInfo.InvariantCulture);
    }

    /// <summary>
    /// Launch the solver in meshing mode.
    /// </summary>
    public bool MeshingMode
    {
      get { return BooleanGet("mesher_mode"); }
      set { BooleanSet("mesher_mode", value); }
    }

    /// <summary>
    /// Get or set the dimension (2D, 3D, unspecified) of the Fluent problem.
    /// </summary>
    [Spec(Label = "Dimension", Usage = SpecUsage.Input, Exposure = ExposureLevel.Advanced,
      OptionLabels = new string[] { "Unspecified", "2D", "3D" })]
    public CaseDimension Dimension
    {
      // No "dim_2d" key means the dimension was never chosen. "dim_3d" is written but never read
      // back.
      get
      {
        if (!settings.ContainsKey("dim_2d"))
          return CaseDimension.Undefined;
        if (BooleanGet("dim_2d"))
          return CaseDimension.TwoD;
        else
          return CaseDimension.ThreeD;
      }
      set
      {
        if (value == CaseDimension.Undefined)
        {
          if (settings == null)
            return;
          if (settings.ContainsKey("dim_2d"))
            settings.Remove("dim_2d");
          if (settings.ContainsKey("dim_3d"))
            settings.Remove("dim_3d");
        }
        else
        {
          // Both flags are written so the launcher file always has exactly one dimension selected.
          BooleanSet("dim_2d", value == CaseDimension.TwoD);
          BooleanSet("dim_3d", value != CaseDimension.TwoD);
        }
      }
    }

    /// <summary>
    /// Get or set the precision (single/double) of the Fluent problem.
    /// </summary>
    [Spec(Label = "Precision", Usage = SpecUsage.Input, Default = CasePrecision.Single,
      OptionLabels = new string[] { "Single Precision", "Double Precision" })]
    public CasePrecision Precision
    {
      get
      {
        if (!settings.ContainsKey("double_precision"))
          return CasePrecision.Single;
        if (BooleanGet("double_precision"))
          return CasePrecision.Double;
        else
          return CasePrecision.Single;
      }
      set { BooleanSet("double_precision", value == CasePrecision.Double); }
    }

    [SpecAttribute(OptionLabels = new string[] { "Program Controlled", "Solver Controlled", "Use Solution Data from File" })]
    public enum InitializationMethods
    {
      ProgramControlled,
      /// <summary>
      /// Initialize the Fluent problem (on launch) using solution data from the original setup
      /// </summary>
      SolverControlled,
      /// <summary>
      /// Initialize the Fluent problem (on launch) using solution data provided in a file.
      /// </summary>
      ProvideInitialSolution,
      SolutionStrategy,
      Hybrid
    }

    /// <summary>
    /// Get or sets the initialization method.
    /// </summary>
    [Spec(Label = "Initialization Method", Usage = SpecUsage.Input, Default = InitializationMethods.ProgramControlled)]
    public InitializationMethods Initialization
    {
      // "init_use_case" wins over "init_use_data_file" if both are set; "init_pcontrolled" is
      // written but never read.
      get
      {
        if (BooleanGet("init_use_case"))
          return InitializationMethods.SolverControlled;
        else if (BooleanGet("init_use_data_file"))
          return InitializationMethods.ProvideInitialSolution;
        else
          return InitializationMethods.ProgramControlled;
      }
      set
      {
        BooleanSet("init_pcontrolled", value == InitializationMethods.ProgramControlled);
        BooleanSet("init_use_case", value == InitializationMethods.SolverControlled);
        BooleanSet("init_use_data_file", value == InitializationMethods.ProvideInitialSolution);
      }
    }

    /// <summary>
    /// Get or sets the solution data file used to initialize the simulation (if any).
    /// </summary>
    [Spec(Label = "Initial Data File", Default = "", Usage = SpecUsage.Input,
      SpecType = typeof(FilePathSpec))]
    public string InitSolutionDataFile
    {
      get { return GenericGet<string>("init_data_file"); }
      set { GenericSet<string>("init_data_file", value); }
    }

    /// <summary>
    /// Get or sets whether to display the launcher at startup.
    /// </summary>
    [Spec(Label = "Show Launcher at Startup", Default = true, Usage = SpecUsage.Input)]
    public bool ShowLauncher
    {
      // Stored inverted as "don't show again"; a missing key reads as false, not the Spec Default
      // of true.
      get { return settings.ContainsKey("check_no_show_again") && !BooleanGet("check_no_show_again"); }
      set { BooleanSet("check_no_show_again", !value); }
    }

    /// <summary>
    /// Get or sets whether to display the mesh upon startup.
    /// </summary>
    [Spec(Label = "Display Mesh After Reading", Default = true, Usage = SpecUsage.Input)]
    public bool DisplayMesh
    {
      get { return BooleanGet("check_m"); }
      set { BooleanSet("check_m", value); }
    }

    /// <summary>
    /// Get or sets whether to show the graphics windows embedded in the app window.
    /// </summary>
    [Spec(Label = "Embed Graphics Windows", Default = true, Usage = SpecUsage.Input)]
    public bool EmbedGraphicsWindows
    {
      get { return BooleanGet("check_egw"); }
      set { BooleanSet("check_egw", value); }
    }

    /// <summary>
    /// Get or sets whether to apply an application color scheme consistent with Melmedex Workbench.
    /// </summary>
    [Spec(Label = "Use Workbench Color Scheme", Default = true, Usage = SpecUsage.Input)]
    public bool WorkbenchColorScheme
    {
      get { return BooleanGet("check_wcs"); }
      set { BooleanSet("check_wcs", value); }
    }

    /// <summary>
    /// Get or sets whether to load the Melmedex Customization Tool (ACT) start page after solving starts.
    /// </summary>
    [Spec(Label = "Load ACT Start Page", Default = false, Usage = SpecUsage.Input)]
    public bool LoadACTStartPage
    {
      get { return BooleanGet("check_act"); }
      set { BooleanSet("check_act", value); }
    }

    /// <summary>
    /// Get or set whether to use job scheduler.
    /// </summary>
    [Spec(Label = "Use Job Scheduler", Default = false, Usage = SpecUsage.Input)]
    public bool UseJobScheduler
    {
      get { return BooleanGet("check_scheduler"); }
      set
      {
        // Turning the scheduler on clears both local shared memory and the machine list, so only
        // one way of placing processes is active.
        if (value)
        {
          // To be consistent with launcher
          BooleanSet("local_shared_memory", false);
          BooleanSet("check_machine", false);
        }
        else
        {
          // When turning the scheduler off with neither mode chosen, shared memory is turned back
          // on, but only if the key already exists.
          if (!BooleanGet("local_shared_memory") && !BooleanGet("check_machine"))
          {
            if (settings.ContainsKey("local_shared_memory"))
              BooleanSet("local_shared_memory", true);
          }
        }
        BooleanSet("check_scheduler", value);
      }
    }

    [Spec(Label = "Fluent Root Path", Default = "$(FLUENT_ROOT)", Usage = SpecUsage.Input,
      Exposure = ExposureLevel.Catalog)]
    public string FluentRootEnv
    {
      // Maps an absolute install path back to the $(FLUENT_ROOT) token. Both separators are tried
      // because the stored path may use either.
      get
      {
        // Get the fluent_inc_path 
        string path = GenericGet<string>("fluent_inc_path");
        if (path != null)
        {
          path = Path.GetFullPath(path);
          // Get the AWP_ROOT environment variable value
          string awpRoot = ApplicationConfiguration.DefaultConfiguration.AwpRootEnvironmentVariableValue;
          awpRoot = Path.GetFullPath(awpRoot);
          // Set fluent_inc_path = FLUENT_ROOT
          path = path.Replace(awpRoot + "/fluent", "$(FLUENT_ROOT)").Replace(awpRoot+ "\\fluent", "$(FLUENT_ROOT)");
          string fluentRootPath = Environment.GetEnvironmentVariable("FLUENT_WB_ROOT");
          if (fluentRootPath != null)
          {
            fluentRootPath = Path.GetFullPath(fluentRootPath);
            path = path.Replace(fluentRootPath, "$(FLUENT_ROOT)");
          }
        }
        return path;
      }
      // The inverse of the getter: FLUENT_WB_ROOT takes priority over <AWP root>/fluent when
      // expanding $(FLUENT_ROOT).
      set
      {
        if (value == null)
          GenericSet("fluent_inc_path", value);
        else
        {
          String curFluentInc = Environment.GetEnvironmentVariable("FLUENT_WB_ROOT");
          if (curFluentInc != null)
            GenericSet("fluent_inc_path", value.Replace("$(FLUENT_ROOT)", curFluentInc));
          else
          {
            string awpRoot = ApplicationConfiguration.DefaultConfiguration.AwpRootEnvironmentVariableValue;
            GenericSet("fluent_inc_path", value.Replace("$(FLUENT_ROOT)", Path.Combine(awpRoot, "fluent")));
          }  
        }          
      }
    }

    /// <summary>
    /// Get or sets whether to use the specified journal file.
    /// </summary>
    [Spec(Label = "Use Journal File", Default = false, Usage = SpecUsage.Input, Exposure=ExposureLevel.Internal)]
    public bool UseJournalFile
    {
      get { return BooleanGet("check_journal"); }
      // The setter ignores the value and always stores false.
      set { BooleanSet("check_journal", false); }
    }
    /// <summary>
    /// Get or sets the journal file. Not used in this launcher.
    /// </summary>
    [Spec(Label = "Journal File", Default = "", Usage = SpecUsage.Input, Exposure = ExposureLevel.Internal)]
    public string JournalFile
    {
      get { return GenericGet<string>("journal_file"); }
      // The setter ignores the value and always stores an empty string.
      set { GenericSet("journal_file", ""); }
    }

    /// <summary>
    /// Get or sets whether to compile user-defined functions with default compilation environment variables.
    /// </summary>
    [Spec(Label = "Setup Compilation Environment for UDF", Default = true, Usage = SpecUsage.Input)]
    public bool SetupCompilationEnvironment
    {
      get { return BooleanGet("check_setup_udf"); }
      set { BooleanSet("check_setup_udf", value); }
    }

    /// <summary>
    /// Get or sets the path to the recommended-version installed-with-product UDF compilation script.
    /// </summary>
    [Spec(Label = "UDF Compilation Script Path", Usage = SpecUsage.Input,
      Default = "$(FLUENT_ROOT)/$(ARCH)/udf.bat")]
    public string UDFPath
    {
      get
      {
        // Only "udf_ntx86" is read back; "udf_win64" is derived from the same template on write.
        if (!settings.ContainsKey("udf_ntx86"))
          return null;
        string udfPath = settings["udf_ntx86"];
        if (!string.IsNullOrEmpty(udfPath))
        {
          udfPath = Path.GetFullPath(udfPath);
        }
        string fluentRootPath = null;
        string awpRoot = ApplicationConfiguration.DefaultConfiguration.AwpRootEnvironmentVariableValue;
        if (awpRoot != null)
        {
          fluentRootPath = Path.GetFullPath(Path.Combine(awpRoot, "fluent"));
          // An empty stored path stays as-is, and the Replace calls leave it unchanged.
          udfPath = udfPath.Replace(fluentRootPath, "$(FLUENT_ROOT)");
        }
        string externalFluentRootPath;
        settings.TryGetValue("fluent_inc_path", out externalFluentRootPath);
        if (externalFluentRootPath == null)
        {
          externalFluentRootPath = Environment.GetEnvironmentVariable("FLUENT_WB_ROOT");
        }
        // Replacing path FLUENT_WB_ROOT with $(FLUENT_ROOT) if user sets the solver available in fluent_wb_root path
        if (externalFluentRootPath != null)
        {
          externalFluentRootPath = Path.GetFullPath(externalFluentRootPath);
          udfPath = udfPath.Replace(externalFluentRootPath, "$(FLUENT_ROOT)");
        }

        return udfPath.Replace("ntbin/ntx86", "$(ARCH)").Replace("ntbin\\ntx86", "$(ARCH)")
          .Replace("ntbin/win64", "$(ARCH)").Replace("ntbin\\win64", "$(ARCH)");
      }
      set
      {
        if (value == null)
        {
          if (settings == null)
            return;
          if (settings.ContainsKey("udf_ntx86"))
            settings.Remove("udf_ntx86");
          if (settings.ContainsKey("udf_win64"))
            settings.Remove("udf_win64");
        }
        else
        {
          String awpRoot = ApplicationConfiguration.DefaultConfiguration.AwpRootEnvironmentVariableValue;
          value = value.Replace("$(FLUENT_ROOT)", Path.Combine(awpRoot, "fluent"));
          // One template is expanded into both architecture keys, e.g.
          // "$(FLUENT_ROOT)/$(ARCH)/udf.bat" gives both an ntx86 path and a win64 path.
          settings["udf_ntx86"] = value.Replace("$(ARCH)", @"ntbin\ntx86");
          settings["udf_win64"] = value.Replace("$(ARCH)", @"ntbin\win64");
        }
          
      }
    }
    /// <summary>
    /// Get or sets the custom paths
    /// </summary>
    private Dictionary<string, string> env_list;
    [Spec(Label = "Environment Path", Default = null, Usage = SpecUsage.Input)]
    public Dictionary<string, string> EnvPath
    {
      get
      {
        if (env_list == null)
          return null;
        return env_list;
      }
      set
      {
        // Setting null stores an empty dictionary, but the getter can still return null before any
        // set or read.
        if (value == null)
          env_list = new Dictionary<string, string>();
        else
          env_list = value;
      }
    }

    /// <summary>
    /// Used to prevent solver instance from solver, and instead display only an object model tree that
    /// allows postprocessing the solution, and importing data into the graphics and plot instances.
    /// </summary>
    [Spec(Label = "Pre-Post Only", Default = false, Usage = SpecUsage.Input)]
    public bool PrePostOnly
    {
      get { return BooleanGet("pre_post_only"); }
      set { BooleanSet("pre_post_only", value); }
    }

    /// <summary>
    /// Get or sets whether to run the solver in parallel.
    /// </summary>
    [Spec(Label = "Run Parallel Version", Default = false, Usage = SpecUsage.Input)]
    public bool RunParallel
    {
      get { return BooleanGet("check_parallel_options"); }
      set
      {
        // "proc_serial" is always kept as the inverse of the parallel flag.
        BooleanSet("proc_serial", !value);
        BooleanSet("check_parallel_options", value);
      }
    }

    /// <summary>
    /// Get or sets the number of processors for parallel meshing.
    /// </summary>
    [Spec(Label = "Number of Processors (Meshing) ", Default = 1, Group = "Parallel Run Settings", Usage = SpecUsage.Input)]
    public int NumberOfProcessorsMeshing
    {
      get { return GenericGet<int>("meshing_numproc"); }
      set 
      {
        GenericSet<int>("meshing_numproc", value);
        // Raises the total processor count to at least the meshing count but never lowers it, e.g.
        // meshing 8 with total 4 sets the total to 8.
        if (value > GenericGet<int>("numprocessors"))
        {
          GenericSet<int>("numprocessors", value);
        }
      }
    }

    /// <summary>
    /// Gets the number of processors for parallel runs.
    /// </summary>
    [Spec(Label = "Number of Processors", Default = 1, Group = "Parallel Run Settings", Usage = SpecUsage.Input)]
    public int NumberOfProcessors
    {
      get { return GenericGet<int>("numprocessors"); }
      set { GenericSet<int>("numprocessors", value); }
    }

    /// <summary>
    /// Gets the number of GPGPUs for parallel runs.
    /// </summary>
    [Spec(Label = "Number of GPGPUs", Default = 0, Group = "Parallel Run Settings", Usage = SpecUsage.Input, Exposure=ExposureLevel.Advanced)]
    public int NumberOfGPGPUs
    {
      get { return GenericGet<int>("numgpgpus"); }
      set { GenericSet<int>("numgpgpus", value); }
    }

    /// <summary>
    /// Get or sets the processor interconnect; valid only when running in parallel.
    /// </summary>
    [Spec(Label = "Interconnect", Default = "default", Group = "Parallel Run Settings", Usage = SpecUsage.Input)]
    public string Interconnect
    {
      get { return GenericGet<string>("interconnect"); }
      set { GenericSet<string>("interconnect", value); }
    }

    /// <summary>
    /// Get or sets the MPI implementation valid only when running in parallel.
    /// </summary>
    [Spec(Label = "MPI Type", Default = "default", Group = "Parallel Run Settings", Usage = SpecUsage.Input)]
    public string MpiType
    {
      get { return GenericGet<string>("mpi_type"); }
      set { GenericSet<string>("mpi_type", value); }
    }

    /// <summary>
    /// Get or sets whether to use shared memory when running in parallel.
    /// </summary>
    [Spec(Label = "Use Shared Memory", Default = true, Group = "Parallel Run Settings", Usage = SpecUsage.Input)]
    public bool UseSharedMemory
    {
      get { return BooleanGet("local_shared_memory"); }
      set
      {
        // Shared memory, the scheduler and the machine list are kept mutually exclusive. Turning
        // shared memory off picks the machine list unless the scheduler is on.
        BooleanSet("local_shared_memory", value);
        if (value)
        {
          BooleanSet("check_scheduler", false);
          BooleanSet("check_machine", false);
        }
        else
        {
          if (!BooleanGet("check_scheduler"))
            BooleanSet("check_machine", true);
        }
      }
    }
    public enum MachineSpecification
    {
      /// <summary>
      /// Specifies that the machine list will be specified using Machine List parameter
      /// </summary>
      MachineList,
      /// <summary>
      /// Specifies that the machine list will be specified using Machine FileName parameter
      /// </summary>
      FileName
    }
    /// <summary>
    /// Get or sets the method using which the machine list will be specified, when running with multiple processes.
    /// </summary>
    [Spec(Label = "Machine Specification", Default = MachineSpecification.MachineList, Usage = SpecUsage.Input, Group = "Parallel Run Settings",
      OptionLabels = new string[] { "Machine List", "File containing Machine List" })]
    public MachineSpecification MachineSpec
    {
      get
      {
        if (!settings.ContainsKey("radio_machine_list"))
          return MachineSpecification.MachineList;
        if (BooleanGet("radio_machine_list"))
          return MachineSpecification.MachineList;
        else
          return MachineSpecification.FileName;
      }
      set
      {
        // Both radio keys are written so exactly one is selected in the launcher file.
        BooleanSet("radio_machine_list", value == MachineSpecification.MachineList);
        BooleanSet("radio_machine_file_name", value != MachineSpecification.MachineList);
      }
    }
    /// <summary>
    /// Get or sets the machine list; valid only when NPROC > 1 and LOCAL_SHARED_MEMORY = 0.
    /// </summary>
    [Spec(Label = "Machine List", Default = "", Usage = SpecUsage.Input, Group = "Parallel Run Settings")]
    public string MachineList
    {
      get { return GenericGet<string>("machine_list"); }
      set { GenericSet<string>("machine_list", value); }
    }
    /// <summary>
    /// Get or sets the machine file path; valid only when NPROC > 1 and LOCAL_SHARED_MEMORY = 0.
    /// </summary>
    [Spec(Label = "Machine Filename", Default = "", Usage = SpecUsage.Input, Group = "Parallel Run Settings")]
    public string MachineFileName
    {
      get { return GenericGet<string>("machine_file"); }
      set { GenericSet<string>("machine_file", value); }
    }
    /// <summary>
    /// Get or sets whether to cache the HP-MPI password in the settings file.
    /// </summary>
    [Spec(Label = "Cache HP-MPI passwrd", Default = false, Usage = SpecUsage.Input, Group = "Parallel Run Settings")]
    public bool CachePassword
    {
      get { return BooleanGet("check_cache_password"); }
      set { BooleanSet("check_cache_password", value); }
    }
    /// <summary>
    /// Get or sets whether to always convert paths to UNC paths when symbolic links are found.
    /// </summary>
    [Spec(Label = "Always Convert to UNC Path", Default = false, Usage = SpecUsage.Input, Group = "Parallel Run Settings")]
    public bool ConvertUNCPath
    {
      get { return BooleanGet("always_convert_to_unc"); }
      set { BooleanSet("always_convert_to_unc", value); }
    }

    /// <summary>
    /// Get or sets the name of the Microsoft Compute Cluster Pack cluster head node to use.
    /// </summary>
    [Spec(Label = "Computer Cluster Head Node Name", Default = "", Usage = SpecUsage.Input, Group = "Scheduler Settings")]
    public string ClusterHeadNode
    {
      get { return GenericGet<string>("ccp_head"); }
      set { GenericSet<string>("ccp_head", value); }
    }
    /// <summary>
    /// Get or sets Microsoft Compute Cluster Pack job template to apply to jobs uploaded to the cluster.
    /// </summary>
    [Spec(Label = "Job Template", Default = "", Usage = SpecUsage.Input, Group = "Scheduler Settings")]
    public string ClusterJobTemplate
    {
      get { return GenericGet<string>("job_template"); }
      set { GenericSet<string>("job_template", value); }
    }
    /// <summary>
    /// Get or sets Microsoft Compute Cluster Pack node group name to which to queue the job.
    /// </summary>
    [Spec(Label = "Node Group", Default = "", Usage = SpecUsage.Input, Group = "Scheduler Settings")]
    public string ClusterNodeGroup
    {
      get { return GenericGet<string>("node_group"); }
      set { GenericSet<string>("node_group", value); }
    }
    /// <summary>
    /// Determine the unit in which processor resources are requested:
    /// processor core, socket or node.
    /// </summary>
    [Spec(OptionLabels = new string[] { "Core", "Socket", "Node" })]
    public enum ProcessorUnit
    {
      Core,
      Socket,
      Node
    }
    /// <summary>
    /// Get or sets the unit in which processor resources are requested:
    /// processor core, socket or node.
    /// </summary>
    [Spec(Label = "Processor Unit", Default = ProcessorUnit.Core, Usage = SpecUsage.Input, Group = "Scheduler Settings")]
    public ProcessorUnit ClusterProcessorUnit
    {
      get
      {
        // Checked in order socket, node, then core is the fallback; "unit_core" is never read.
        if (BooleanGet("unit_socket"))
          return ProcessorUnit.Socket;
        else if (BooleanGet("unit_node"))
          return ProcessorUnit.Node;
        else
          return ProcessorUnit.Core;
      }
      set
      {
        BooleanSet("unit_core", value == ProcessorUnit.Core);
        BooleanSet("unit_socket", value == ProcessorUnit.Socket);
        BooleanSet("unit_node", value == ProcessorUnit.Node);
      }
    }
    /// <summary>
    /// Get or sets whether to submit the job to the Microsoft Compute Cluster Pack cluster
    /// queue, but to not start the cluster job until the requested resources are
    /// available.
    /// </summary>
    [Spec(Label = "Start When Resources Are Available", Default = false, Usage = SpecUsage.Input, Group = "Scheduler Settings")]
    public bool StartWhenResourcesAvailable
    {
      get { return BooleanGet("check_start_until_allocated"); }
      set { BooleanSet("check_start_until_allocated", value); }
    }
    /// <summary>
    /// Get or sets whether to write out an XML to submit jobs to the Microsoft Compute Cluster Pack cluster.
    /// </summary>
    [Spec(Label = "Create Job Submission XML", Default = false, Usage = SpecUsage.Input, Group = "Scheduler Settings")]
    public bool CreateJobSubmissionXML
    {
      get { return BooleanGet("check_xml"); }
      set { BooleanSet("check_xml", value); }
    }
    /// <summary>
    /// Get or sets the job submission XML path.
    /// </summary>
    [Spec(Label = "Job Submission XML File", Default = "", Usage = SpecUsage.Input, 
      Group = "Scheduler Settings")]
    public string JobSubmissionXmlFile
    {
      get { return GenericGet<string>("xml_file"); }
      set { GenericSet<string>("xml_file", value); }
    }

    /// <summary>
    /// Determine the job scheduler specification.
    /// </summary>
    [Spec(OptionLabels = new string[] { "LSF", "SGE", "PBSPro" })]
    public enum SchedulerSpecification
    {
      LSF,
      SGE,
      PBSPro
    }
    /// <summary>
    /// Specify the job scheduler.
    /// </summary>
    [Spec(Label = "Job Scheduler", Default = SchedulerSpecification.LSF, Usage = SpecUsage.Input, Group = "Scheduler Settings")]
    public SchedulerSpecification JobScheduler
    {
      get
      {
        // PBSPro, then SGE, win if several are set; LSF is the fallback, and "check_LSF" is never
        // read.
        if (BooleanGet("check_PBSPro"))
          return SchedulerSpecification.PBSPro;
        else if (BooleanGet("check_SGE"))
          return SchedulerSpecification.SGE;
        else
          return SchedulerSpecification.LSF;
      }
      set
      {
        BooleanSet("check_LSF", value == SchedulerSpecification.LSF);
        BooleanSet("check_SGE", value == SchedulerSpecification.SGE);
        BooleanSet("check_PBSPro", value == SchedulerSpecification.PBSPro);
      }
    }
    /// <summary>
    /// Get or sets whether to use the LSF queue settings.
    /// </summary>
    [Spec(Label = "Use LSF Queue", Default = false, Usage = SpecUsage.Input, Group = "Scheduler Settings")]
    public bool UseLSFQueue
    {
      get { return BooleanGet("use_lsf_queue"); }
      set { BooleanSet("use_lsf_queue", value); }
    }
    /// <summary>
    /// Get or sets the LSF queue.
    /// </summary>
    [Spec(Label = "LSF Queue", Default = "", Usage = SpecUsage.Input, Group = "Scheduler Settings")]
    public string LSFQueue
    {
      get { return GenericGet<string>("lsf_queue"); }
      set { GenericSet<string>("lsf_queue", value); }
    }
    /// <summary>
    /// Get or sets whether to use the LSF checkpointing feature.
    /// </summary>
    [Spec(Label = "Use Checkpointing", Default = false, Usage = SpecUsage.Input, Group = "Scheduler Settings")]
    public bool UseLSFCheckpoint
    {
      get { return BooleanGet("use_lsf_checkpoint"); }
      set { BooleanSet("use_lsf_checkpoint", value); }
    }
    /// <summary>
    /// Get or sets whether to use a custom LSF checkpointing directory.
    /// </summary>
    [Spec(Label = "Use Checkpointing Directory", Default = false, Usage = SpecUsage.Input, Group = "Scheduler Settings",
      Exposure = ExposureLevel.Advanced)]
    public bool UseCheckpointDirectory
    {
      get { return BooleanGet("check_checkpoint_driectory"); }
      set { BooleanSet("check_checkpoint_driectory", value); }
    }
    /// <summary>
    /// Get or sets the LSF checkpointing directory. Valid only when UseCheckpointDirectory is true.
    /// </summary>
    [Spec(Label = "Checkpointing Directory", Default = "", Usage = SpecUsage.Input, Group = "Scheduler Settings",
      Exposure = ExposureLevel.Advanced)]
    public string LSFCheckpointDirectory
    {
      get { return GenericGet<string>("checkpoint_driectory"); }
      set { GenericSet<string>("checkpoint_driectory", value); }
    }
    /// <summary>
    /// Get or sets whether to enable automatic checkpointing by LSF.
    /// </summary>
    [Spec(Label = "Enable Automatic Checkpointing", Default = true, Usage = SpecUsage.Input, Group = "Scheduler Settings")]
    public bool LSFUseAutomaticCheckpointing
    {
      get { return BooleanGet("check_checkpoint_period"); }
      set { BooleanSet("check_checkpoint_period", value); }
    }
    /// <summary>
    /// Get or sets the number of minutes between started checkpoints by LSF.
    /// </summary>
    [Spec(Label = "Automatic Checkpointing Period", Default = 60, Usage = SpecUsage.Input, Group = "Scheduler Settings")]
    public int LSFCheckpointPeriod
    {
      get { return GenericGet<int>("checkpoint_period"); }
      set { GenericSet<int>("checkpoint_period", value); }
    }
    /// <summary>
    /// Get or sets the SGE QMaster name.
    /// </summary>
    [Spec(Label = "SGE QMaster", Default = "localhost", Usage = SpecUsage.Input, Group = "Scheduler Settings")]
    public string SGEQMaster
    {
      get { return GenericGet<string>("sge_qmaster"); }
      set { GenericSet<string>("sge_qmaster", value); }
    }
    /// <summary>
    /// Get or sets the SGE queue.
    /// </summary>
    [Spec(Label = "SGE Queue", Default = "", Usage = SpecUsage.Input, Group = "Scheduler Settings")]
    public string SGEQueue
    {
      get { return GenericGet<string>("sgeq"); }
      set { GenericSet<string>("sgeq", value); }
    }
    /// <summary>
    /// Get or sets SGE PE.
    /// </summary>
    [Spec(Label = "SGE PE", Default = "", Usage = SpecUsage.Input, Group = "Scheduler Settings")]
    public string SGEPE
    {
      get { return GenericGet<string>("sgepe"); }
      set { GenericSet<string>("sgepe", value); }
    }
    /// <summary>
    /// Get or sets whether to use the SGE settings (usually saved for instantiating a Fluent server).
    /// </summary>
    [Spec(Label = "Use SGE Settings", Default = false, Usage = SpecUsage.Input, Group = "Scheduler Settings")]
    public bool SGEUseSettings
    {
      get { return BooleanGet("use_sge_settings"); }
      set { BooleanSet("use_sge_settings", value); }
    }
    /// <summary>
    /// Get or sets the direct command or script used to instantiate a Fluent server
    /// on the SGE Q / SGE PE system.
    /// </summary>
    [Spec(Label = "SGE Settings", Default = "", Usage = SpecUsage.Input, Group = "Scheduler Settings")]
    public string SGESettings
    {
      get { return GenericGet<string>("sge_settings"); }
      set { GenericSet<string>("sge_settings", value); }
    }

    /// <summary>
    /// Get or sets whether to run the solver on a remote Linux node.
    /// </summary>
    [Spec(Label = "Use Remote Linux Nodes", Default = false, Usage = SpecUsage.Input)]
    public bool RemoteRunOnLinux
    {
      get { return BooleanGet("check_remote_linux"); }
      set { BooleanSet("check_remote_linux", value); }
    }
    /// <summary>
    /// Get or sets the MELMEDEX Fluent path for remote Linux host.
    /// </summary>
    [Spec(Label = "Remote FLUENT Root Path", Default = "", Usage = SpecUsage.Input, Group = "Remote")]
    public string RemoteFluentRootPath
    {
      get { return GenericGet<string>("remote_fluent_inc_path"); }
      set { GenericSet<string>("remote_fluent_inc_path", value); }
    }
    /// <summary>
    /// Enumerates the choices for spawning a remote Fluent on the Linux host.
    /// </summary>
    [Spec(OptionLabels = new string[] { "RSH", "SSH", "Other" })]
    public enum RshSpecification
    {
      RSH,
      SSH,
      Other
    }
    /// <summary>
    /// Get or sets the spawning choice to create a remote Fluent on the Linux host.
    /// </summary>
    [Spec(Label = "Remote Spawn Command", Default = RshSpecification.SSH, Usage = SpecUsage.Input,Group = "Remote")]
    public RshSpecification RemoteRshCommand
    {
      get
      {
        // Falls back to RSH, not the Spec Default SSH. "Other" is honoured only off Unix.
        if (settings.ContainsKey("rsh_rsh") && BooleanGet("rsh_rsh"))
          return RshSpecification.RSH;
        else if (settings.ContainsKey("rsh_ssh") && BooleanGet("rsh_ssh"))
          return RshSpecification.SSH;
        else if (Environment.OSVersion.Platform != PlatformID.Unix && settings.ContainsKey("rsh_other") 
          && BooleanGet("rsh_other"))
          return RshSpecification.Other;
        else
          return RshSpecification.RSH;
      }
      set
      {
        BooleanSet("rsh_rsh", value == RshSpecification.RSH);
        BooleanSet("rsh_ssh", value == RshSpecification.SSH);
        BooleanSet("rsh_other", value == RshSpecification.Other);
      }
    }
    /// <summary>
    /// Get or sets whether to use the remote host name.
    /// </summary>
    [Spec(Label = "Use Remote Cluster Head Node", Default = false, Usage = SpecUsage.Input, Group = "Remote")]
    public bool RemoteUseHost
    {
      get { return BooleanGet("check_rhost"); }
      set { BooleanSet("check_rhost", value); }
    }

    /// <summary>
    /// Get or sets the remote host name of a machine that cannot use itself to spawn a Fluent host.
    /// </summary>
    [Spec(Label = "Remote Host Name", Default = "", Usage = SpecUsage.Input, Group = "Remote")]
    public string RemoteHostName
    {
      get { return GenericGet<string>("rhost_name"); }
      set { GenericSet<string>("rhost_name", value); }
    }
    /// <summary>
    /// Get or sets whether to use the specified remote working directory.
    /// </summary>
    [Spec(Label = "Use Specified Remote Working Directory", Default = false, Usage = SpecUsage.Input, Group = "Remote")]
    public bool RemoteUseWorkingDirectory
    {
      get { return BooleanGet("check_remote_work_dir"); }
      set { BooleanSet("check_remote_work_dir", value); }
    }
    /// <summary>
    /// Get or sets remote working directory.
    /// </summary>
    [Spec(Label = "Remote Working Directory", Default="", Usage = SpecUsage.Input, Group = "Remote")]
    public string RemoteWorkingDirectory
    {
      get { return GenericGet<string>("remote_work_dir"); }
      set { GenericSet<string>("remote_work_dir", value); }
    }
    /// <summary>
    /// Get or sets the custom spawn command to be used to create a remote Fluent on a remote Linux host.
    /// </summary>
    [Spec(Label = "Other RSH Spawn Command", Default = "", Usage = SpecUsage.Input, Group = "Remote")]
    public string RemoteRshOtherCommand
    {
      get { return GenericGet<string>("rsh_other_command"); }
      set { GenericSet<string>("rsh_other_command", value); }
    }
    static KeyValuePair<string, object>? ReadSingleParameter(TextReader reader)
    {
      string name = ReadHelper.ReadName(reader);
      if (name == null)
        return null;
      KeyValuePair<string, string>? kvp;
      string last = null;
      // Each env_list entry is stored as "name=value" in one line, so it is split at the first
      // '='; entries with no '=' or with '=' as the first character are dropped.
      if (name == "env_list")
      {
        Dictionary<string, string> paths = new Dictionary<string, string>();
        while ((kvp = ReadHelper.ReadNameValuePair(reader)).HasValue)
        {
          if (kvp.Value.Key == "num")
          {
            var kv = kvp.Value;
            int num = int.Parse(kv.Value, CultureInfo.InvariantCulture);
            for (int i = 0; i < num; ++i)
            {
              KeyValuePair<string, string>? iKvp = ReadHelper.ReadNameValuePair(reader);
              // Reading .Value throws if the block ends before "num" entries have been read, so a
              // truncated env_list block fails the whole read.
              var ikv = iKvp.Value;
              string value = ikv.Value;
              int indexEqual = value.IndexOf('=');
              if (indexEqual > 0)
              {
                // Dictionary.Add throws on a repeated name, so a file listing the same environment
                // variable twice fails to load.
                paths.Add(value.Substring(0, indexEqual), value.Substring(indexEqual + 1));
              }
            }
          }
          else if (kvp.Value.Key == "last")
          {
            var kv = kvp.Value;
            last = kv.Value;
          }
        }
        return new KeyValuePair<string, object>(name, paths);
      }
      else
      {
        // For ordinary options only the "last" line is kept; the numbered history entries are read
        // and discarded, and a block with no "last" line yields a null value.
        while ((kvp = ReadHelper.ReadNameValuePair(reader)).HasValue)
        {
          if (kvp.Value.Key == "num")
          {
            var kv = kvp.Value;
            int num = int.Parse(kv.Value, CultureInfo.InvariantCulture);
            // The "num" history lines must still be read so the reader is not left inside this
            // block.
            for (int i = 0; i < num; ++i)
              ReadHelper.ReadNameValuePair(reader);
          }
          else if (kvp.Value.Key == "last")
            last = kvp.Value.Value;
        }
        return new KeyValuePair<string, object>(name, last);
      }      
    }
    /// <summary>
    /// Reads a settings file into memory.
    /// </summary>
    /// <param name="reader"></param>
    public void ReadFromFile(TextReader reader)
    {
      // Reads parameter blocks until ReadSingleParameter returns null at end of input; "env_list"
      // replaces the whole environment dictionary, and every other key overwrites any earlier
      // value for that key.
      for (KeyValuePair<string, object>? kvp = ReadSingleParameter(reader); kvp.HasValue; kvp = ReadSingleParameter(reader))
      {
        if (kvp.Value.Key == "env_list")
        {
          env_list = (Dictionary<string, string>)kvp.Value.Value;
        }
        else
          settings[kvp.Value.Key] = (string)kvp.Value.Value;
      }
    }
    /// <summary>
    /// Writes the settings to a writer.
    /// </summary>
    /// <param name="writer"></param>
    public void WriteToFile(TextWriter writer)
    {
      // Null values are skipped, so clearing a key through GenericSet(null) drops it from the
      // written file rather than writing an empty value.
      foreach (KeyValuePair<string, string> kvp in settings)
      {
        if (kvp.Value != null)
          WriteOption(writer, kvp.Key, kvp.Value);
      }
      WriteEnvironmentList(writer);
    }
    /// <summary>
    /// Writes the same file but turns off the launcher dialog, the job scheduler and the parallel
    /// options panel; every other key keeps its stored value.
    /// </summary>
    public void WriteToFileForSubmitToRemoteSolveManager(TextWriter writer)
    {
      string value;
      foreach (KeyValuePair<string, string> kvp in settings)
      {
        if (kvp.Value != null)
        {
          switch (kvp.Key)
          {
            case "check_no_show_again":
              value = "0";
              break;
            case "check_scheduler":
             value = "0";
              break;
            case "check_parallel_options":
              value = "0";
              break;
            default:
              value = kvp.Value;
              break;
          }
          WriteOption(writer, kvp.Key, value);
        }
      }
      WriteEnvironmentList(writer);
    }
    /// <summary>
    /// Each option is written as a one-entry history block: num=1, the entry itself, last, and
    /// select=0 pointing at that entry. ReadSingleParameter reads back only the "last" line.
    /// </summary>
    private static void WriteOption(TextWriter writer, string key, string value)
    {
      writer.WriteLine("[{0}]", key);
      writer.WriteLine("num=1");
      writer.WriteLine("{0}-0={1}", key, value);
      writer.WriteLine("last={0}", value);
      writer.WriteLine("select=0");
      writer.WriteLine();
    }

    /// <summary>
    /// Written after all ordinary options; nothing is written when env_list is null. Entries are
    /// numbered from 0, e.g. "env_list-0=PATH=/opt/bin".
    /// </summary>
    private void WriteEnvironmentList(TextWriter writer)
    {
      if (env_list != null)
      {
        writer.WriteLine("[env_list]");
        writer.WriteLine("num={0}", env_list.Count);
        int i = 0;
        foreach (KeyValuePair<string, string> kvp in env_list)
          writer.WriteLine("env_list-{0}={1}={2}", i++, kvp.Key, kvp.Value);
      }
    }

    public Dictionary<string, object> GetChangedProperties(Dictionary<string, object> properties)
    {
      Dictionary<string, object> changedProperties = new Dictionary<string, object>();
      foreach (KeyValuePair<string, object> propKeyValue in properties)
      {
        // Calls Equals on the incoming value, so a null value in the dictionary throws.
        if (!propKeyValue.Value.Equals(GetProperty(propKeyValue.Key)))
        {
          changedProperties.Add(propKeyValue.Key, propKeyValue.Value);
        }
      }

      return changedProperties;
    }

    public void CopyToSolution(RunSettings runSettingsDest, bool includeUseUpstreamLauncherSettings)
    {
      if (runSettingsDest == null)
      {
        return;
      }
      if (includeUseUpstreamLauncherSettings)
      {
        runSettingsDest.UseUpstreamLauncherSettings = UseUpstreamLauncherSettings;
      }
      // copy everything except the solution-specific initialization settings
      foreach (KeyValuePair<string, string> kvp in settings)
      {
        // Initialization keys stay as the destination solution already has them; every other key
        // overwrites the destination value.
        if(!SolutionSpecificRunSettings.Contains(kvp.Key))
          runSettingsDest.settings[kvp.Key] = kvp.Value; 
      }

      // env_list is only set by EnvPath or ReadFromFile, so either object may have none yet.
      if (env_list != null)
      {
        if (runSettingsDest.env_list == null)
          runSettingsDest.env_list = new Dictionary<string, string>();
        foreach (KeyValuePair<string, string> kvp in env_list)
        {
          runSettingsDest.env_list[kvp.Key] = kvp.Value;
        }
      }
    }

    // Handler to determine which properties should  be exposed to the UI. 
    public class MemberApplicabilityHandler
    {
      /// <summary>
      /// Returns an array containing the properties that are applicable to the target data
      /// based on the values.
      /// </summary>
      /// <param name="typeSpec">The type specification of the target data.</param>
      /// <param name="value">Value of the target data. It can be array or instance of DataReference.</param>
      /// <param name="data">a dictionary where key is the member name of the input data and value is the current value</param>
      /// <param name="context">A context for class data evaluation.</param>
      /// <returns>String array containing the applicable properties.</returns>
      public static string[] GetApplicableMembers(TypeSpec typeSpec, object value, 
        Dictionary<string, object> data,
        IQueryContext context)
      {
        List<string> applicableProperties = new List<string>();
        bool canShowAdvancedSolverOptions = false;
        bool isRSMUpdateOptionSelected = false;
        DataReference targetData = value as DataReference;

        //Solution-level run settings is similar to Setup-level run settings, RunParallel from 
        //Setup-level run settings should be reference in Solution-level run settings when perform parallel meshing 
        SetupData setupData = Utilities.GetFluentSetupObject(targetData.Container, context);
        if (setupData != null)
        {
          TGridData tgridData = setupData.GetTGridDataObject(context);
          if (tgridData != null)
          {
            // Writes into the setup's mesh object so the solution-level choice drives parallel
            // meshing.
            tgridData.RunParallel = (bool)data["RunParallel"];
          }
        }

        // Show upstream launcher related settings (is creating case, mesh, particle track externally)
        if (targetData != null && Utilities.IsFluentSolutionContainer(targetData.Container, context))
        {
          applicableProperties.Add("UseUpstreamLauncherSettings");
          // If update option is RSM and execution mode is Parallel show HPC settings and Partition options.
          isRSMUpdateOptionSelected = Utilities.IsRSMUpdateOptionSelected(context, targetData.Container);
          if (isRSMUpdateOptionSelected)
          {
            canShowAdvancedSolverOptions = UpdateUtilities.IsExecutionModeParallel(targetData.Container, Addin.containerKey);
          }
        }
        applicableProperties.AddRange(new string[]{
          "Precision",
          "Dimension",
          "ShowLauncher",
          "DisplayMesh",
          "EmbedGraphicsWindows",
          "WorkbenchColorScheme",
          "LoadACTStartPage",
          "EnvPath",
          "SetupCompilationEnvironment",
          "UseJobScheduler",
          "RunParallel"
        });
        if ((bool)data["SetupCompilationEnvironment"])
        {
          applicableProperties.Add("UDFPath");
        }
        // Only for Fluent from external app
        if (Utilities.IsFluentSolutionContainer(targetData.Container, context))
        {
          applicableProperties.Add("Initialization");
          var im = (InitializationMethods)data["Initialization"];
          if (im == InitializationMethods.ProvideInitialSolution)
          {
            applicableProperties.Add("InitSolutionDataFile");
          }
        }

        if (((Utilities.IsFluentSetupContainer(targetData.Container, context)) == false) &&
            (Utilities.IsFluentSolutionContainer(targetData.Container, context)) &&
            !(bool)data["UseUpstreamLauncherSettings"])
        {
          // The result is discarded; only the call itself is made.
          Utilities.GetFluentSolutionObject(targetData.Container, context).GetSetupReference(context);       
        }

        if ((bool)data["RunParallel"])
        {
          applicableProperties.AddRange(new string[] {
            "NumberOfProcessors",
            "NumberOfGPGPUs",
            "Interconnect",
            "MpiType",
            "UseSharedMemory"
          });

          if (!(bool)data["UseSharedMemory"])
          {
            applicableProperties.Add("MachineSpec");
            if ((RunSettings.MachineSpecification)data["MachineSpec"] == RunSettings.MachineSpecification.MachineList)
              applicableProperties.Add("MachineList");
            else
              applicableProperties.Add("MachineFileName");
          }
        }
        else
        {
          //Need to display below two options when RunParallel is unchecked and its from Fluent solver when RSM uses parallel core solver.
          if (isRSMUpdateOptionSelected)
          {
            if (canShowAdvancedSolverOptions && Utilities.CanShowAdvancedSolverOptions(context))
            {
              applicableProperties.AddRange(new string[] {
            "Interconnect",
            "MpiType"
          });
            }
          }
        }

        if ((bool)data["UseJobScheduler"])
        {
          applicableProperties.Add("ClusterHeadNode");
          applicableProperties.Add("ClusterJobTemplate");
          applicableProperties.Add("ClusterNodeGroup");
          applicableProperties.Add("ClusterProcessorUnit");
          applicableProperties.Add("StartWhenResourcesAvailable");
          applicableProperties.Add("CreateJobSubmissionXML");
          if ((bool)data["CreateJobSubmissionXML"])
            applicableProperties.Add("JobSubmissionXmlFile");
          // The Unix scheduler options apply locally on Unix or when running on remote Linux nodes
          // from Windows.
          if (Environment.OSVersion.Platform == PlatformID.Unix || (bool)data["RemoteRunOnLinux"])
          {
            applicableProperties.Add("JobScheduler");
            if ((SchedulerSpecification)data["JobScheduler"] == SchedulerSpecification.LSF)
            {
              applicableProperties.Add("UseLSFQueue");
              if ((bool)data["UseLSFQueue"])
                applicableProperties.Add("LSFQueue");
              applicableProperties.Add("UseLSFCheckpoint");
              if ((bool)data["UseLSFCheckpoint"])
              {
                applicableProperties.Add("LSFUseAutomaticCheckpointing");
                if ((bool)data["LSFUseAutomaticCheckpointing"])
                  applicableProperties.Add("LSFCheckpointPeriod");
              }
            }
            if ((SchedulerSpecification)data["JobScheduler"] == SchedulerSpecification.SGE)
            {
              applicableProperties.AddRange(new string[] {
              "SGEQMaster",
              "SGEQueue",
              "SGEPE",
              "SGEUseSettings"});
              if ((bool)data["SGEUseSettings"])
                applicableProperties.Add("SGESettings");
            }
          }
        }

        if ((bool)data["RunParallel"])
        {
          applicableProperties.Add("RemoteRunOnLinux");
          if ((bool)data["RemoteRunOnLinux"])
          {
            applicableProperties.AddRange(new string[] {
            "RemoteFluentRootPath",
            "RemoteUseWorkingDirectory"});
            if ((bool)data["RemoteUseWorkingDirectory"])
              applicableProperties.Add("RemoteWorkingDirectory");

            applicableProperties.Add("RemoteRshCommand");
            if ((RunSettings.RshSpecification)data["RemoteRshCommand"] == RunSettings.RshSpecification.Other)
              applicableProperties.Add("RemoteRshOtherCommand");

            applicableProperties.Add("RemoteUseHost");
            if ((bool)data["RemoteUseHost"])
              applicableProperties.Add("RemoteHostName");
          }
          else if (Environment.OSVersion.Platform == PlatformID.Unix)
            applicableProperties.Add("RemoteRshCommand");
        }

        // use mutually exclusive windows/linux scheduler properties
        List<string> propertiesToRemove = new List<string>();

        // if linux, remove any windows-only and windows job scheduler props
        if( Environment.OSVersion.Platform == PlatformID.Unix)
        {
          propertiesToRemove.AddRange(WindowsOnlyProperty);
          propertiesToRemove.AddRange(WindowsSchedulerProperty);      
        }
        // if windows running on remote linux nodes, remove any windows job scheduler props
        else if ((bool)data["RemoteRunOnLinux"])
        {
          propertiesToRemove.AddRange(WindowsSchedulerProperty);
        }
        // if local windows, remove any Unix job scheduler props
        else
        {
          propertiesToRemove.AddRange(LinuxSchedulerProperty);
        }

        List<string> finalProperties = applicableProperties;

        // now remove the scheduler props that were gathered above and return
        foreach (string propName in propertiesToRemove)
        {
          finalProperties.Remove(propName);
        }

        return finalProperties.ToArray();
      }// GetApplicableMembers
    } // mem handler
  }// class
}// name
