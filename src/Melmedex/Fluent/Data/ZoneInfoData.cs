using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.Common;
using System.Runtime.CompilerServices; 
using System;

namespace Melmedex.Fluent.Data
{
  /// <summary>
  /// Describes one mesh zone; ID -1, Count 0 and "Unknown" mark a zone that has not been filled in.
  /// </summary>
  [DataEntity]
  public class ZoneInfoData : DataEntityBase
  {
    private long _id;
    [Spec]
    public long ID
    {
      get
      {
        return _id;
      }
      set
      {
        _id = value;
      }
    }

    private long _count;
    [Spec]
    public long Count
    {
      get
      {
        return _count;
      }
      set
      {
        _count = value;
      }
    }

    private string _elementtype;
    [Spec]
    public string ElementType
    {
      get
      {
        return _elementtype;
      }
      set
      {
        _elementtype = value;
      }
    }

    private void ResetInfo()
    {
      ID = -1;
      Count = 0;
      ElementType = "Unknown";
    }
    public ZoneInfoData() 
    {
      ID = -1;
      Count = 0;
      ElementType = "Unknown";
    }
    /// <summary>
    /// Copy constructor; copies all three values from the source zone.
    /// </summary>
    public ZoneInfoData(ZoneInfoData data)
    {
      ID = data.ID;
      Count = data.Count;
      ElementType = data.ElementType;
    }
  }

  /// <summary>
  /// Face zone that also carries its boundary type, "Unknown" until set.
  /// </summary>
  [DataEntity]
  public class FaceZoneInfoData : ZoneInfoData
  {
    private string _boundarytype;
    [Spec]
    public string BoundaryType
    {
      get
      {
        return _boundarytype;
      }
      set
      {
        _boundarytype = value;
      }
    }
    
    
    private void ResetInfo()
    {      
      BoundaryType = "Unknown";
    }   
    public FaceZoneInfoData()
    {      
      BoundaryType = "Unknown";
    }
    /// <summary>
    /// The base copy constructor copies ID, Count and ElementType, so only the boundary type is
    /// copied here.
    /// </summary>
    public FaceZoneInfoData(FaceZoneInfoData data)
      : base(data)
    {
      BoundaryType = data.BoundaryType;
    }
  }

  /// <summary>
  /// Holds the time point of a solution and the references to every registered file that belongs to
  /// it. The case file is the anchor: each other file is linked to it by a file dependency when it
  /// is set.
  /// </summary>
  [TypeSpec]
  public class SolutionPoint
  {
    [Spec(Access = SpecAccess.ReadOnly)]
    public double FlowTime;
    [Spec(Access = SpecAccess.ReadOnly)]
    public int TimeStep;
    [Spec(Access = SpecAccess.ReadOnly)]
    public double CrankAngle;
    [Spec(Access = SpecAccess.ReadOnly)]
    public bool Unsteady;

    private DataReference _caseFile;
    [Spec(Access = SpecAccess.ReadOnly)]
    public DataReference CaseFile
    {
      get { return _caseFile; }
      set
      {
        _caseFile = value;
      }
    }

    private DataReference _dataFile;
    [Spec(Access = SpecAccess.ReadOnly)]
    public DataReference DataFile
    {
      get { return _dataFile; }
      set
      {
        _dataFile = value;
      }
    }

    private DataReference _pdfFile;
    [Spec(Access = SpecAccess.ReadOnly)]
    public DataReference PdfFile
    {
      get { return _pdfFile; }
      set
      {
        _pdfFile = value;
      }
    }

    private DataReference _s2sFile;
    [Spec(Access = SpecAccess.ReadOnly)]
    public DataReference S2sFile
    {
      get { return _s2sFile; }
      set
      {
        _s2sFile = value;
      }
    }

    private DataReference _flameletFile;
    [Spec(Access = SpecAccess.ReadOnly)]
    public DataReference FlameletFile
    {
      get { return _flameletFile; }
      set
      {
        _flameletFile = value;
      }
    }

    private DataReference _waveFile;
    [Spec(Access = SpecAccess.ReadOnly)]
    public DataReference WaveFile
    {
      get { return _waveFile; }
      set
      {
        _waveFile = value;
      }
    }

    private DataReference _dtrmFile;
    [Spec(Access = SpecAccess.ReadOnly)]
    public DataReference DtrmFile
    {
      get { return _dtrmFile; }
      set
      {
        _dtrmFile = value;
      }
    }

    private DataReference _udfFile;
    [Spec(Access = SpecAccess.ReadOnly)]
    public DataReference UdfFile
    {
      get { return _udfFile; }
      set
      {
        _udfFile = value;
      }
    }

    private DataReference _udfLib;
    [Spec(Access = SpecAccess.ReadOnly)]
    public DataReference UdfLib
    {
      get { return _udfLib; }
      set
      {
        _udfLib = value;
      }
    }

    private DataReference _surfaceMonitors;
    [Spec(Access = SpecAccess.ReadOnly)]
    public DataReference SurfaceMonitors
    {
      get { return _surfaceMonitors; }
      set
      {
        _surfaceMonitors = value;
      }
    }


    private DataReference _volumeMonitors;
    [Spec(Access = SpecAccess.ReadOnly)]
    public DataReference VolumeMonitors
    {
      get { return _volumeMonitors; }
      set
      {
        _volumeMonitors = value;
      }
    }

    private DataReference _reportDefFiles;
    [Spec(Access = SpecAccess.ReadOnly)]
    public DataReference ReportDefFiles
    {
      get { return _reportDefFiles; }
      set
      {
        _reportDefFiles = value;
      }
    }


    private DataReference _particleInjections;
    [Spec(Access = SpecAccess.ReadOnly)]
    public DataReference ParticleInjections
    {
      get { return _particleInjections; }
      set
      {
        _particleInjections = value;
      }
    }

    private bool _isImportedFinalData;
    [Spec(Access = SpecAccess.ReadOnly)]
    public bool IsImportedFinalData
    {
      get { return _isImportedFinalData; }
      set
      {
        _isImportedFinalData = value;
      }
    }
   
    /// <summary>
    /// Registers the case file from a name, a repository file or a container. The dependency flag
    /// is false because the case file is not linked to itself.
    /// </summary>
    public DataReference SetCaseFile(IProtectedContext context, string fileName, DataReference repoFile, DataContainerReference container)
    {
      _caseFile = SetFile(context, container, fileName, repoFile, FileTypeManager.Instance.GetFileTypeReference(FileType.Case, context), _caseFile, false);
      return _caseFile;
    }


    /// <summary>
    /// Associate a Case file to the Context
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileNameRef"></param>
    /// <returns></returns>
    public DataReference SetCaseFile(IProtectedContext context, DataReference fileNameRef)
    {     
      _caseFile = SetFile(context, fileNameRef, _caseFile, false);
      return _caseFile;
    }


    /// <summary>
    /// Set Data file for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileName"></param>
    /// <param name="repoFile"></param>
    /// <param name="container"></param>
    /// <returns></returns>
    public DataReference SetDataFile(IProtectedContext context, string fileName, DataReference repoFile, DataContainerReference container)
    {
      _dataFile = SetFile(context,container, fileName, repoFile, FileTypeManager.Instance.GetFileTypeReference(FileType.Data, context), _dataFile, true);
      return _dataFile;
    }


    /// <summary>
    /// Set Data file for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileNameRef"></param>
    /// <returns></returns>
    public DataReference SetDataFile(IProtectedContext context, DataReference fileNameRef)
    {
      _dataFile  =  SetFile(context, fileNameRef, _dataFile, true);
      return _dataFile;
    }


    /// <summary>
    /// Set pdf file to the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public DataReference SetPdfFile(IProtectedContext context, string fileName)
    {
      _pdfFile = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.Pdf, context), _pdfFile, true);
      return _pdfFile;
    }


    /// <summary>
    /// Set pdf file to the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileRef"></param>
    /// <returns></returns>
    public DataReference SetPdfFile(IProtectedContext context, DataReference fileRef)
    {      
      _pdfFile = SetFile(context, fileRef, _pdfFile, true);
      return _pdfFile;
    }


    /// <summary>
    /// Set S2S file for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public DataReference SetS2sFile(IProtectedContext context, string fileName)
    {      
      _s2sFile = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.S2s, context), _s2sFile, true);
      return _s2sFile;
    }


    /// <summary>
    /// Set S2S file for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileRef"></param>
    /// <returns></returns>
    public DataReference SetS2sFile(IProtectedContext context, DataReference fileRef)
    {      
      _s2sFile = SetFile(context, fileRef, _s2sFile, true);
      return _s2sFile;
    }


    /// <summary>
    /// Set Flamlet file for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public DataReference SetFlameletFile(IProtectedContext context, string fileName)
    {
      _flameletFile = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.Flamelet, context), _flameletFile, true);
      return _flameletFile;
    }


    /// <summary>
    /// Set Wave file for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public DataReference SetWaveFile(IProtectedContext context, string fileName)
    {
      _waveFile = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.Wave, context), _waveFile, true);
      return _waveFile;
    }


    /// <summary>
    /// Set Flamlet file for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileRef"></param>
    /// <returns></returns>
    public DataReference SetFlameletFile(IProtectedContext context, DataReference fileRef)
    {      
      _flameletFile = SetFile(context, fileRef, _flameletFile, true);
      return _flameletFile;
    }


    /// <summary>
    /// Set Wave file for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileRef"></param>
    /// <returns></returns>
    public DataReference SetWaveFile(IProtectedContext context, DataReference fileRef)
    {      
      _waveFile = SetFile(context, fileRef, _waveFile, true);
      return _waveFile;
    }


    /// <summary>
    /// Set DTRM file for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public DataReference SetDtrmFile(IProtectedContext context, string fileName)
    {
      _dtrmFile = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.Dtrm, context), _dtrmFile, true);
     return _dtrmFile;
    }
    /// <summary>
    /// Set DTRM file for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileRef"></param>
    /// <returns></returns>
    public DataReference SetDtrmFile(IProtectedContext context, DataReference fileRef)
    {      
      _dtrmFile = SetFile(context, fileRef, _dtrmFile, true);
      return _dtrmFile;
    }


    /// <summary>
    /// Set UDF file for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public DataReference SetUdfFile(IProtectedContext context, string fileName)
    {
      _udfFile = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.Udf, context), _udfFile, true);
      return _udfFile;
    }


    /// <summary>
    /// Set UDF file for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileRef"></param>
    /// <returns></returns>
    public DataReference SetUdfFile(IProtectedContext context, DataReference fileRef)
    {      
      _udfFile = SetFile(context, fileRef, _udfFile, true);
      return _udfFile;
    }


    /// <summary>
    /// Set UDF Lib file for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public DataReference SetUdfLib(IProtectedContext context, string fileName)
    {
      _udfLib = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.Udflib, context), _udfLib, true);
      return _udfLib;
    }


    /// <summary>
    /// Set UDF Lib file for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileRef"></param>
    /// <returns></returns>
    public DataReference SetUdfLib(IProtectedContext context, DataReference fileRef)
    {      
      _udfLib = SetFile(context, fileRef, _udfLib, true);
      return _udfLib;
    }


    /// <summary>
    /// Set Surface Monitors file for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public DataReference SetSurfaceMonitors(IProtectedContext context, string fileName)
    {
      _surfaceMonitors = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.SurfaceMonitors, context), _surfaceMonitors, true);
      return _surfaceMonitors;
    }


    /// <summary>
    /// Set Surface Monitors file for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileRef"></param>
    /// <returns></returns>
    public DataReference SetSurfaceMonitors(IProtectedContext context, DataReference fileRef)
    {
      _surfaceMonitors =  SetFile(context, fileRef, _surfaceMonitors, true);
      return _surfaceMonitors;
    }

    /// <summary>
    /// Set Volume Monitors file for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public DataReference SetVolumeMonitors(IProtectedContext context, string fileName)
    {
      _volumeMonitors = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.VolumeMonitors, context), _volumeMonitors, true);
      return _volumeMonitors;
    }

    /// <summary>
    /// Set Volume Monitors file for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileRef"></param>
    /// <returns></returns>
    public DataReference SetVolumeMonitors(IProtectedContext context, DataReference fileRef)
    {
      _volumeMonitors =  SetFile(context, fileRef, _volumeMonitors, true);
      return _volumeMonitors;
    }

    /// <summary>
    /// Set Report Def Files for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public DataReference SetReportDefFiles(IProtectedContext context, string fileName)
    {
      _reportDefFiles = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.ReportDefFiles, context), _reportDefFiles, true);
      return _reportDefFiles;
    }

    /// <summary>
    /// Set Report Def Files for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileRef"></param>
    /// <returns></returns>
    public DataReference SetReportDefFiles(IProtectedContext context, DataReference fileRef)
    {
      _reportDefFiles =  SetFile(context, fileRef, _reportDefFiles, true);
      return _reportDefFiles;
    }

    /// <summary>
    /// Set Particle Streams for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileName"></param>
    /// <returns></returns>
    public DataReference SetParticleInjections(IProtectedContext context, string fileName)
    {
      _particleInjections = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.ParticleInjections, context), _particleInjections, true);
      return _particleInjections;
    }

    /// <summary>
    /// Set Particle Streams for the source
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileRef"></param>
    /// <returns></returns>
    public DataReference SetParticleInjections(IProtectedContext context, DataReference fileRef)
    {
      _particleInjections =  SetFile(context, fileRef, _particleInjections, true);
      return _particleInjections;
    }

    /// <summary>
    /// Copies file references by registering them again in this context. Monitors, report
    /// definitions, particle injections and the UDF library are not copied. The case file is set
    /// first so the later files get their dependency on it.
    /// </summary>
    public SolutionPoint(IProtectedContext context, SolutionPoint source)
      : this()
    {
      SetCaseFile(context, source.CaseFile);
      SetDataFile(context, source.DataFile);
      SetPdfFile(context, source.PdfFile);
      SetS2sFile(context, source.S2sFile);
      SetFlameletFile(context, source.FlameletFile);
      SetWaveFile(context, source.WaveFile);
      SetDtrmFile(context, source.DtrmFile);
      SetUdfFile(context, source.UdfFile);
      // A copy is never marked as imported final data.
      _isImportedFinalData = false;
    }


    /// <summary>
    /// Constructor
    /// all initial member variable settings
    /// </summary>
    public SolutionPoint()
    {
      _caseFile = null;
      _dataFile = null;
      _pdfFile = null;
      _s2sFile = null;
      _flameletFile = null;
      _waveFile = null;
      _dtrmFile = null;
      _udfFile = null;
      _isImportedFinalData = false;
    }

    /// <summary>
    /// Unregister all files from the source
    /// </summary>
    /// <param name="context"></param>
    public void ClearAll(IProtectedContext context, bool deleteFile)
    {
      ClearFile(context, _dataFile, true, deleteFile);
      _dataFile = null;
      ClearFile(context, _s2sFile, true, deleteFile);
      _s2sFile = null;

      ClearFile(context, _pdfFile, true, deleteFile);
      _pdfFile = null;

      ClearFile(context, _flameletFile, true, deleteFile);
      _flameletFile = null;
      ClearFile(context, _waveFile, true, deleteFile);
      _waveFile = null;
      ClearFile(context, _dtrmFile, true, deleteFile);
      _dtrmFile = null;
      ClearFile(context, _udfFile, true, deleteFile);
      _udfFile = null;
      ClearFile(context, _udfLib, true, deleteFile);
      _udfLib = null;
      ClearFile(context, _surfaceMonitors, true, deleteFile);
      _surfaceMonitors = null;
      ClearFile(context, _volumeMonitors, true, deleteFile);
      _volumeMonitors = null;
      ClearFile(context, _reportDefFiles, true, deleteFile);
      _reportDefFiles = null;
      ClearFile(context, _particleInjections, true, deleteFile);
      _particleInjections = null;
      
      // No dependency removal for the case file itself, since it is the anchor of the others.
      ClearFile(context, _caseFile, false, deleteFile);
      _caseFile = null;
    }

    /// <summary>
    /// Undo all file dependency created for this context
    /// </summary>
    /// <param name="context"></param>
    public void DeleteAllDependency(IProtectedContext context)
    {      
      DeleteFileDependency(context, _dataFile);
      DeleteFileDependency(context, _s2sFile);
      DeleteFileDependency(context, _pdfFile);
      DeleteFileDependency(context, _flameletFile);
      DeleteFileDependency(context, _waveFile);
      DeleteFileDependency(context, _dtrmFile);
      DeleteFileDependency(context, _udfFile);
      DeleteFileDependency(context, _udfLib);
      DeleteFileDependency(context, _surfaceMonitors);
      DeleteFileDependency(context, _volumeMonitors);
      DeleteFileDependency(context, _particleInjections); 
    }

    /// <summary>
    /// Fix all the file references for this context, given the files to remap and
    /// directory where the files should be relocated.
    /// </summary>
    /// <param name="context"></param>
    /// <param name="fileReferencesToRemap"></param>
    /// <param name="targetDesignPointDirectoryName"></param>
    public bool FixFileReferenceOnDPChange(IQueryContext context, System.Collections.ObjectModel.ReadOnlyCollection<DataReference> fileReferencesToRemap, string targetDesignPointDirectoryName)
    {
      // The originals are kept so a lost case or data file can be detected after remapping.
      DataReference origCaseFile = _caseFile;
      DataReference origDataFile = _dataFile;

      // file reference are replaced by the fileReferencesToRemap mapping list
      _dataFile = ShouldRemapFileReference(_dataFile, fileReferencesToRemap) ? Melmedex.Core.FileManagement.Queries.GetDesignPointFileQuery.InvokeAndWait(context, _dataFile, targetDesignPointDirectoryName) : null;
      _s2sFile = ShouldRemapFileReference(_s2sFile, fileReferencesToRemap) ? Melmedex.Core.FileManagement.Queries.GetDesignPointFileQuery.InvokeAndWait(context, _s2sFile, targetDesignPointDirectoryName) : null;
      _pdfFile = ShouldRemapFileReference(_pdfFile, fileReferencesToRemap) ? Melmedex.Core.FileManagement.Queries.GetDesignPointFileQuery.InvokeAndWait(context, _pdfFile, targetDesignPointDirectoryName) : null;
      _flameletFile = ShouldRemapFileReference(_flameletFile, fileReferencesToRemap) ? Melmedex.Core.FileManagement.Queries.GetDesignPointFileQuery.InvokeAndWait(context, _flameletFile, targetDesignPointDirectoryName) : null;
      _waveFile = ShouldRemapFileReference(_waveFile, fileReferencesToRemap) ? Melmedex.Core.FileManagement.Queries.GetDesignPointFileQuery.InvokeAndWait(context, _waveFile, targetDesignPointDirectoryName) : null;
      _dtrmFile = ShouldRemapFileReference(_dtrmFile, fileReferencesToRemap) ? Melmedex.Core.FileManagement.Queries.GetDesignPointFileQuery.InvokeAndWait(context, _dtrmFile, targetDesignPointDirectoryName) : null;
      _udfFile = ShouldRemapFileReference(_udfFile, fileReferencesToRemap) ? Melmedex.Core.FileManagement.Queries.GetDesignPointFileQuery.InvokeAndWait(context, _udfFile, targetDesignPointDirectoryName) : null;
      _udfLib = ShouldRemapFileReference(_udfLib, fileReferencesToRemap) ? Melmedex.Core.FileManagement.Queries.GetDesignPointFileQuery.InvokeAndWait(context, _udfLib, targetDesignPointDirectoryName) : null;
      _surfaceMonitors = ShouldRemapFileReference(_surfaceMonitors, fileReferencesToRemap) ? Melmedex.Core.FileManagement.Queries.GetDesignPointFileQuery.InvokeAndWait(context, _surfaceMonitors, targetDesignPointDirectoryName) : null;
      _volumeMonitors = ShouldRemapFileReference(_volumeMonitors, fileReferencesToRemap) ? Melmedex.Core.FileManagement.Queries.GetDesignPointFileQuery.InvokeAndWait(context, _volumeMonitors, targetDesignPointDirectoryName) : null;
      _reportDefFiles = ShouldRemapFileReference(_reportDefFiles, fileReferencesToRemap) ? Melmedex.Core.FileManagement.Queries.GetDesignPointFileQuery.InvokeAndWait(context, _reportDefFiles, targetDesignPointDirectoryName) : null;
      _particleInjections = ShouldRemapFileReference(_particleInjections, fileReferencesToRemap) ? Melmedex.Core.FileManagement.Queries.GetDesignPointFileQuery.InvokeAndWait(context, _particleInjections, targetDesignPointDirectoryName) : null;
      // The case file is remapped last, but dependencies are not recreated here.
      _caseFile = ShouldRemapFileReference(_caseFile, fileReferencesToRemap) ? Melmedex.Core.FileManagement.Queries.GetDesignPointFileQuery.InvokeAndWait(context, _caseFile, targetDesignPointDirectoryName) : null;

      // if the case file or the data file was not remapped, we fail
      if ((origCaseFile != null && _caseFile == null) ||
          (origDataFile != null && _dataFile == null))
      {
        return false;
      }
      else
      {
        return true;
      }
    }

    /// <summary>
    /// Determine whether or not to remap a given file reference.
    /// </summary>
    /// <param name="fileReference"></param>
    /// <param name="fileReferencesToRemap"></param>
    /// <returns></returns>
    private bool ShouldRemapFileReference(DataReference	fileReference, System.Collections.ObjectModel.ReadOnlyCollection<DataReference> fileReferencesToRemap)
    {
      // remap only if input file reference is non-null and either no remap list is given
      // or the input fileReferencesToRemap list contains it.
      return ((fileReference != null) && ((fileReferencesToRemap == null) || fileReferencesToRemap.Contains(fileReference)));
    }

    /// <summary>
    /// Catch-all method that registers a file with Melmedex.Core and handles clearing old references.
    /// </summary>
    /// <param name="context">the current context</param>
    /// <param name="fileNameRef">reference to the file to register</param>
    /// <param name="oldRef">the previous reference that has been set (to be cleared first)</param>
    /// <param name="addCaseDependency">whether or not to add a file dependency</param>
    /// <returns>the registered file reference, or null if no file reference is given</returns>
    private DataReference SetFile(IProtectedContext context, DataReference fileNameRef,
                               DataReference oldRef, bool addCaseDependency)
    {
      ClearFile(context, oldRef, addCaseDependency, false);

      if (fileNameRef != null)
      {
        // The file type is looked up from the location, so the same setter works for any kind of
        // file.
        string fileName = (string) Melmedex.Core.Commands.Standard.GetEntityPropertyQuery.InvokeAndWait(context, fileNameRef, "Location");
        DataReference fileType = Melmedex.Core.FileManagement.Queries.GetFileTypeQuery.InvokeAndWait(context, fileName);
        return SetFile(context, fileName, fileType, oldRef, addCaseDependency);
      }
      return null;
    }

    private DataReference SetFile(IProtectedContext context, string fileName, DataReference fileType,
                                   DataReference oldRef, bool addCaseDependency)
    {
      return SetFile(context, null, fileName, null, fileType, oldRef, addCaseDependency);
    }

    /// <summary>
    /// A repository file takes precedence over a file name. With no repository file, a container
    /// registers the file through the custom command; otherwise the name is registered directly.
    /// </summary>
    private DataReference SetFile(IProtectedContext context, DataContainerReference container, string fileName, DataReference repoFile, DataReference fileType,
                                   DataReference oldRef, bool addCaseDependency)
    {
      ClearFile(context, oldRef, addCaseDependency, false);
      if (repoFile == null)
      {
        if (container != null)
        {
          oldRef = Fluent.Commands.CustomRegisterFileCommand.InvokeAndWait(context, container, fileName, fileType);
        }
        else
        {
          oldRef = SourceDataObject.RegisterFile(context, fileName, null, fileType);
        }
      }
      else
      {
        oldRef = SourceDataObject.RegisterFile(context, null, repoFile, fileType);
      }
      // The dependency is only created when a case file is already set, so the order of setter
      // calls matters.
      if (addCaseDependency && _caseFile != null)
      {
        Melmedex.Core.FileManagement.Commands.CreateFileDependencyCommand.InvokeAndWait(context, _caseFile, oldRef);
      }
      return oldRef;
    }
    /// <summary>
    /// Does nothing for a null or dead reference. The dependency is removed even if the file is no
    /// longer registered, but only a registered file is unregistered, which avoids unregistering
    /// twice.
    /// </summary>
    private void ClearFile(IProtectedContext context, DataReference oldRef,
                             bool deleteCaseDependency, bool deleteFile = false)
    {
      if (oldRef != null && oldRef.IsAlive)
      {
        Melmedex.Core.DataModel.DataReferenceSet currentRegisteredFiles =
          Melmedex.Core.FileManagement.Queries.GetCurrentRegisteredFilesQuery.InvokeAndWait(context);
        bool hasDataReference = currentRegisteredFiles.Contains(oldRef);
        System.Console.WriteLine("unregistering file {0}", oldRef.Name);
        if (deleteCaseDependency)
        {
          DeleteFileDependency(context, oldRef);
        }
        if (hasDataReference)
        {
          SourceDataObject.UnRegisterFile(context, oldRef, deleteFile, true);
        }
      }
    }


    /// <summary>
    /// Delete file dependency between dataref and caseFile
    /// </summary>
    /// <param name="context"></param>
    /// <param name="dRef"></param>
    private void DeleteFileDependency(IProtectedContext context, DataReference dRef)
    {
      try
      {
        if (dRef != null && _caseFile != null)
        {     
          DataReferenceSet currentRegisteredFiles =
            Melmedex.Core.FileManagement.Queries.GetCurrentRegisteredFilesQuery.InvokeAndWait(context);
          bool hasDataReference = currentRegisteredFiles.Contains(dRef);

            if (_caseFile != dRef)
            {
              if (hasDataReference)
              {
                Melmedex.Core.FileManagement.Commands.DeleteFileDependencyCommand.
                  InvokeAndWait(context, _caseFile, dRef);
              }
            }
        }
      }
      catch (Exception ex)
      {
      }
    }

  }
}
