/*
 * Keeps track of the registered files that make up one solver solution state: a case file, a data
 * file and ten auxiliary files, along with flow time, time step and an unsteady flag for restarts.
 * Every public Set method goes through the private SetFile, which unregisters the file held before
 * and registers the new one. For every file except the case file, SetFile also records a
 * dependency from the current case file to the new file. This is why the case file is set first in
 * the copy constructor and released last in ClearAll. FixFileReferenceOnDPChange swaps each held
 * reference for the one GetDesignPointFileQuery returns for it.
 */
using System;
using Melviren.Core.Commands;
using Melviren.Core.Commands.Standard;
using Melviren.Core.DataModel;
using Melviren.Core.DataSpecs;
using Melviren.Core.FileManagement.Commands;
using Melviren.Core.FileManagement.Queries;
using FileInfo=Melviren.Core.FileManagement.Queries.FileInfo;


namespace Melviren.Fluent.Data
{
	/// <summary>
	/// The public properties below read and write the fields directly and do no registration. Only
	/// the Set methods register files, create dependencies and unregister the file held before.
	/// </summary>
	[TypeSpec]
	public class SolutionPoint
	{
		private double _flowTime;
		private int _timeStep;
		private bool _unsteady;
		/// <summary>
		/// Every other file reference is linked to this one as a dependency when that file is set.
		/// A file set while this is null gets no dependency, even if a case file is set later.
		/// </summary>
		private DataReference _caseFile;
		private DataReference _dataFile;
		private DataReference _pdfFile;
		private DataReference _s2sFile;
		private DataReference _flameletFile;
		private DataReference _waveFile;
		private DataReference _dtrmFile;
		private DataReference _udfFile;
		private DataReference _udfLib;
		private DataReference _surfaceMonitors;
		private DataReference _volumeMonitors;
		private DataReference _particleInjections;


        /// <summary>
        /// Flow Time for unsteady restarts
        /// </summary>
        [Spec(Access = SpecAccess.InOut)]
        public double FlowTime
        {
            get { return _flowTime;  }
            set { _flowTime = value;  }
        }

        /// <summary>
        /// Current time step for unsteady restarts
        /// </summary>
        [Spec(Access = SpecAccess.InOut)]
        public int TimeStep
        {
            get { return _timeStep;  }
            set { _timeStep = value;  }
        }

        /// <summary>
        /// For unsteady restarts
        /// </summary>
        [Spec(Access = SpecAccess.InOut)]
        public bool Unsteady
        {
            get { return _unsteady;  }
            set { _unsteady = value;  }
        }

        /// <summary>
        /// Fluent case file
        /// </summary>
        [Spec(Access = SpecAccess.InOut)]
        public DataReference CaseFile
        {
            get { return _caseFile;  }
            // Assigning here does not unregister the old case file or touch dependencies. Use
            // SetCaseFile for that.
            set { _caseFile = value;  }
        }

        /// <summary>
        /// Fluent data file
        /// </summary>
        [Spec(Access = SpecAccess.InOut)]
        public DataReference DataFile
        {
            get { return _dataFile;  }
            set { _dataFile = value;  }
        }

        /// <summary>
        /// Fluent pdf file
        /// </summary>
        [Spec(Access = SpecAccess.InOut)]
        public DataReference PdfFile
        {
            get { return _pdfFile;  }
            set { _pdfFile = value;  }
        }

        /// <summary>
        /// Fluent S2S radiation file
        /// </summary>
        [Spec(Access = SpecAccess.InOut)]
        public DataReference S2sFile
        {
            get { return _s2sFile;  }
            set { _s2sFile = value;  }
        }

        /// <summary>
        /// Fluent flamelet file
        /// </summary>
        [Spec(Access = SpecAccess.InOut)]
        public DataReference FlameletFile
        {
            get { return _flameletFile;  }
            set { _flameletFile = value;  }
        }

        /// <summary>
        /// Fluent wave file
        /// </summary>
        [Spec(Access = SpecAccess.InOut)]
        public DataReference WaveFile
        {
            get { return _waveFile;  }
            set { _waveFile = value;  }
        }

        /// <summary>
        /// Fluent dtrm file
        /// </summary>
        [Spec(Access = SpecAccess.InOut)]
        public DataReference DtrmFile
        {
            get { return _dtrmFile;  }
            set { _dtrmFile = value;  }
        }

        /// <summary>
        /// Fluent UDF file
        /// </summary>
        [Spec(Access = SpecAccess.InOut)]
        public DataReference UdfFile
        {
            get { return _udfFile;  }
            set { _udfFile = value;  }
        }

        /// <summary>
        /// Fluent UDF library
        /// </summary>
        [Spec(Access = SpecAccess.InOut)]
        public DataReference UdfLib
        {
            get { return _udfLib;  }
            set { _udfLib = value;  }
        }

        /// <summary>
        /// Fluent surface monitors
        /// </summary>
        [Spec(Access = SpecAccess.InOut)]
        public DataReference SurfaceMonitors
        {
            get { return _surfaceMonitors;  }
            set { _surfaceMonitors = value;  }
        }

        /// <summary>
        /// Fluent volumetric monitors
        /// </summary>
        [Spec(Access = SpecAccess.InOut)]
        public DataReference VolumeMonitors
        {
            get { return _volumeMonitors;  }
            set { _volumeMonitors = value;  }
        }

        /// <summary>
        /// Fluent particle injection
        /// </summary>
        [Spec(Access = SpecAccess.InOut)]
        public DataReference ParticleInjections
        {
            get { return _particleInjections;  }
            set { _particleInjections = value;  }
        }

        public DataReference SetCaseFile(ICommandContext context, string fileName)
        {
            // The type comes from FileTypeManager for FileType.Case. The false flag keeps the case
            // file from being made a dependency of itself, and when the old case is cleared it
            // skips dependency deletion.
            _caseFile = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.Case, context), _caseFile, false);
            return _caseFile;
        }
        public DataReference SetCaseFile(ICommandContext context, DataReference fileNameRef)
        {
            // The file type is not given here. It is worked out from the referenced entity's
            // location inside the private SetFile.
            _caseFile = SetFile(context, fileNameRef, _caseFile, false);
            return _caseFile;
        }
        public DataReference SetDataFile(ICommandContext context, string fileName)
        {
            // Passing true links the new data file to _caseFile, but only if a case file is
            // already set at this point.
            _dataFile = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.Data, context), _dataFile, true);
            return _dataFile;
        }
        public DataReference SetDataFile(ICommandContext context, DataReference fileNameRef)
        {
            // Passing null unregisters the current data file and leaves the field null, because
            // SetFile returns null for a null reference.
            _dataFile = SetFile(context, fileNameRef, _dataFile, true);
            return _dataFile;
        }
        public DataReference SetPdfFile(ICommandContext context, string fileName)
        {
            // The remaining setters follow the same pattern: the field is overwritten with
            // whatever SetFile returns, and that reference is also returned to the caller.
            _pdfFile = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.Pdf, context), _pdfFile, true);
            return _pdfFile;
        }
        public DataReference SetPdfFile(ICommandContext context, DataReference fileRef)
        {
            _pdfFile = SetFile(context, fileRef, _pdfFile, true);
            return _pdfFile;
        }
        public DataReference SetS2sFile(ICommandContext context, string fileName)
        {
            _s2sFile = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.S2s, context), _s2sFile, true);
            return _s2sFile;
        }
        public DataReference SetS2sFile(ICommandContext context, DataReference fileRef)
        {
            _s2sFile = SetFile(context, fileRef, _s2sFile, true);
            return _s2sFile;
        }
        public DataReference SetFlameletFile(ICommandContext context, string fileName)
        {
            _flameletFile = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.Flamelet, context), _flameletFile, true);
            return _flameletFile;
        }
        public DataReference SetWaveFile(ICommandContext context, string fileName)
        {
            _waveFile = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.Wave, context), _waveFile, true);
            return _waveFile;
        }
        public DataReference SetFlameletFile(ICommandContext context, DataReference fileRef)
        {
            _flameletFile = SetFile(context, fileRef, _flameletFile, true);
            return _flameletFile;
        }
        public DataReference SetWaveFile(ICommandContext context, DataReference fileRef)
        {
            _waveFile = SetFile(context, fileRef, _waveFile, true);
            return _waveFile;
        }
        public DataReference SetDtrmFile(ICommandContext context, string fileName)
        {
            _dtrmFile = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.Dtrm, context), _dtrmFile, true);
            return _dtrmFile;
        }
        public DataReference SetDtrmFile(ICommandContext context, DataReference fileRef)
        {
            _dtrmFile = SetFile(context, fileRef, _dtrmFile, true);
            return _dtrmFile;
        }
        public DataReference SetUdfFile(ICommandContext context, string fileName)
        {
            _udfFile = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.Udf, context), _udfFile, true);
            return _udfFile;
        }
        public DataReference SetUdfFile(ICommandContext context, DataReference fileRef)
        {
            _udfFile = SetFile(context, fileRef, _udfFile, true);
            return _udfFile;
        }
        public DataReference SetUdfLib(ICommandContext context, string fileName)
        {
            _udfLib = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.Udflib, context), _udfLib, true);
            return _udfLib;
        }
        public DataReference SetUdfLib(ICommandContext context, DataReference fileRef)
        {
            _udfLib = SetFile(context, fileRef, _udfLib, true);
            return _udfLib;
        }
        public DataReference SetSurfaceMonitors(ICommandContext context, string fileName)
        {
            _surfaceMonitors = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.SurfaceMonitors, context), _surfaceMonitors, true);
            return _surfaceMonitors;
        }
        public DataReference SetSurfaceMonitors(ICommandContext context, DataReference fileRef)
        {
            _surfaceMonitors = SetFile(context, fileRef, _surfaceMonitors, true);
            return _surfaceMonitors;
        }
        public DataReference SetVolumeMonitors(ICommandContext context, string fileName)
        {
            _volumeMonitors = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.VolumeMonitors, context), _volumeMonitors, true);
            return _volumeMonitors;
        }
        public DataReference SetVolumeMonitors(ICommandContext context, DataReference fileRef)
        {
            _volumeMonitors = SetFile(context, fileRef, _volumeMonitors, true);
            return _volumeMonitors;
        }
        public DataReference SetParticleInjections(ICommandContext context, string fileName)
        {
            _particleInjections = SetFile(context, fileName, FileTypeManager.Instance.GetFileTypeReference(FileType.ParticleInjections, context), _particleInjections, true);
            return _particleInjections;
        }
        public DataReference SetParticleInjections(ICommandContext context, DataReference fileRef)
        {
            _particleInjections = SetFile(context, fileRef, _particleInjections, true);
            return _particleInjections;
        }

        /// <summary>
        /// Each file in the source is registered again for this instance, not shared, because each
        /// call passes through SetFile and RegisterFileCommand. The case file goes first so that
        /// every later file gets a dependency on the new case reference. A null in the source
        /// leaves the matching field null.
        /// </summary>
        public SolutionPoint(ICommandContext context, SolutionPoint source) : this()
        {
            this.SetCaseFile(context, source.CaseFile); 
            // Because _caseFile was set on the line above, the registered data file gets its
            // dependency on it here.
            this.SetDataFile(context, source.DataFile); 
            this.SetPdfFile(context, source.PdfFile); 
            this.SetS2sFile(context, source.S2sFile); 
            this.SetFlameletFile(context, source.FlameletFile); 
            this.SetWaveFile(context, source.WaveFile); 
            this.SetDtrmFile(context, source.DtrmFile); 
            this.SetUdfFile(context, source.UdfFile);
            this.SetUdfLib(context, source.UdfLib);
            this.SetSurfaceMonitors(context, source.SurfaceMonitors);
            this.SetVolumeMonitors(context, source.VolumeMonitors);
            this.SetParticleInjections(context, source.ParticleInjections);
        }
        /// <summary>
        /// Sets eight of the file fields to null explicitly. The remaining fields keep their
        /// default value.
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
        }

        /// <summary>
        /// Unregisters every held file and nulls each field afterwards, so a second call finds
        /// nothing alive to clear. The case file is handled last because each earlier ClearFile
        /// call uses _caseFile to delete that file's dependency. Clearing the case first would null
        /// the field and skip those deletions. deleteFile is passed through to
        /// UnregisterFileCommand for every file.
        /// </summary>
        public void ClearAll(ICommandContext context, bool deleteFile)
        {
            this.ClearFile(context, _dataFile, true, deleteFile); _dataFile = null;
            this.ClearFile(context, _s2sFile, true, deleteFile); _s2sFile = null;
            this.ClearFile(context, _pdfFile, true, deleteFile); _pdfFile = null;
            this.ClearFile(context, _flameletFile, true, deleteFile); _flameletFile = null;
            this.ClearFile(context, _waveFile, true, deleteFile); _waveFile = null;
            this.ClearFile(context, _dtrmFile, true, deleteFile); _dtrmFile = null;
            this.ClearFile(context, _udfFile, true, deleteFile); _udfFile = null;
            this.ClearFile(context, _udfLib, true, deleteFile); _udfLib = null;
            this.ClearFile(context, _surfaceMonitors, true, deleteFile); _surfaceMonitors = null;
            this.ClearFile(context, _volumeMonitors, true, deleteFile); _volumeMonitors = null;
             this.ClearFile(context, _particleInjections, true, deleteFile); _particleInjections = null;

            // deleteCaseDependency is false here, and ClearFile would skip this case anyway
            // because oldRef equals _caseFile.
            this.ClearFile(context, _caseFile, false, deleteFile); _caseFile = null;
            
        }

        /// <summary>
        /// Replaces each non-null reference with the one GetDesignPointFileQuery returns for it,
        /// and leaves null fields null without a query. The result only reports whether the case
        /// and data files survived. It is false when either was set before and its lookup returned
        /// null. For example, a set case with a null data file and a lookup that gives null returns
        /// false. A null lookup for any auxiliary file still returns true.
        /// </summary>
        public bool FixFileReferenceOnDPChange(CommandContext context) {
            // The pre-lookup references are kept so the check below can tell "was never set" apart
            // from "lookup returned null".
            var caseRef = _caseFile;
            var dataRef = _dataFile;
            // Unlike the Set methods, nothing is registered or unregistered and no dependencies
            // are created. Only the stored reference changes.
            _dataFile = _dataFile == null ? null : GetDesignPointFileQuery.InvokeAndWait(context, _dataFile, null);
            _s2sFile = _s2sFile == null ? null : GetDesignPointFileQuery.InvokeAndWait(context, _s2sFile, null);
            _pdfFile = _pdfFile == null ? null : GetDesignPointFileQuery.InvokeAndWait(context, _pdfFile, null);
            _flameletFile = _flameletFile == null ? null : GetDesignPointFileQuery.InvokeAndWait(context, _flameletFile, null);
            _waveFile = _waveFile == null ? null : GetDesignPointFileQuery.InvokeAndWait(context, _waveFile, null);
            _dtrmFile = _dtrmFile == null ? null : GetDesignPointFileQuery.InvokeAndWait(context, _dtrmFile, null);
            _udfFile = _udfFile == null ? null : GetDesignPointFileQuery.InvokeAndWait(context, _udfFile, null);
            _udfLib = _udfLib == null ? null : GetDesignPointFileQuery.InvokeAndWait(context, _udfLib, null);
            _surfaceMonitors = _surfaceMonitors == null ? null : GetDesignPointFileQuery.InvokeAndWait(context, _surfaceMonitors, null);
            _volumeMonitors = _volumeMonitors == null ? null : GetDesignPointFileQuery.InvokeAndWait(context, _volumeMonitors, null);
             _particleInjections = _particleInjections == null ? null : GetDesignPointFileQuery.InvokeAndWait(context, _particleInjections, null);
            // The case file is remapped last, so _caseFile still holds the old reference while the
            // other fields are processed. Those lookups do not use it.
            _caseFile = _caseFile == null ? null : GetDesignPointFileQuery.InvokeAndWait(context, _caseFile, null);
            if ((caseRef != null && _caseFile == null) ||
                (dataRef != null && _dataFile == null))
                return false;
            return true;
        }

        /// <summary>
        /// Handles the overloads that take an existing entity. It clears the old reference, reads
        /// the entity's "Location" property as the file name and asks GetFileTypeQuery for the file
        /// type. It then hands over to the string overload with the same oldRef. A null fileNameRef
        /// only clears, and it returns null so the caller's field becomes empty.
        /// </summary>
        private DataReference SetFile(ICommandContext context, DataReference fileNameRef, DataReference oldRef, bool addCaseDependency)
        {
            this.ClearFile(context, oldRef, addCaseDependency);
            if (fileNameRef != null)
            {
                // The cast assumes that "Location" holds a string. If the query returns some other
                // type, an InvalidCastException is thrown after the old file has already been
                // unregistered.
                string fileName = (string)GetEntityPropertyQuery.InvokeAndWait(context, fileNameRef, "Location");
                DataReference fileTypeRef = GetFileTypeQuery.InvokeAndWait(context, fileName);
                // The string overload calls ClearFile again on oldRef. ClearFile only acts on a
                // reference that is non-null and still alive.
                return SetFile(context, fileName, fileTypeRef, oldRef, addCaseDependency);
            }
            return null;
        }
       

        /// <summary>
        /// Unregisters the old file, registers fileName with the given type and returns the new
        /// reference for the caller to store. The oldRef parameter is reused to hold the new
        /// reference. No field is written here, so the calling Set method does the assignment.
        /// </summary>
        private DataReference SetFile(ICommandContext context, string fileName, DataReference fileType, DataReference oldRef, bool addCaseDependency)
        {
            this.ClearFile(context, oldRef, addCaseDependency);
            oldRef = RegisterFileCommand.InvokeAndWait(context, fileName, fileType);
            // The dependency always runs from the current case file to the new file. When a data
            // file is set before any case file, no link is made.
            if (addCaseDependency && _caseFile != null)
                CreateFileDependencyCommand.InvokeAndWait(context, _caseFile, oldRef);
            return oldRef;
        }

        /// <summary>
        /// Convenience overload that unregisters without asking for the file itself to be deleted.
        /// </summary>
        private void ClearFile(ICommandContext context, DataReference oldRef, bool deleteCaseDependency)
        {
            ClearFile(context, oldRef, deleteCaseDependency, false);
        }

        /// <summary>
        /// Any exception, including one from UnregisterFileCommand, is swallowed, so callers such
        /// as ClearAll go on clearing the remaining files. A failure here leaves no trace apart
        /// from the console line.
        /// </summary>
        private void ClearFile(ICommandContext context, DataReference oldRef, bool deleteCaseDependency, bool deleteFile)
        {
            try
            {
                // References that are null or no longer alive are skipped completely, so clearing
                // a field twice is harmless.
                if (oldRef != null && oldRef.IsAlive)
                {
                    Console.WriteLine("unregistering file {0}", oldRef.Name);
                    try
                    {
                        // The check that oldRef is not the case file itself keeps a case file from
                        // trying to remove a dependency on itself.
                        if (deleteCaseDependency && _caseFile != null && _caseFile != oldRef)
                            DeleteFileDependencyCommand.InvokeAndWait(context, _caseFile, oldRef);
                    }
                    catch (Exception) // ignore errors, important is that file is unregistered
                    {
                    }
                    // The dependency delete sits in its own try, so this unregister still runs
                    // even when that delete fails.
                    UnregisterFileCommand.InvokeAndWait(context, oldRef, deleteFile, true);
                }
            }
            catch (Exception) // ignore errors, important is that file is unregistered
            {
            }
        }

    }
}
