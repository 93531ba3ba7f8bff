/*
 * Holds Fluent launcher options in one flat dictionary of string keys to string values. Each
 * option is exposed as a typed property that converts to and from that dictionary, mostly through
 * GenericGet/GenericSet and BooleanGet/BooleanSet, which store flags as "1"/"0". ReadFromFile
 * fills the dictionary from sectioned text in which each section has a num count, indexed entries
 * and a last value, and WriteToFile writes the same shape back; env_list is kept in a separate
 * dictionary and written as its own section. Some setters write several keys so that related flags
 * stay consistent, such as shared memory, machine list and job scheduler. The nested
 * MemberApplicabilityHandler, named in the DataEntity attribute, uses the current values and the
 * platform to decide which members the UI shows.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Globalization;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataSpecs;
using Melviren.Core.Types;
using Melviren.Core.Filesystem;
using Environment = System.Environment;
using System.Collections;
using Melviren.Core.Commands;

namespace Melviren.Fluent.Data
{
  /// <summary>
  /// Launcher settings for Fluent.
  /// </summary>
  [DataEntity(EntityName, Label = "Fluent Launcher Settings", MemberApplicabilityHandler=typeof(RunSettings.MemberApplicabilityHandler), DeprecatedAlias=OldEntityName, Exposure = ExposureLevel.Default)]
  public class RunSettings : DataObject
  {
    #region ctor

    /// <summary>
    /// Class constructor, not usable.
    /// </summary>
    /// <param name="name"></param>
    /// <param name="container"></param>
    public RunSettings(string name, DataObjectContainer container)   
      : base( name, container )
    {
    }

    /// <summary>
    /// Empty class constructor.
    /// </summary>
    public RunSettings()
    {
      // On Unix this relabels the UseJobScheduler member of this entity's type spec. It requires
      // TypeSpec to be a StructSpec holding that member as a BooleanSpec: otherwise the cast
      // throws, or the "as" yields null and setting Label throws NullReferenceException.
      if ( Environment.OSVersion.Platform == PlatformID.Unix )        
      {        
        BooleanSpec ss = ((StructSpec)TypeSpec).GetMember( "UseJobScheduler" ) as BooleanSpec;
        ss.Label = "Use Job Scheduler";
      }
    }
    #endregion
    
    #region private helpers

    /// <summary>
    /// Returns default(T) for a missing key (null for string, 0 for int), so Spec defaults are not
    /// applied here. A present value is converted with the invariant culture, for example "4" to 4
    /// for int; text that does not parse throws FormatException.
    /// </summary>
    private T GenericGet<T>(string name)
    {      
      if (settings.ContainsKey(name))
        return (T)Convert.ChangeType(settings[name], typeof(T), CultureInfo.InvariantCulture);
      else
        return default(T);
    }
    /// <summary>
    /// A null string converts to null, so the key stays in the dictionary with a null value, and
    /// WriteToFile skips such keys.
    /// </summary>
    private void GenericSet<T>(string name, T value)
    {
      settings[name] = (string)Convert.ChangeType( value, typeof(string), CultureInfo.InvariantCulture);
    }
    
    /// <summary>
    /// A missing key reads as false. A present value is parsed as an integer and any nonzero number
    /// counts as true, so "2" is true; text such as "true" throws FormatException.
    /// </summary>
    private bool BooleanGet(string name)
    {
      if (settings.ContainsKey(name) == false)
        return false;
      return 0 != int.Parse(settings[name], CultureInfo.InvariantCulture);
    }
    /// <summary>
    /// Writes the "1"/"0" form that BooleanGet parses and that the launcher file stores.
    /// </summary>
    private void BooleanSet(string name, bool value)
    {
      settings[name] = value ? (1).ToString(CultureInfo.InvariantCulture) : (0).ToString(CultureInfo.InvariantCulture);
    }
    #endregion

    #region public parameters

    /// <summary>
    /// Whether to use the launcher settings of the setup.
    /// </summary>
    [Spec(Label = "Use Setup Launcher Settings", Usage = SpecUsage.Active, Default = false)]
    public bool UseUpstreamLauncherSettings;

    /// <summary>
    /// Case dimension selection.
    /// </summary>
    [Spec(Label = "Dimension", Usage = SpecUsage.Active, Exposure = ExposureLevel.Edit, OptionLabels = new string[] { "Unspecified", "2D", "3D" })]
    public CaseDimension Dimension
    {
      // Only dim_2d is consulted. If the key is absent the result is Undefined, "1" gives TwoD,
      // and any other integer such as "0" gives ThreeD; dim_3d is written but never read.
      get
      {
        if (!settings.ContainsKey("dim_2d"))
          return CaseDimension.Undefined;
        if ( BooleanGet("dim_2d") )
          return CaseDimension.TwoD;
        return CaseDimension.ThreeD;
      }
      set
      {
        // Removing both keys makes the getter report Undefined again. Any other value writes the
        // two keys as complementary flags, so ThreeD gives dim_2d=0 and dim_3d=1.
        if (value == CaseDimension.Undefined)
        {
          if (settings != null)
          {
            if (settings.ContainsKey("dim_2d"))
              settings.Remove("dim_2d");
            if (settings.ContainsKey("dim_3d"))
              settings.Remove("dim_3d");
          }
        }
        else
        {
          BooleanSet("dim_2d", value == CaseDimension.TwoD);
          BooleanSet("dim_3d", value != CaseDimension.TwoD);
        }
      }
    }

    /// <summary>
    /// Precision selection.
    /// </summary>
    [Spec(Label = "Precision", Usage = SpecUsage.Active, Default = CasePrecision.Single, OptionLabels = new string[] { "Single Precision", "Double Precision" })]
    public CasePrecision Precision
    {
      get
      {
        // An absent key and a stored "0" both read as Single, so only an explicit nonzero
        // double_precision gives Double.
        if (!settings.ContainsKey("double_precision"))
          return CasePrecision.Single;

        if (!BooleanGet("double_precision"))
          return CasePrecision.Single;

        return CasePrecision.Double;
      }
      set
      {
        BooleanSet("double_precision", value == CasePrecision.Double);
      }
    }

    /// <summary>
    /// Show Filelauncher at startup parameter.
    /// </summary>
    [Spec(Label = "Show Launcher at Startup", Default = true, Usage = SpecUsage.Active)]
    public bool ShowLauncher
    {
      get
      {
        // The flag is stored inverted under check_no_show_again, so setting true writes "0". An
        // absent key reads as false, not as the Spec default of true.
        if (!settings.ContainsKey("check_no_show_again"))
          return false;
        return !BooleanGet("check_no_show_again");
      }
      set
      {
        BooleanSet("check_no_show_again", !value);
      }
    }

    /// <summary>
    /// Display mesh after reading parameter.
    /// </summary>
    [Spec(Label = "Display Mesh After Reading", Default = true, Usage = SpecUsage.Active)]
    public bool DisplayMesh
    {
      // Like the other plain flags below, a missing key reads as false whatever the Spec default
      // says, because BooleanGet has no access to it.
      get { return BooleanGet("check_m"); }
      set { BooleanSet("check_m", value); }
    }

    /// <summary>
    /// Embed windows parameter.
    /// </summary>
    [Spec(Label = "Embed Graphics Windows", Default = true, Usage = SpecUsage.Active)]
    public bool EmbedGraphicsWindows
    {
      get { return  BooleanGet("check_egw"); }
      set { BooleanSet("check_egw", value); }
    }

    /// <summary>
    /// Use Windows color scheme parameter.
    /// </summary>
    [Spec(Label = "Use Workbench Color Scheme", Default = true, Usage = SpecUsage.Active)]
    public bool WorkbenchColorScheme
    {
      get { return BooleanGet("check_wcs"); }
      set { BooleanSet("check_wcs", value); }
    }

    /// <summary>
    /// Use Job Scheduler parameter.
    /// </summary>
    [Spec(Label = "Use Job Scheduler", Default = false, Usage = SpecUsage.Active)]
    public bool UseJobScheduler
    {
      get { return BooleanGet("check_scheduler"); }
      // Enabling clears both local_shared_memory and check_machine. Disabling while both are clear
      // turns shared memory back on, but only if that key already exists, so a fresh object gets
      // no shared-memory key. With UseSharedMemory's setter, this keeps at most one of
      // check_scheduler, local_shared_memory and check_machine set, as long as only these two
      // setters change them.
      set
      {
        if (value)
        {
          BooleanSet("local_shared_memory", false);
          BooleanSet("check_machine", false);
        }
        else if (!BooleanGet("local_shared_memory") && !BooleanGet("check_machine"))
        {
          if (settings.ContainsKey("local_shared_memory"))
            BooleanSet("local_shared_memory", true);
        }
        BooleanSet("check_scheduler", value);
      }
    }

    /// <summary>
    /// Path to Fluent root directory.
    /// </summary>
    [Spec(Label = "Fluent Root Path", Default = "$(FLUENT_ROOT)", Usage = SpecUsage.Active, Exposure = ExposureLevel.Control)]
    public string FluentRootEnv
    {
      // Returns null when fluent_inc_path is absent. Otherwise the path is made absolute, then the
      // AWP_ROOT121 fluent subfolder and the FLUENT_WB_ROOT prefix are each replaced by
      // $(FLUENT_ROOT). For example, with AWP_ROOT121=C:\awp, a stored C:\awp\fluent\bin reads
      // back as $(FLUENT_ROOT)\bin. Replace is case-sensitive, so a prefix spelled differently
      // stays absolute.
      get 
      {
        string rootDir = GenericGet<string>("fluent_inc_path");
        if (rootDir != null)
        {
          rootDir = Path.GetFullPath(rootDir);
          string equivalentRoot = Environment.GetEnvironmentVariable("AWP_ROOT121");
          if (equivalentRoot != null)
          {
            equivalentRoot = Path.GetFullPath(equivalentRoot);// make it platform-specific
            // Both separator spellings are tried because the stored path may have been written
            // with "/" while the path from GetFullPath uses the platform separator.
            rootDir = rootDir.Replace(equivalentRoot + "/fluent", "$(FLUENT_ROOT)").Replace(equivalentRoot+"\\fluent", "$(FLUENT_ROOT)");
          }
          string fluentRoot = Environment.GetEnvironmentVariable("FLUENT_WB_ROOT");

          if (fluentRoot != null)
          {
            fluentRoot = Path.GetFullPath(fluentRoot);
            rootDir = rootDir.Replace(fluentRoot, "$(FLUENT_ROOT)");
          }
        }
        return rootDir;
      }
      set 
      {
        // Null is stored as a null value, and WriteToFile then leaves the key out of the file.
        if (value == null)
        {
          GenericSet<string>("fluent_inc_path", value);
          return;
        }

        // The placeholder expands to FLUENT_WB_ROOT when that is defined, otherwise to AWP_ROOT121
        // plus "/fluent". If neither is defined, the null variable concatenates as empty and the
        // placeholder becomes "/fluent".
        string fluentRoot = Environment.GetEnvironmentVariable("FLUENT_WB_ROOT");
        if ( fluentRoot != null )
          GenericSet<string>("fluent_inc_path", value.Replace("$(FLUENT_ROOT)", fluentRoot));
        else
        {
          string equivalentRoot = Environment.GetEnvironmentVariable("AWP_ROOT121");
          GenericSet<string>("fluent_inc_path", value.Replace("$(FLUENT_ROOT)", equivalentRoot +"/fluent"));
        }
      }
    }

    /// <summary>
    /// Set to use journal file parameter.
    /// </summary>
    [Spec(Label = "Use Journal File", Default = false, Usage = SpecUsage.Active, Exposure = ExposureLevel.Diagnostics)]
    public bool UseJournalFile
    {
      get { return BooleanGet("check_journal"); }
      set { BooleanSet("check_journal",false); }
    }

    /// <summary>
    /// Path to journal file parameter.
    /// </summary>
    [Spec(Label = "Journal File", Default = "", Usage = SpecUsage.Active, Exposure = ExposureLevel.Diagnostics)]
    public string JournalFile
    {
      get { return GenericGet<string>("journal_file"); }
      set { GenericSet<string>("journal_file",""); }
    }

    /// <summary>
    /// Set whether to compile environment for UDF parameter.
    /// </summary>
    [Spec(Label = "Setup Compilation Environment for UDF", Default = true, Usage = SpecUsage.Active)]
    public bool SetupCompilationEnvironment
    {
      get { return BooleanGet("check_setup_udf"); }
      set { BooleanSet("check_setup_udf", value); }
    }

    /// <summary>
    /// Path to script for compiling environment for UDF parameter.
    /// </summary>
    [Spec(Label = "UDF Compilation Script Path", Usage = SpecUsage.Active, Default = "$(FLUENT_ROOT)/$(ARCH)/udf.bat")]
    public string UDFPath
    {
      get 
      {
        if (!settings.ContainsKey("udf_ntx86"))
          return null;
        string udfpath = settings["udf_ntx86"];
        if (udfpath != null && udfpath != "")
        {
          udfpath = Path.GetFullPath(udfpath);
        }

        // remove absolute path to AWP_ROOT
        string equivalentRoot = null;
        equivalentRoot = Environment.GetEnvironmentVariable("AWP_ROOT121");
        if (equivalentRoot != null)
        {
          equivalentRoot = Path.GetFullPath(Path.Combine(equivalentRoot, "fluent"));
          udfpath = udfpath.Replace(equivalentRoot, "$(FLUENT_ROOT)");
        }

        // remove absolute path to FLUENT_ROOT
        settings.TryGetValue("fluent_inc_path", out equivalentRoot);
        // The stored fluent_inc_path takes priority. TryGetValue leaves the variable null when
        // that key is missing, which lets FLUENT_WB_ROOT serve as the fallback root.
        if (equivalentRoot == null) equivalentRoot = Environment.GetEnvironmentVariable("FLUENT_WB_ROOT");
        if (equivalentRoot != null)
        {
          equivalentRoot = Path.GetFullPath(equivalentRoot);
          udfpath = udfpath.Replace(equivalentRoot, "$(FLUENT_ROOT)");
        }

        string arch = Utilities.GetFluentArch();
        // Four spellings map to $(ARCH), covering both architecture folders with either separator,
        // which undoes both variants the setter writes.
        return udfpath.Replace("ntbin/ntx86", "$(ARCH)").Replace("ntbin\\ntx86", "$(ARCH)")
          .Replace("ntbin/win64", "$(ARCH)").Replace("ntbin\\win64", "$(ARCH)");
      }
      set 
      {
        // Null removes both architecture keys, so the getter returns null afterwards.
        if (value == null)
        {
          if (settings != null)
          {
            if (settings.ContainsKey("udf_ntx86"))
              settings.Remove("udf_ntx86");
            if (settings.ContainsKey("udf_win64"))
              settings.Remove("udf_win64");
          }
        }
        else 
        {
          // Unlike the FluentRootEnv setter, this expands the placeholder only from AWP_ROOT121.
          // Two variants are then written: with AWP_ROOT121=C:\awp,
          // "$(FLUENT_ROOT)/$(ARCH)/udf.bat" becomes C:\awp/fluent/ntbin/ntx86/udf.bat under
          // udf_ntx86 and C:\awp/fluent/ntbin/win64/udf.bat under udf_win64. Existing ntx86 and
          // win64 text in the value is also swapped to match each key.
          string awpRoot = Environment.GetEnvironmentVariable("AWP_ROOT121");
          value = value.Replace("$(FLUENT_ROOT)", awpRoot + "/fluent");
          settings["udf_ntx86"] = value.Replace("win64", "ntx86").Replace("$(ARCH)", "ntbin/ntx86");
          settings["udf_win64"] = value.Replace("ntx86", "win64").Replace("$(ARCH)", "ntbin/win64");
        }
      }
    }

    /// <summary>
    /// Custom environment variable parameter.
    /// </summary>
    [Spec(Label = "Environment Path", Default = null, Usage = SpecUsage.Active)]
    public Dictionary<string, string> EnvPath
    {
      // Returns the stored dictionary instance itself, and the setter keeps the caller's
      // reference, so edits to it change what WriteToFile emits.
      get 
      {
        if (this.env_list == null)
          return null;
        return this.env_list;
      }
      set 
      {
        this.env_list = value;
      }
    }

    /// <summary>
    /// Setting to specify whether to use just pre-post version of Fluent parameter.
    /// </summary>
    [Spec(Label = "Pre-Post Only", Default = false, Usage = SpecUsage.Active)]
    public bool PrePostOnly
    {
      get { return BooleanGet("pre_post_only");  }
      set { BooleanSet("pre_post_only",value);}
    }

    /// <summary>
    /// Setting to specify whether to use parallel version of Fluent parameter.
    /// </summary>
    [Spec(Label = "Run Parallel Version", Default = false, Usage = SpecUsage.Active)]
    public bool RunParallel
    {
      get { return BooleanGet("check_parallel_options"); }
      // proc_serial is written as the inverse so that both stored keys agree; the getter reads
      // only check_parallel_options.
      set 
      {
        BooleanSet("proc_serial",!value);
        BooleanSet("check_parallel_options", value);
      }
    }

    /// <summary>
    /// Number of processors to use for parallel run parameter.
    /// </summary>
    [Spec(Label = "Number of Processors", Default = 1, Group = "Parallel Run Settings", Usage = SpecUsage.Active)]
    public int NumberOfProcessors
    {
      // A missing key reads as 0, not as the Spec default of 1.
      get { return GenericGet<int>("numprocessors"); }
      set { GenericSet<int>("numprocessors", value); }
    }

    /// <summary>
    /// MPI interconnect setting parameter.
    /// </summary>
    [Spec(Label = "Interconnect", Default = "default", Group = "Parallel Run Settings", Usage = SpecUsage.Active)]
    public string Interconnect
    {
      get { return GenericGet<string>("interconnect"); }
      set { GenericSet<string>("interconnect", value); }
    }

    /// <summary>
    /// MPI type setting parameter.
    /// </summary>
    [Spec(Label = "MPI Type", Default = "default", Group = "Parallel Run Settings", Usage = SpecUsage.Active)]
    public string MpiType
    {
      get { return GenericGet<string>("mpi_type"); }
      set { GenericSet<string>("mpi_type", value); }
    }

    /// <summary>
    /// Use shared memory for parallel work parameter.
    /// </summary>
    [Spec(Label = "Use Shared Memory", Default = true, Group = "Parallel Run Settings", Usage = SpecUsage.Active)]
    public bool UseSharedMemory
    {
      get { return BooleanGet("local_shared_memory"); }
      // Enabling clears both the scheduler and machine flags. Disabling turns on check_machine
      // only when the scheduler is off, so turning off shared memory without a scheduler selects
      // explicit machines.
      set 
      {
        BooleanSet("local_shared_memory", value);
        if (value)
        {
          BooleanSet("check_scheduler", false);
          BooleanSet("check_machine",false);
        }
        else
        {
          if (!BooleanGet("check_scheduler"))
            BooleanSet("check_machine", true);
        }
      }
    }

    /// <summary>
    /// Specifies where to get machine list parameter.
    /// </summary>
    [Spec(Label = "Machine Specification", Default = MachineSpecification.MachineList, Usage = SpecUsage.Active, Group="Parallel Run Settings", OptionLabels = new string[] { "Machine List", "File containing Machine List" })]
    public MachineSpecification MachineSpec
    {
      // An absent key reads as MachineList, matching the Spec default; otherwise the
      // radio_machine_list flag alone decides.
      get 
      {
        if (!settings.ContainsKey("radio_machine_list"))
          return MachineSpecification.MachineList;
        return BooleanGet("radio_machine_list") ? MachineSpecification.MachineList : MachineSpecification.FileName;
      }
      set 
      {
        // Both radio keys are written as a complementary pair, although only radio_machine_list is
        // read back.
        BooleanSet("radio_machine_list", value == MachineSpecification.MachineList );
        BooleanSet("radio_machine_file_name", value != MachineSpecification.MachineList );
      }
    }

    /// <summary>
    /// Machine list parameter.
    /// </summary>
    [Spec(Label = "Machine List", Default = "", Usage = SpecUsage.Active, Group = "Parallel Run Settings")]
    public string MachineList
    {
      get { return GenericGet<string>("machine_list"); }
      set { GenericSet<string>("machine_list", value); }
    }

    /// <summary>
    /// Machine filename parameter.
    /// </summary>
    [Spec(Label = "Machine Filename", Default = "", Usage = SpecUsage.Active, Group = "Parallel Run Settings")]
    public string MachineFileName
    {
      get { return GenericGet<string>("machine_file"); }
      set { GenericSet<string>("machine_file", value); }
    }

    /// <summary>
    /// Cache password parameter.
    /// </summary>
    [Spec(Label = "Cache HP-MPI passwrd", Default = false, Usage = SpecUsage.Active, Group = "Parallel Run Settings")]
    public bool CachePassword
    {
      get { return BooleanGet("check_cache_password"); }
      set { BooleanSet("check_cache_password",value); }
    }

    /// <summary>
    /// Convert UNC paths parameter.
    /// </summary>
    [Spec(Label = "Always Convert to UNC Path", Default = false, Usage = SpecUsage.Active, Group = "Parallel Run Settings")]
    public bool ConvertUNCPath
    {
      get { return BooleanGet("always_convert_to_unc"); }
      set { BooleanSet("always_convert_to_unc",value); }
    }
    /// <summary>
    /// Cluster head node name parameter.
    /// </summary>
    [Spec(Label = "Computer Cluster Head Node Name", Default = "", Usage = SpecUsage.Active, Group = "Scheduler Settings")]
    public string ClusterHeadNode
    {
      get { return GenericGet<string>("ccp_head"); }
      set { GenericSet<string>("ccp_head", value); }
    }

    /// <summary>
    /// Start until resources are available parameter.
    /// </summary>
    [Spec(Label = "Start When Resources Are Available", Default = false, Usage = SpecUsage.Active, Group = "Scheduler Settings")]
    public bool StartWhenResourcesAvailable
    {
      get { return BooleanGet("check_start_until_allocated"); }
      set { BooleanSet("check_start_until_allocated", value); }
    }

    /// <summary>
    /// Create job submission XML parameter.
    /// </summary>
    [Spec(Label = "Create Job Submission XML", Default = false, Usage = SpecUsage.Active, Group = "Scheduler Settings")]
    public bool CreateJobSubmissionXML
    {
      get { return BooleanGet("check_xml"); }
      set { BooleanSet("check_xml", value); }
    }

    /// <summary>
    /// Job submission xml filename parameter.
    /// </summary>
    [Spec(Label = "Job Submission XML File", Default = "", Usage = SpecUsage.Active, Group = "Scheduler Settings")]
    public string JobSubmissionXmlFile
    {
      get { return GenericGet<string>("xml_file"); }
      set { GenericSet<string>("xml_file", value); }
    }

    /// <summary>
    /// Select job scheduler parameter.
    /// </summary>
    [Spec(Label = "Job Sceduler", Default = SchedulerSpecification.LSF, Usage = SpecUsage.Active, Group = "Scheduler Settings")]
    public SchedulerSpecification JobScheduler
    {
      // PBSPro is tested before SGE and LSF is the fallback, so a file with both check_PBSPro and
      // check_SGE set reads as PBSPro; check_LSF is never consulted.
      get 
      {
        if (BooleanGet("check_PBSPro"))
          return SchedulerSpecification.PBSPro;
        if (BooleanGet("check_SGE"))
          return SchedulerSpecification.SGE;
        return SchedulerSpecification.LSF;
      }
      // Writes all three flags so that exactly one is "1", which keeps the getter's priority order
      // from mattering.
      set
      {
        BooleanSet("check_LSF", value == SchedulerSpecification.LSF);
        BooleanSet("check_SGE", value == SchedulerSpecification.SGE);
        BooleanSet("check_PBSPro", value == SchedulerSpecification.PBSPro);
      }
    }
    /// <summary>
    /// Selects LSF job scheduler parameter.
    /// </summary>
    [Spec(Label = "Use LSF Queue", Default = false, Usage = SpecUsage.Active, Group = "Scheduler Settings")]
    public bool UseLSFQueue
    {
      get { return BooleanGet("use_lsf_queue"); }
      set { BooleanSet("use_lsf_queue", value); }
    }

    /// <summary>
    /// LSF queue name parameter.
    /// </summary>
    [Spec(Label = "LSF Queue", Default = "", Usage = SpecUsage.Active, Group = "Scheduler Settings")]
    public string LSFQueue
    {
      get { return GenericGet<string>("lsf_queue"); }
      set { GenericSet<string>("lsf_queue", value); }
    }

    /// <summary>
    /// Select whether to use LSF checkpoints parameter.
    /// </summary>
    [Spec(Label = "Use Checkpointing", Default = false, Usage = SpecUsage.Active, Group = "Scheduler Settings")]
    public bool UseLSFCheckpoint
    {
      get { return BooleanGet("use_lsf_checkpoint"); }
      set { BooleanSet("use_lsf_checkpoint", value); }
    }

    /// <summary>
    /// Enable LSF checkpoint directory parameter.
    /// </summary>
    [Spec(Label = "Use Checkpointing Directory", Default = false, Usage = SpecUsage.Active, Group = "Scheduler Settings", Exposure=ExposureLevel.Edit)]
    public bool UseCheckpointDirectory
    {
      get { return BooleanGet("check_checkpoint_driectory"); }
      set { BooleanSet("check_checkpoint_driectory", value); }
    }
    
    /// <summary>
    /// LSF checkpoint directory parameter.
    /// </summary>
    [Spec(Label = "Checkpointing Directory", Default = "", Usage = SpecUsage.Active, Group = "Scheduler Settings", Exposure = ExposureLevel.Edit)]
    public string LSFCheckpointDirectory
    {
      get { return GenericGet<string>("checkpoint_driectory"); }
      set { GenericSet<string>("checkpoint_driectory", value); }
    }
    
    /// <summary>
    /// Enable automatic LSF checkpointing parameter.
    /// </summary>
    [Spec(Label = "Enable Automatic Checkpointing", Default = true, Usage = SpecUsage.Active, Group = "Scheduler Settings")]
    public bool LSFUseAutomaticCheckpointing
    {
      get { return BooleanGet("check_checkpoint_period"); }
      set { BooleanSet("check_checkpoint_period", value); }
    }
    
    /// <summary>
    /// LSF checkpointing period setting parameter.
    /// </summary>
    [Spec(Label = "Automatic Checkpointing Period", Default = 60, Usage = SpecUsage.Active, Group = "Scheduler Settings")]
    public int LSFCheckpointPeriod
    {
      // A missing key reads as 0, not as the Spec default of 60.
      get { return GenericGet<int>("checkpoint_period"); }
      set { GenericSet<int>("checkpoint_period", value); }
    }

    /// <summary>
    /// Select SGE job scheduler parameter.
    /// </summary>
    [Spec(Label = "SGE QMaster", Default = "localhost", Usage = SpecUsage.Active, Group = "Scheduler Settings")]
    public string SGEQMaster
    {
      get { return GenericGet<string>("sge_qmaster"); }
      set { GenericSet<string>("sge_qmaster", value); }
    }

    /// <summary>
    /// SGE queue parameter.
    /// </summary>
    [Spec(Label = "SGE Queue", Default = "", Usage = SpecUsage.Active, Group = "Scheduler Settings")]
    public string SGEQueue
    {
      get { return GenericGet<string>("sgeq"); }
      set { GenericSet<string>("sgeq", value); }
    }

    /// <summary>
    /// SGE Parallel environment name parameter.
    /// </summary>
    [Spec(Label = "SGE PE", Default = "", Usage = SpecUsage.Active, Group = "Scheduler Settings")]
    public string SGEPE
    {
      get { return GenericGet<string>("sgepe"); }
      set { GenericSet<string>("sgepe", value); }
    }

    /// <summary>
    /// SGE settings parameter.
    /// </summary>
    [Spec(Label = "Use SGE Settings", Default = false, Usage = SpecUsage.Active, Group = "Scheduler Settings")]
    public bool SGEUseSettings
    {
      get { return BooleanGet("use_sge_settings"); }
      set { BooleanSet("use_sge_settings", value); }
    }
    
    /// <summary>
    /// Set whether to use custon settings for SGE job scheduler parameter.
    /// </summary>
    [Spec(Label = "SGE Settings", Default = "", Usage = SpecUsage.Active, Group = "Scheduler Settings")]
    public string SGESettings
    {
      get { return GenericGet<string>("sge_settings"); }
      set { GenericSet<string>("sge_settings", value); }
    }

    /// <summary>
    /// Run Fluent on remote nodes parameter.
    /// </summary>
    [Spec(Label = "Use Remote Linux Nodes", Default = false, Usage = SpecUsage.Active)]
    public bool RemoteRunOnLinux
    {
      get { return BooleanGet("check_remote_linux"); }
      set { BooleanSet("check_remote_linux", value); }
    }
    
    /// <summary>
    /// Path to root of Fluent product on remote machines parameter.
    /// </summary>
    [Spec(Label = "Remote FLUENT Root Path", Default = "", Usage = SpecUsage.Active, Group = "Remote")]
    public string RemoteFluentRootPath
    {
      get { return GenericGet<string>("remote_fluent_inc_path"); }
      set { GenericSet<string>("remote_fluent_inc_path",value ); }
    }
    /// <summary>
    /// Spawn command for job on remote machine parameter.
    /// </summary>
    [Spec(Label = "Remote Spawn Command", Default = RshSpecification.RSH, Usage = SpecUsage.Active, Group = "Remote")]
    public RshSpecification RemoteRshCommand
    {
      // The flags are checked in the order rsh, ssh, other, and the first one set wins. When none
      // is set the result is RSH, the same as the enum's first value.
      get 
      {
        if (settings.ContainsKey("rsh_rsh") && BooleanGet("rsh_rsh"))
          return RshSpecification.RSH;
        else if (settings.ContainsKey("rsh_ssh") && BooleanGet("rsh_ssh"))
          return RshSpecification.SSH;
        else if (settings.ContainsKey("rsh_other") && BooleanGet("rsh_other"))
          return RshSpecification.Other;
        return RshSpecification.RSH;
      }
      set 
      {
        // Writes the three flags one-hot, so exactly one is "1" after any assignment.
        BooleanSet("rsh_rsh", value == RshSpecification.RSH);
        BooleanSet("rsh_ssh", value == RshSpecification.SSH);
        BooleanSet("rsh_other", value == RshSpecification.Other);
      }
    }

    /// <summary>
    /// Use remote machine as head-node for assigning tasks parameter.
    /// </summary>
    [Spec(Label = "Use Remote Cluster Head Node", Default = false, Usage = SpecUsage.Active, Group = "Remote")]
    public bool RemoteUseHost
    {
      get { return BooleanGet("check_rhost"); }
      set { BooleanSet("check_rhost",value); }
    }

    /// <summary>
    /// Name of remote machine to use as head-node for assigning tasks parameter.
    /// </summary>
    [Spec(Label = "Remote Host Name", Default = "", Usage = SpecUsage.Active, Group = "Remote")]
    public string RemoteHostName
    {
      get { return GenericGet<string>("rhost_name"); }
      set { GenericSet<string>("rhost_name", value); }
    }

    /// <summary>
    /// Use a specific working directory for remote runs parameter.
    /// </summary>
    [Spec(Label = "Use Specified Remote Working Directory", Default = false, Usage = SpecUsage.Active, Group = "Remote")]
    public bool RemoteUseWorkingDirectory
    {
      get { return BooleanGet("check_remote_work_dir"); }
      set { BooleanSet("check_remote_work_dir", value); }
    }

    /// <summary>
    /// Path to use as working directory for remote runs.
    /// </summary>
    [Spec(Label = "Remote Working Directory", Default = "", Usage = SpecUsage.Active, Group = "Remote")]
    public string RemoteWorkingDirectory
    {
      get { return GenericGet<string>("remote_work_dir"); }
      set { GenericSet<string>("remote_work_dir", value); }
    }

    /// <summary>
    /// Custom spawn command string for remote jobs parameter.
    /// </summary>
    [Spec(Label = "Other RSH Spawn Command", Default = "", Usage = SpecUsage.Active, Group = "Remote")]
    public string RemoteRshOtherCommand
    {
      get { return GenericGet<string>("rsh_other_command"); }
      set { GenericSet<string>("rsh_other_command", value); }
    }
    /// <summary>
    /// Custom Spec to pick the remote spawn command (for consumption of the remote dialog framework)
    /// </summary>
    [Spec(OptionLabels = new string[] {"RSH", "SSH", "Other"})]
    public enum RshSpecification
    {
      // Members keep the same order as the OptionLabels above, starting at 0.
      RSH=0,
      SSH,
      Other
    }
    /// <summary>
    /// Custom Spec to pick the Job Scheduler (for consumption of the remote dialog framework)
    /// </summary>
    [Spec(OptionLabels=new string[] {"LSF", "SGE", "PBSPro"})]
    public enum SchedulerSpecification
    {
      LSF=0,
      SGE,
      PBSPro
    }
    /// <summary>
    /// Custom spec to pick where to get the machine list from.(for consumption of the remote dialog framework)
    /// </summary>
    public enum MachineSpecification
    {
      /// <summary>
      /// No OptionLabels here; the labels come from the Spec on the MachineSpec property.
      /// </summary>
      MachineList=0,
      FileName
    }
    #endregion

    #region private helpers
    /// <summary>
    /// Utility function for reading a single parameter.
    /// </summary>
    /// <param name="reader">reader to read parameter from.</param>
    /// <returns>key-value pair specifying the read parameter.</returns>
    KeyValuePair<string, object>? ReadSingleParameter(TextReader reader)
    {
      // A null section name ends the stream. Pairs are then read until ReadNameValuePair returns
      // null. A "num" pair gives the count of indexed entries that follow it, and a "last" pair
      // carries the current value.
      string name = ReadHelper.ReadName(reader);
      if (name == null) return null;
      object value = null;
      // The env_list section becomes a dictionary instead of a string. Each of its num indexed
      // entries holds a key=value pair of its own.
      if (name == "env_list")
      {
        Dictionary<string, string> final_list = new Dictionary<string, string>();
        for (KeyValuePair<string, string>? kvp = ReadHelper.ReadNameValuePair(reader); kvp != null; kvp = ReadHelper.ReadNameValuePair(reader))
        {
          if (kvp.Value.Key == "num")
          {
            KeyValuePair<string, string> kvp2 = kvp.Value;
            // int.Parse throws FormatException on a non-numeric count. Exactly N further pairs are
            // consumed; if the section ends sooner, kvp is null and reading .Value throws
            // InvalidOperationException.
            int N = int.Parse(kvp2.Value, CultureInfo.InvariantCulture);
            for (int i = 0; i < N; i++)
            {
              kvp = ReadHelper.ReadNameValuePair(reader);
              KeyValuePair<string, string> kvp3 = kvp.Value;
              string val = kvp3.Value;
              // The split is at the first '=', so an entry value of PATH=C:\bin gives key PATH and
              // value C:\bin. An entry with no '=' or an empty key is dropped, and a repeated key
              // makes Add throw ArgumentException.
              int p = val.IndexOf('=');
              if (p > 0)
                final_list.Add(val.Substring(0, p), val.Substring(p + 1));            
            }
          }
          else
          {
            KeyValuePair<string, string> kvp4 = kvp.Value;
            if (kvp4.Key == "last")
            {
              KeyValuePair<string, string> kvp5 = kvp.Value;
              value = kvp5.Value;
            }
          }
        }
        return new KeyValuePair<string, object>(name, final_list);
      }

      // For ordinary sections the indexed entries are read only to skip them, and the last "last"
      // pair seen is the value. Other names such as "select" are ignored.
      for (KeyValuePair<string, string>? kvp = ReadHelper.ReadNameValuePair(reader); kvp != null; kvp = ReadHelper.ReadNameValuePair(reader))
      {
        if ((kvp.Value).Key == "num")
        {
          KeyValuePair<string, string> kvp6 = kvp.Value;
          int N = int.Parse(kvp6.Value, CultureInfo.InvariantCulture);
          for (int i = 0; i < N; i++)
            ReadHelper.ReadNameValuePair(reader);
        }
        else
        {
          KeyValuePair<string, string> kvp7 = kvp.Value;
          if(kvp7.Key == "last")
            value = kvp.Value.Value;
        }
      }
      // Value stays null when the section has no "last" pair. For WriteToFile's output
      // "[numprocessors] num=1 numprocessors-0=4 last=4 select=0", the result is ("numprocessors",
      // "4").
      return new KeyValuePair<string,object>(name, value);
    }


    /// <summary>
    /// Reads parameters from a stream.
    /// </summary>
    /// <param name="reader">reader to read settings parameters from.</param>
    public void ReadFromFile(TextReader reader)
    {
      // Entries are merged into the existing dictionary: same-named keys are overwritten and keys
      // absent from the file are kept. env_list is replaced as a whole, and a section without
      // "last" stores a null value.
      for (KeyValuePair<string, object>? kvp = ReadSingleParameter(reader); kvp != null; kvp = ReadSingleParameter(reader))
      {
        if (kvp.Value.Key == "env_list")
          this.env_list = (Dictionary<string, string>)kvp.Value.Value;
        else
          settings[kvp.Value.Key] = (string)kvp.Value.Value;
      }
    }

    /// <summary>
    /// Writes parameters to a stream.
    /// </summary>
    /// <param name="writer">writer to use for writing data.</param>
    public void WriteToFile(TextWriter writer)
    {
      // Keys holding null are skipped, so after a write and a re-read they are absent rather than
      // null. Each value is written both as entry 0 and as "last", and ReadSingleParameter keeps
      // only the latter. Section order follows dictionary enumeration order.
      foreach (KeyValuePair<string, string> kvp in this.settings)
      {
        if (kvp.Value != null)
        {
          writer.WriteLine("[{0}]", kvp.Key);
          writer.WriteLine("num=1");
          writer.WriteLine("{0}-0={1}", kvp.Key, kvp.Value);
          writer.WriteLine("last={0}", kvp.Value);
          writer.WriteLine("select=0");
          writer.WriteLine();
        }
      }
      // env_list is written only when it has been set, and always after the ordinary sections; it
      // has no "last" or "select" line.
      if (this.env_list != null)
      {
        writer.WriteLine("[env_list]");
        // The num count equals the number of entries written, so the reader consumes exactly the
        // indexed lines that follow.
        writer.WriteLine("num={0}", env_list.Count);
        int i = 0;
        foreach (KeyValuePair<string, string> kvp in this.env_list)
        {
          writer.WriteLine("env_list-{0}={1}={2}", i++, kvp.Key, kvp.Value);
        }
      }
    }

    /// <summary>
    /// Utility function for extracting properties which have changed from a set of properties.
    /// </summary>
    /// <param name="properties">Old properties.</param>
    /// <returns>Changed properties.</returns>
    public Dictionary<string, object> GetChangedProperties(Dictionary<string,object> properties)
    {
      // Returns the passed-in entries whose value differs from what GetProperty reports now,
      // compared with object.Equals so boxed values compare by value and two nulls count as equal.
      // The values in the result are the ones passed in, not the current ones.
      Dictionary<string, object> res = new Dictionary<string, object>();
      foreach(KeyValuePair<string, object> kvp in properties)
      {
        if ( !object.Equals( kvp.Value, GetProperty(kvp.Key) ) )
        {
          res.Add(kvp.Key, kvp.Value);
        }
      }
      return res;
    }
    #endregion
    #region consts
    /// <summary>
    /// The name of the DataEntity.
    /// </summary>
    public const string EntityName = "FluentLauncherSettings";
    /// <summary>
    /// The old name of the DataEntity (used for deprecation)
    /// </summary>
    public const string OldEntityName= "RunSettings";
    #endregion
    #region private fields
    /// <summary>
    /// Keys are launcher-file section names and values their string contents. Every property except
    /// EnvPath reads and writes through this one dictionary.
    /// </summary>
    private Dictionary<string, string> settings = new Dictionary<string, string>();

    /// <summary>
    /// The three static lists below are property names stripped from the applicable members
    /// according to platform in GetApplicableMembers.
    /// </summary>
    static List<string> WindowsOnlyProperty = new List<string>(new string[] {"SetupCompilationEnvironment", "UDFPath", "RemoteRunOnLinux", "RemoteFluentRootPath", "RemoteRshCommand","RemoteUseHost","RemoteHostName","RemoteUseWorkingDirectory","RemoteWorkingDirectory","RemoteRshOtherCommand"});
    static List<string> LinuxSchedulerProperty = new List<string>(new string[] {"JobScheduler","UseLSFQueue","LSFQueue","UseLSFCheckpoint","LSFUseAutomaticCheckpointing","LSFCheckpointPeriod","SGEQMaster","SGEQueue","SGEPE","SGEUseSettings","SGESettings"});
    static List<string> WindowsSchedulerProperty = new List<string>(new string[] {"ClusterHeadNode","StartWhenResourcesAvailable","CreateJobSubmissionXML","JobSubmissionXmlFile"});
    /// <summary>
    /// Null until EnvPath is set or an env_list section is read; while it is null, no env_list
    /// section is written.
    /// </summary>
    private Dictionary<string,string> env_list;
    #endregion

    #region Member Applicability Handling
    /// <summary>
    /// UI membership handler class
    /// </summary>
    public class MemberApplicabilityHandler
    {
      /// <summary>
      /// Helper function to determine whether a particular UI property should be displayed (and hence editable)
      /// in the UI
      /// </summary>
      /// <param name="typeSpec">typespec of the RunSettings</param>
      /// <param name="obj">object which is being applicability-tested</param>
      /// <param name="data">data values which this object is being tested against</param>
      /// <param name="context">the query context for this callback</param>
      /// <returns>A list of members which are valid for the given configuration</returns>
      public static string[] GetApplicableMembers(TypeSpec typeSpec, object obj, Dictionary<string, object> data, IQueryContext context)
      {
        // data must hold an entry of the right boxed type for every key this method consults,
        // otherwise the indexer throws KeyNotFoundException or the cast throws. Off Unix,
        // RemoteRunOnLinux is always consulted by the hiding pass below.
        List<string> members = new List<string>();

        // When obj is a reference inside a Fluent solution container, the upstream toggle is
        // offered. If it is on, every other member is left out, so the toggle is the only visible
        // member.
        bool launcherIsReadOnly = false;
        DataReference r = obj as DataReference;
        if (r!=null && Utilities.IsFluentSolutionContainer(r.Container, context))
        {
          launcherIsReadOnly = (bool)data["UseUpstreamLauncherSettings"];
          members.Add("UseUpstreamLauncherSettings");
        }
        if (!launcherIsReadOnly)
        {
          members.AddRange(new string[]{"Precision", "Dimension", "ShowLauncher", "DisplayMesh", "EmbedGraphicsWindows", "WorkbenchColorScheme", "EnvPath", "SetupCompilationEnvironment", "UseJobScheduler", "RunParallel"});
          // UDFPath shows only while compilation setup is enabled.
          if ((bool)data["SetupCompilationEnvironment"])
            members.Add("UDFPath");
          if ((bool)data["RunParallel"])
          {
            members.AddRange(new string[] { "NumberOfProcessors", "Interconnect", "MpiType", "UseSharedMemory" });
            // Machine choice applies only when shared memory is off, and then exactly one of
            // MachineList or MachineFileName follows the MachineSpec selection.
            if (!(bool)data["UseSharedMemory"])
            {
              members.Add("MachineSpec");
              if ((MachineSpecification)data["MachineSpec"] == MachineSpecification.MachineList)
                members.Add("MachineList");
              else
                members.Add("MachineFileName");
            }
          }
          // The Windows scheduler members are always added here and, where they do not apply,
          // removed by the hiding pass below.
          if ((bool)data["UseJobScheduler"])
          {
            members.Add("ClusterHeadNode");
            members.Add("StartWhenResourcesAvailable");
            members.Add("CreateJobSubmissionXML");
            if ((bool)data["CreateJobSubmissionXML"])
              members.Add("JobSubmissionXmlFile");
            // Linux scheduler choices apply on Unix or when running on remote Linux nodes. LSF and
            // SGE each add their own sub-options, while PBSPro adds none. For example, on Windows
            // with RemoteRunOnLinux and SGE, the four SGE members are added and the Windows
            // scheduler members are hidden later.
            if (Environment.OSVersion.Platform == PlatformID.Unix || (bool)data["RemoteRunOnLinux"])
            {
              members.Add("JobScheduler");
              if ((SchedulerSpecification)data["JobScheduler"] == SchedulerSpecification.LSF)
              {
                members.Add("UseLSFQueue");
                if ((bool)data["UseLSFQueue"])
                  members.Add("LSFQueue");
                members.Add("UseLSFCheckpoint");
                // LSFCheckpointPeriod needs both checkpointing and automatic checkpointing to be
                // on.
                if ((bool)data["UseLSFCheckpoint"])
                {
                  members.Add("LSFUseAutomaticCheckpointing");
                  if ((bool)data["LSFUseAutomaticCheckpointing"])
                    members.Add("LSFCheckpointPeriod");
                }
              }
              if ((SchedulerSpecification)data["JobScheduler"] == SchedulerSpecification.SGE)
              {
                members.AddRange(new string[]{"SGEQMaster","SGEQueue","SGEPE","SGEUseSettings" });
                if ((bool)data["SGEUseSettings"])
                  members.Add("SGESettings");
              }
            }
          }
          // The remote Linux block depends on RunParallel, so its members appear only for parallel
          // runs.
          if ((bool)data["RunParallel"])
          {
            members.Add("RemoteRunOnLinux");
            if ((bool)data["RemoteRunOnLinux"])
            {
              members.AddRange(new string[] { "RemoteFluentRootPath", "RemoteUseWorkingDirectory" });
              if ((bool)data["RemoteUseWorkingDirectory"])
                members.Add("RemoteWorkingDirectory");
              members.Add("RemoteRshCommand");
              if ((RshSpecification)data["RemoteRshCommand"] == RshSpecification.Other)
                members.Add("RemoteRshOtherCommand");
              members.Add("RemoteUseHost");
              if ((bool)data["RemoteUseHost"])
                members.Add("RemoteHostName");
            }
          }
        }

        List<string> toHide = new List<string>();
        // The hiding pass runs after all additions. On Unix, RemoteRunOnLinux and every other
        // Windows-only member is removed even if added above; on Windows, which scheduler group is
        // hidden depends on RemoteRunOnLinux.
        if (Environment.OSVersion.Platform == PlatformID.Unix)
        {//on linux we hide both scheduler properties and Windows-specific properties
          toHide.AddRange(WindowsOnlyProperty);
          toHide.AddRange(WindowsSchedulerProperty);
        }
        else if ((bool)data["RemoteRunOnLinux"])
        {//on Windows with remote Linux nodes, the Windows scheduler properties are hidden
          toHide.AddRange(WindowsSchedulerProperty);
        }
        else
        {//on Windows only hide linux specific scheduler properties
          toHide.AddRange(LinuxSchedulerProperty);
        }
        // ret is the same list as members, and Remove deletes the first occurrence, which is
        // enough because each name is added at most once.
        List<string> ret = members;
        if (toHide != null)
        {
          foreach (string s in toHide)
            ret.Remove(s);
        }
        // The order of the returned names is the order in which they were added.
        return ret.ToArray();
      }
    }
    #endregion
  }
}
