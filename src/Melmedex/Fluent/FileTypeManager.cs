/*
 * Links each FileType value to a file-type template registered by name in the host's repository,
 * and to a command string that reads that kind of file. RegisterFileTypes must run on the
 * singleton first: it registers the templates, then fills the dictionary with FileTypeInfo entries
 * that keep only the template name and a command format. Extensions and descriptions are not
 * stored here; each call asks the repository for them by name through the query context.
 * GetFileType maps a file name to a FileType by its extension, GetReadCommand fills the command
 * format with a path, and GetStringForImportFileDialog builds a dialog filter string. Until
 * registration runs, these calls return Unknown, null or an empty string.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Melmedex.Fluent.Common;

namespace Melmedex.Fluent
{
    /// <summary>
    /// Per-type record holding the repository template name and an optional read command. Nothing
    /// else is cached, so every getter runs a fresh query against the given context.
    /// </summary>
    class FileTypeInfo
    {
        /// <summary>
        /// Composite format with a {0} slot for the file path; null means the type has no read
        /// command, and GetReadCommand then reports an error.
        /// </summary>
        private string _readCommandFormat;
        public string ReadCommandFormat { get { return _readCommandFormat; } }
        /// <summary>
        /// Must equal the first argument of a RegisterFileTypeTemplate call, because GetFileTypeRef
        /// resolves the template by this name.
        /// </summary>
        private string _name;

        public FileTypeInfo(string name, string readCommandFormat)
        {
            _name = name;
            _readCommandFormat = readCommandFormat;
        }

        /// <summary>
        /// Resolves the template reference first, then reads one property from it, so each property
        /// read costs two queries.
        /// </summary>
        private object GetProperty(Melmedex.Core.Commands.IQueryContext context, string property)
        {
            return Melmedex.Core.Commands.Standard.GetEntityPropertyQuery.InvokeAndWait(context, GetFileTypeRef(context), property);
        }
        public Melmedex.Core.DataModel.DataReference GetFileTypeRef(Melmedex.Core.Commands.IQueryContext context)
        {
            return Melmedex.Core.FileManagement.Queries.GetFileTypeQuery.InvokeAndWait(context, _name);
        }

        /// <summary>
        /// The cast throws InvalidCastException if the stored property is not a string sequence.
        /// </summary>
        public IEnumerable<string> GetExtensions(Melmedex.Core.Commands.IQueryContext context)
        {
            return (IEnumerable<string>)GetProperty(context, "Extensions");
        }

        public string GetDescription(Melmedex.Core.Commands.IQueryContext context)
        {
            return (string)GetProperty(context, "Description");
        }
    }

    /// <summary>
    /// Lookups only work once RegisterFileTypes has filled the dictionary on this instance; the
    /// private constructor means Instance is the only way to get one.
    /// </summary>
    public class FileTypeManager
    {
        /// <summary>
        /// Templates are registered before the dictionary entries that refer to them by name.
        /// Several templates share extensions, which matters to GetFileType's first-match search.
        /// </summary>
        public void RegisterFileTypes(Melmedex.Core.Addins.AddinLoadContext context)
        {
            context.FileTypeRepository.RegisterFileTypeTemplate("FLUENTMesh", null, "FLUENT Mesh File", "fluent.png", null, new String[] { "msh.gz", "msh.Z", "msh" });
            context.FileTypeRepository.RegisterFileTypeTemplate("FLUENTCase", null, "FLUENT Case File", "fluent.png", null, new String[] { "cas.gz", "cas.Z", "cas" });
            context.FileTypeRepository.RegisterFileTypeTemplate("FLUENTData", null, "FLUENT Data File", "fluent.png", null, new String[] { "dat.gz", "dat.Z", "dat" });
            context.FileTypeRepository.RegisterFileTypeTemplate("FLUENTBc", null, "FLUENT Model File", "fluent.png", null, new String[] { "set" });
            context.FileTypeRepository.RegisterFileTypeTemplate("FLUENTPdf", null, "FLUENT Pdf File", "fluent.png", null, new String[] { "pdf", ".pdf.gz" });
            context.FileTypeRepository.RegisterFileTypeTemplate("FLUENTS2S", null, "FLUENT S2S File", "fluent.png", null, new String[] { "s2s", ".s2s.gz" });
            context.FileTypeRepository.RegisterFileTypeTemplate("FLUENTFlamelet", null, "FLUENT Flamelet File", "fluent.png", null, new String[] { "fla" });
            context.FileTypeRepository.RegisterFileTypeTemplate("FLUENTWave", null, "FLUENT Wave File", "fluent.png", null, new String[] { "wave" });
            context.FileTypeRepository.RegisterFileTypeTemplate("FLUENTDtrm", null, "FLUENT DTRM File", "fluent.png", null, new String[] { "ray" });
            // A lone empty extension becomes the pattern "*" in the dialog filter. In GetFileType
            // it can match only a file name that has no extension.
            context.FileTypeRepository.RegisterFileTypeTemplate("FLUENTUdf", null, "FLUENT Udf File", "fluent.png", null, new String[] {""});
            context.FileTypeRepository.RegisterFileTypeTemplate("FLUENTUdflib", null, "FLUENT Udf Library", "fluent.png", null, new String[] { ".dll" });
            context.FileTypeRepository.RegisterFileTypeTemplate("FLUENTUdfSource", null, "FLUENT Udf Source", "fluent.png", null, new String[] { ".c", ".h" });
            context.FileTypeRepository.RegisterFileTypeTemplate("FLUENTSurfaceMonitors", null, "FLUENT Surface Monitors", "fluent.png", null, new String[] { ".out" });
            context.FileTypeRepository.RegisterFileTypeTemplate("FLUENTVolumeMonitors", null, "FLUENT Volume Monitors", "fluent.png", null, new String[] { ".out" });
            context.FileTypeRepository.RegisterFileTypeTemplate("FLUENTReportDefFiles", null, "FLUENT Report Definitions", "fluent.png", null, new String[] { ".out" });
            context.FileTypeRepository.RegisterFileTypeTemplate("FLUENTParticleInjections", null, "FLUENT Particle Injections", "fluent.png", null, new String[] { "" });
            context.FileTypeRepository.RegisterFileTypeTemplate("FLUENTBoundaryProfile", null, "FLUENT Boundary Profile", "fluent.png", null, new String[] { "prof" });
            context.FileTypeRepository.RegisterFileTypeTemplate("FLUENTSolutionTranscript", null, "FLUENT Solution Transcript", "fluent.png", null, new String[] { ".trn" });
            context.FileTypeRepository.RegisterFileTypeTemplate("SchemeFile", null, "Scheme File", "fluent.png", null, new String[] { ".scm" });
            context.FileTypeRepository.RegisterFileTypeTemplate("JOUFile", null, "Fluent Journal File", "fluent.png", null, new String[] { ".jou" });
            context.FileTypeRepository.RegisterFileTypeTemplate("FluentResidualFile", null, "FLUENT Residual File", "fluent.png", null, new String[] { ".fr.gz" });
            context.FileTypeRepository.RegisterFileTypeTemplate("InterpolateDataFile", null, "FLUENT Inperpolation Data File", "fluent.png", null, new String[] { ".ip" });
            context.FileTypeRepository.RegisterFileTypeTemplate("AbaqusFilbin", null, "Abaqus Filbin File", null, null, new String[] { "fil" });
            context.FileTypeRepository.RegisterFileTypeTemplate("AbaqusInput", null, "Abaqus Input File", null, null, new String[] { "inp" });
            context.FileTypeRepository.RegisterFileTypeTemplate("AbaqusOdb",  null, "Abaqus Odb File", null, null, new String[] { "odb" });
            context.FileTypeRepository.RegisterFileTypeTemplate("MelmedexInpFile", null, "MELMEDEX Input File", null, null, new String[] { "melviren", "neu", "cdb", "prep7", "cdb" });
            context.FileTypeRepository.RegisterFileTypeTemplate("MelmedexResFile", null, "MELMEDEX Results File", null, null, new String[] { "rfl", "rst", "rth", "rmg" });
            context.FileTypeRepository.RegisterFileTypeTemplate("CFXDefFile", null, "CFX Definition File", null, null, new String[] { "def" });
            context.FileTypeRepository.RegisterFileTypeTemplate("CFXResFile", null, "CFX Definition File", null, null, new String[] { "res" });
            context.FileTypeRepository.RegisterFileTypeTemplate("Cgns", null, "CGNS File", null, null, new String[] { "cgns", "CGNS" });
            context.FileTypeRepository.RegisterFileTypeTemplate("Ensight", null, "Ensight File", null, null, new String[] { "encas", "case" });
            context.FileTypeRepository.RegisterFileTypeTemplate("Fidap",  null, "Fidap File", null, null, new String[] { "FDNEUT", "unv" });
            context.FileTypeRepository.RegisterFileTypeTemplate("Fluent4",  null, "FLUENT4 File", null, null, new String[] { "CAS", "GRD", "MSH", "cas", "grd", "msh" });
            context.FileTypeRepository.RegisterFileTypeTemplate("Gambit",     null, "GAMBIT File", null, null, new String[] { "neu" });
            context.FileTypeRepository.RegisterFileTypeTemplate("Hypermesh", null, "Hypermesh File", null, null, new String[] { "hma" });
            context.FileTypeRepository.RegisterFileTypeTemplate("IdeasUniv", null, "Ideas Universal File", null, null, new String[] { "unv" });
            context.FileTypeRepository.RegisterFileTypeTemplate("LstcInput",  null, "LSTC Input File", null, null, new String[] { "k", "key", "dyn" });
            context.FileTypeRepository.RegisterFileTypeTemplate("LstcState",  null, "LSTC State File", null, null, new String[] { "d3plot" });
            // An empty array gives this type the filter text "Marc Post File ()|" in the dialog,
            // and GetFileType never returns it.
            context.FileTypeRepository.RegisterFileTypeTemplate("MarcPost",   null, "Marc Post File", null, null, new String[] { });
            context.FileTypeRepository.RegisterFileTypeTemplate("Mechanica", null, "Mechanica Design File", null, null, new String[] { "neu" });
            context.FileTypeRepository.RegisterFileTypeTemplate("Nastran", null, "NASTRAN File", null, null, new String[] { "nas", "dat", "bdf" });
            context.FileTypeRepository.RegisterFileTypeTemplate("NastranOutput", null, "NASTRAN Output2 File", null, null, new String[] { "op2" });
            context.FileTypeRepository.RegisterFileTypeTemplate("PamDaisy", null, "PAM Daisy File", null, null, new String[] { "dsy" });
            context.FileTypeRepository.RegisterFileTypeTemplate("Patran", null, "PATRAN File", null, null, new String[] { "neu", "out", "pat" });
            context.FileTypeRepository.RegisterFileTypeTemplate("PatranResults", null, "PATRAN Results File", null, null, new String[] { });
            context.FileTypeRepository.RegisterFileTypeTemplate("Pda",        null, "PDA File", null, null, new String[] { });
            context.FileTypeRepository.RegisterFileTypeTemplate("Plot3dGrid", null, "Plot3d Grid File", null, null, new String[] { "g", "x", "xyz", "grd" });
            context.FileTypeRepository.RegisterFileTypeTemplate("Plot3dResults", null, "Plot3d Results File", null, null, new String[] { "g", "x", "xyz", "grd" });
            context.FileTypeRepository.RegisterFileTypeTemplate("Prebfc", null, "PreBFC File", null, null, new String[] { "CAS", "GRD", "MSH", "cas", "grd", "msh" });
            context.FileTypeRepository.RegisterFileTypeTemplate("Stl", null, "STL File", null, null, new String[] { "stl" });
            context.FileTypeRepository.RegisterFileTypeTemplate("TecplotBinary", null, "TecPlot Binary File", null, null, new String[] { "plt" });
            context.FileTypeRepository.RegisterFileTypeTemplate("VkiGeneric", null, "VKI Generic File", null, null, new String[] { "vdm" });
            // Native types take an explicit command format; Mesh and Case share the same
            // wb-read-case command. Each type given null here can be detected and listed, but
            // GetReadCommand reports an error for it and returns an empty string.
            RegisterFileType(FileType.Mesh, "FLUENTMesh", "(wb-read-case \"{0}\" 'cas)");
            RegisterFileType(FileType.Case, "FLUENTCase", "(wb-read-case \"{0}\" 'cas)");
            RegisterFileType(FileType.Data, "FLUENTData", null);
            RegisterFileType(FileType.Bc, "FLUENTBc", null);
            RegisterFileType(FileType.Pdf, "FLUENTPdf", null);
            RegisterFileType(FileType.S2s, "FLUENTS2S", null);
            RegisterFileType(FileType.Flamelet, "FLUENTFlamelet", null);
            RegisterFileType(FileType.Wave, "FLUENTWave", null);
            RegisterFileType(FileType.Dtrm, "FLUENTDtrm", null);
            RegisterFileType(FileType.Udf, "FLUENTUdf", null);
            RegisterFileType(FileType.Udflib, "FLUENTUdflib", null);
            RegisterFileType(FileType.UdfSource, "FLUENTUdfSource", null);
            RegisterFileType(FileType.SurfaceMonitors, "FLUENTSurfaceMonitors", null);
            RegisterFileType(FileType.VolumeMonitors, "FLUENTVolumeMonitors", null);
            RegisterFileType(FileType.ReportDefFiles, "FLUENTReportDefFiles", null);
            RegisterFileType(FileType.ParticleInjections, "FLUENTParticleInjections", null);
            RegisterFileType(FileType.BoundaryProfile, "FLUENTBoundaryProfile", null);
            RegisterFileType(FileType.SolutionTranscript, "FLUENTSolutionTranscript", null);
            RegisterFileType(FileType.SchemeFile, "SchemeFile", null);
            RegisterFileType(FileType.FluentResidualFile, "FluentResidualFile", null);
            // Import types all get a generic-import command keyed by the enum value's name.
            // Several values share one template (Cgns, Stl, FLUENTMesh), so they report the same
            // extensions and description but produce different commands.
            RegisterImportFileType(FileType.AbaqusFilbin, "AbaqusFilbin");
            RegisterImportFileType(FileType.AbaqusInput, "AbaqusInput");
            RegisterImportFileType(FileType.AbaqusOdb, "AbaqusOdb");
            RegisterImportFileType(FileType.Melmedex, "MelmedexInpFile");
            RegisterImportFileType(FileType.MelmedexResults, "MelmedexResFile");
            RegisterImportFileType(FileType.CfxDefn, "CFXDefFile");
            RegisterImportFileType(FileType.CfxResults, "CFXResFile");
            RegisterImportFileType(FileType.Cgns, "Cgns");
            RegisterImportFileType(FileType.CgnsMeshData, "Cgns");
            RegisterImportFileType(FileType.Ensight, "Ensight");
            RegisterImportFileType(FileType.Fidap, "Fidap");
            RegisterImportFileType(FileType.Fluent4, "Fluent4");
            RegisterImportFileType(FileType.FluentMesh, "FLUENTMesh");
            RegisterImportFileType(FileType.Gambit, "Gambit");
            RegisterImportFileType(FileType.Hypermesh, "Hypermesh");
            RegisterImportFileType(FileType.IdeasUniv, "IdeasUniv");
            RegisterImportFileType(FileType.LstcInput, "LstcInput");
            RegisterImportFileType(FileType.LstcState, "LstcState");
            RegisterImportFileType(FileType.MarcPost, "MarcPost");
            RegisterImportFileType(FileType.Mechanica, "Mechanica");
            RegisterImportFileType(FileType.MetisCase, "FLUENTMesh");
            RegisterImportFileType(FileType.MetisZoneCase, "FLUENTMesh");
            RegisterImportFileType(FileType.Nastran, "Nastran");
            RegisterImportFileType(FileType.NastranOutput, "NastranOutput");
            RegisterImportFileType(FileType.PamDaisy, "PamDaisy");
            RegisterImportFileType(FileType.Patran, "Patran");
            RegisterImportFileType(FileType.PatranResults, "PatranResults");
            RegisterImportFileType(FileType.Pda, "Pda");
            RegisterImportFileType(FileType.Plot3dGrid, "Plot3dGrid");
            RegisterImportFileType(FileType.Plot3dResults, "Plot3dResults");
            RegisterImportFileType(FileType.Prebfc, "Prebfc");
            RegisterImportFileType(FileType.StlAscii, "Stl");
            RegisterImportFileType(FileType.StlBinary, "Stl");
            RegisterImportFileType(FileType.TecplotBinary, "TecplotBinary");
            RegisterImportFileType(FileType.VkiGeneric, "VkiGeneric");
        }

        /// <summary>
        /// Starts with an empty map; entries appear only through RegisterFileTypes.
        /// </summary>
        private FileTypeManager()
        {
            fileTypes = new Dictionary<FileType, FileTypeInfo>();
        }

        /// <summary>
        /// Keyed by FileType. The indexer assignments overwrite, so registering the same FileType
        /// again keeps only the last entry.
        /// </summary>
        private Dictionary<FileType, FileTypeInfo> fileTypes = null;

        /// <summary>
        /// Created on first access to Instance and kept for the life of the process.
        /// </summary>
        private static FileTypeManager _instance = null;
        public static FileTypeManager Instance
        {
            get
            {
                if (_instance == null)
                    _instance = new FileTypeManager();
                return _instance;
            }
        }

        /// <summary>
        /// The format is stored as given and is only filled in later by String.Format in
        /// GetReadCommand.
        /// </summary>
        private void RegisterFileType(FileType fileType, string name, string readCommandFormat)
        {
            fileTypes[fileType] = new FileTypeInfo(name, readCommandFormat);
        }

        /// <summary>
        /// The enum value is turned into text by string concatenation, which uses its name. For
        /// example, FileType.StlAscii stores (generic-import "StlAscii" "{0}"), and the {0} slot is
        /// left for the path.
        /// </summary>
        private void RegisterImportFileType(FileType fileType, string name)
        {
            fileTypes[fileType] = new FileTypeInfo(name, "(generic-import \"" + fileType + "\" \"{0}\")");
        }

        /// <summary>
        /// Returns null for a FileType that was never registered. The repository query runs only
        /// when an entry exists.
        /// </summary>
        internal Melmedex.Core.DataModel.DataReference GetFileTypeReference(FileType fileType, Melmedex.Core.Commands.IProtectedContext context)
        {
            if (fileTypes.ContainsKey(fileType))
                return fileTypes[fileType].GetFileTypeRef(context);
            return null;
        }

        /// <summary>
        /// Fills the stored format with the file name as it is given, with no quoting or escaping.
        /// For example, FileType.Case with "a.cas" gives (wb-read-case "a.cas" 'cas).
        /// </summary>
        internal string GetReadCommand(Melmedex.Core.Commands.IQueryContext context, string fileName, FileType fileType)
        {
            // All three checks must pass. A missing key, a null entry or a null format (such as
            // FileType.Data) falls through to the error branch.
            if (fileTypes.ContainsKey(fileType) && fileTypes[fileType] != null && fileTypes[fileType].ReadCommandFormat != null)
                return String.Format(System.Globalization.CultureInfo.InvariantCulture, fileTypes[fileType].ReadCommandFormat, fileName);
            // Publishes a standard error under the add-in's type name, then returns an empty
            // string instead of throwing, so callers must check for "".
            CommonUtilities.PublishStandardError(typeof(Melmedex.Fluent.Addin).ToString(), "Unable to ger read command for Fluent", "FLUENT was not able to identify file type.");
            return "";
        }

        /// <summary>
        /// The first registered extension string containing the file's extension, with or without
        /// its leading dot, wins. Several types share extensions (neu, unv, cas, grd, out), so the
        /// result depends on dictionary enumeration order.
        /// </summary>
        public FileType GetFileType(Melmedex.Core.Commands.IQueryContext context, String fileName)
        {
            // The stored extensions come from the repository, so the context is needed even for a
            // plain name match.
            if (fileName == null)
                return FileType.Unknown;
            // GetExtension includes the leading dot, so ext looks like ".msh". It is empty when
            // the name has no extension.
            string ext = System.IO.Path.GetExtension(fileName);
            // Only ".gz" is stripped to reach the inner extension: "case.msh.gz" gives ".msh". A
            // ".Z" suffix is kept and is matched as ".Z" against the stored strings.
            if (ext == ".gz")
                ext = System.IO.Path.GetExtension(System.IO.Path.GetFileNameWithoutExtension(fileName));
            // Types are tried in the dictionary's enumeration order, and each type costs one
            // repository query for its extensions.
            foreach (KeyValuePair<FileType, FileTypeInfo> kv in fileTypes)
            {
                foreach (string s in kv.Value.GetExtensions(context))
                {
                    // There are two tests, both ordinal and case-sensitive. The first is a
                    // substring test: "msh.gz" contains ".gz". The second wraps the stored value
                    // in dots so that the middle part of a compound extension matches whole: for
                    // ext ".msh", "msh.gz" becomes ".msh.gz.", which contains ".msh.". An empty
                    // ext passes the first test against any string, so the first type that has at
                    // least one extension is returned.
                    if (s.Contains(ext) || ("." + s.TrimStart('.') + ".").Contains(ext + "."))
                    {
                        return kv.Key;
                    }
                }
            }
            // Reached when no stored extension matches, including when nothing has been registered
            // yet.
            return FileType.Unknown;
        }

        /// <summary>
        /// Joins the extensions with ";" and puts "*" before each one. For example,
        /// {"msh.gz","msh"} gives "*msh.gz;*msh". An empty sequence gives "".
        /// </summary>
        private string DelimitedExtensions(IEnumerable<string> extensions)
        {
            var sb = new StringBuilder();
            bool first = true;
            foreach (string e in extensions)
            {
                if (first)
                    first = false;
                else
                   sb.Append(";");
                // The extension is appended as stored. Values without a leading dot give patterns
                // like "*msh", and values with one give "*.dll".
                sb.Append("*");
                sb.Append(e);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds a pipe-separated filter in the Windows file-dialog format, where each type adds a
        /// "label|patterns" pair. For example, Stl alone gives "STL File (*stl)|*stl".
        /// </summary>
        public String GetStringForImportFileDialog(Melmedex.Core.Commands.IQueryContext context, IEnumerable<FileType> importableFileTypes)
        {
            var sb = new StringBuilder();
            bool first = true;
            foreach (FileType ft in importableFileTypes)
            {
                // Types that were never registered are skipped without adding a separator, so the
                // pairs stay aligned.
                if (fileTypes.ContainsKey(ft))
                {
                    var fi = fileTypes[ft];
                    // A "|" goes between pairs only, never before the first one.
                    if (!first)
                        sb.Append("|");
                    else
                        first = false;
                    // The description is read from the repository template, so one dialog string
                    // costs several queries per type.
                    sb.Append(fi.GetDescription(context));
                    sb.Append(" ");
                    // The same pattern text is used both in the visible label and as the filter
                    // itself.
                    var ext = DelimitedExtensions(fi.GetExtensions(context));
                    sb.Append("(");
                    sb.Append(ext);
                    sb.Append(")");
                    sb.Append("|");
                    sb.Append(ext);
                }
            }
            // Empty when no requested type is registered.
            return sb.ToString();
        }
    }
}
