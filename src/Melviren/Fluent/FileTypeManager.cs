/*
 * Maps FileType values to file-type templates registered by name and to read-command format
 * strings. Callers can turn a file name into a FileType, a FileType into a command string for the
 * solver, or a set of types into a file-dialog filter. RegisterFileTypes must run on the shared
 * Instance first. It registers the templates with the add-in context's repository and then fills
 * the private dictionary with FileTypeInfo entries built from the same template names. The lookups
 * ask those entries for extensions and descriptions through a query context, so results depend on
 * what the repository holds.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using Melviren.Core;
using Melviren.Core.Events;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Fluent.Externals.FluentLink;

namespace Melviren.Fluent
{
    /// <summary>
    /// Process-wide registry reached through Instance; the private constructor keeps it to a single
    /// object.
    /// </summary>
    public class FileTypeManager
    {
        /// <summary>
        /// Set on the first read of Instance and kept for the life of the process.
        /// </summary>
        static FileTypeManager _instance = null;

        /// <summary>
        /// One entry per FileType, and a later registration for the same key replaces the earlier
        /// one. Several keys can share one template name, such as Cgns and CgnsMeshData, and so
        /// share its description and extensions.
        /// </summary>
        Dictionary<FileType, FileTypeInfo> fileTypes;

        /// <summary>
        /// Registers the templates first, then the FileType mappings. The second argument of each
        /// mapping must equal a template name registered here, because FileTypeInfo resolves
        /// descriptions and extensions by that name. Calling this again rebuilds the dictionary
        /// entries in place.
        /// </summary>
        public void RegisterFileTypes(Melviren.Core.Addins.AddinLoadContext context)
        {
            // Fluent internal
            context.FileTypesRepository.RegisterFileTypeTemplate("FLUENTMesh", null, "FLUENT Mesh File", new string[] { "msh.gz", "msh.Z", "msh" }, "fluent.png");
            // GetFileType reduces "run.cas.gz" to ".cas", so compressed files are matched through
            // the plain "cas" entry.
            context.FileTypesRepository.RegisterFileTypeTemplate("FLUENTCase", null, "FLUENT Case File", new string[] { "cas.gz", "cas.Z", "cas" }, "fluent.png");
            context.FileTypesRepository.RegisterFileTypeTemplate("FLUENTData", null, "FLUENT Data File", new string[] { "dat.gz", "dat.Z", "dat" }, "fluent.png");
            context.FileTypesRepository.RegisterFileTypeTemplate("FLUENTBc", null, "FLUENT Model File", new string[] { "set" }, "fluent.png");
            context.FileTypesRepository.RegisterFileTypeTemplate("FLUENTPdf", null, "FLUENT Pdf File", new string[] { "pdf", ".pdf.gz" }, "fluent.png");
            context.FileTypesRepository.RegisterFileTypeTemplate("FLUENTS2S", null, "FLUENT S2S File", new string[] { "s2s", ".s2s.gz" }, "fluent.png");   
            context.FileTypesRepository.RegisterFileTypeTemplate("FLUENTFlamelet", null, "FLUENT Flamelet File", new string[] { "fla" }, "fluent.png");
            context.FileTypesRepository.RegisterFileTypeTemplate("FLUENTWave", null, "FLUENT Wave File", new string[] { "wave" }, "fluent.png");
            context.FileTypesRepository.RegisterFileTypeTemplate("FLUENTDtrm", null, "FLUENT DTRM File", new string[] { "ray" }, "fluent.png");
            // An empty extension never matches in GetFileType because of its length check, and in
            // the dialog filter it becomes the pattern "*".
            context.FileTypesRepository.RegisterFileTypeTemplate("FLUENTUdf", null, "FLUENT Udf File", new string[] { "" }, "fluent.png");
            context.FileTypesRepository.RegisterFileTypeTemplate("FLUENTUdflib", null, "FLUENT Udf Library", new string[] { ".dll" }, "fluent.png");
            context.FileTypesRepository.RegisterFileTypeTemplate("FLUENTUdfSource", null, "FLUENT Udf Source", new string[] { ".c", ".h" }, "fluent.png");
            // Surface and volume monitors share ".out", and Patran below also lists "out".
            // GetFileType returns whichever of them it meets first while enumerating the
            // dictionary.
            context.FileTypesRepository.RegisterFileTypeTemplate("FLUENTSurfaceMonitors", null, "FLUENT Surface Monitors", new string[] { ".out" }, "fluent.png");
            context.FileTypesRepository.RegisterFileTypeTemplate("FLUENTVolumeMonitors", null, "FLUENT Volume Monitors", new string[] { ".out" }, "fluent.png");
            context.FileTypesRepository.RegisterFileTypeTemplate("FLUENTParticleInjections", null, "FLUENT Particle Injections", new string[] { "" }, "fluent.png");
            context.FileTypesRepository.RegisterFileTypeTemplate("FLUENTBoundaryProfile", null, "FLUENT Boundary Profile", new string[] { "prof" }, "fluent.png");
            // Import
            context.FileTypesRepository.RegisterFileTypeTemplate("AbaqusFilbin", null, "Abaqus Filbin File", new string[] { "fil" }, null );
            context.FileTypesRepository.RegisterFileTypeTemplate("AbaqusInput", null, "Abaqus Input File", new string[] { "inp" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("AbaqusOdb", null, "Abaqus Odb File", new string[] { "odb" }, null);
            // "neu" is also listed by Gambit, Mechanica and Patran, and "msh" by several templates
            // below. For such names the detected type depends on the enumeration order, not on
            // file content.
            context.FileTypesRepository.RegisterFileTypeTemplate("MelmedexInpFile", null, "MELMEDEX Input File", new string[] { "melviren" , "neu", "cdb", "prep7" , "cdb" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("MelmedexResFile", null, "MELMEDEX Results File", new string[] { "rfl" , "rst" , "rth", "rmg" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("CFXDefFile", null, "CFX Definition File", new string[] { "def" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("CFXResFile", null, "CFX Definition File", new string[] { "res" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("Cgns", null, "CGNS File", new string[] { "cgns", "CGNS" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("Ensight", null, "Ensight File", new string[] { "encas", "case" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("Fidap", null, "Fidap File", new string[] { "FDNEUT", "unv" }, null);
            // Extension matching is an exact, case-sensitive string comparison, so upper- and
            // lower-case forms are both listed.
            context.FileTypesRepository.RegisterFileTypeTemplate("Fluent4", null, "FLUENT4 File", new string[] { "CAS" , "GRD", "MSH", "cas", "grd", "msh" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("Gambit", null, "GAMBIT File", new string[] { "neu" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("Hypermesh", null, "Hypermesh File", new string[] { "hma" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("Ic3m", null, "IC3M File", new string[] { "msh" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("IdeasUniv", null, "Ideas Universal File", new string[] { "unv" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("LstcInput", null, "LSTC Input File", new string[] { "k" , "key", "dyn" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("LstcState", null, "LSTC State File", new string[] { "d3plot" }, null);
            // An empty list means GetFileType never detects this type, and its dialog entry
            // becomes "Marc Post File ()|" with no pattern.
            context.FileTypesRepository.RegisterFileTypeTemplate("MarcPost", null, "Marc Post File", new string[] { }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("Mechanica", null, "Mechanica Design File", new string[] { "neu" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("Nastran", null, "NASTRAN File", new string[] { "nas" , "dat", "bdf" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("NastranOutput", null, "NASTRAN Output2 File", new string[] { "op2" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("PamDaisy", null, "PAM Daisy File", new string[] { "dsy" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("Patran", null, "PATRAN File", new string[] { "neu" , "out" , "pat" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("PatranResults", null, "PATRAN Results File", new string[] { }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("Pda", null, "PDA File", new string[] { }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("Plot3dGrid", null, "Plot3d Grid File", new string[] { "g" , "x", "xyz" , "grd" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("Plot3dResults", null, "Plot3d Results File", new string[] { "g", "x", "xyz", "grd" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("Prebfc", null, "PreBFC File", new string[] { "CAS" , "GRD" , "MSH" , "cas" , "grd" , "msh" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("Stl", null, "STL File", new string[] { "stl" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("TecplotBinary", null, "TecPlot Binary File", new string[] { "plt" }, null);
            context.FileTypesRepository.RegisterFileTypeTemplate("VkiGeneric", null, "VKI Generic File", new string[] { "vdm" }, null);

            // register Fluent internal file types
            RegisterFileType(FileType.Mesh, "FLUENTMesh", "(wb-read-case \"{0}\" 'cas)");
            // Mesh and Case share one command. For "C:/run/a.msh" it formats to (wb-read-case
            // "C:/run/a.msh" 'cas).
            RegisterFileType(FileType.Case, "FLUENTCase", "(wb-read-case \"{0}\" 'cas)");
            // A null command format makes GetReadCommand publish an error event and return an
            // empty string for this type.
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
            RegisterFileType(FileType.ParticleInjections, "FLUENTParticleInjections", null);
            RegisterFileType(FileType.BoundaryProfile, "FLUENTBoundaryProfile", null);
            // register Fluent import file types
            RegisterImportFileType(FileType.AbaqusFilbin, "AbaqusFilbin");
            RegisterImportFileType(FileType.AbaqusInput, "AbaqusInput");
            RegisterImportFileType(FileType.AbaqusOdb, "AbaqusOdb");
            RegisterImportFileType(FileType.Melmedex, "MelmedexInpFile");
            RegisterImportFileType(FileType.MelmedexResults, "MelmedexResFile");
            RegisterImportFileType(FileType.CfxDefn, "CFXDefFile");
            RegisterImportFileType(FileType.CfxResults, "CFXResFile");
            RegisterImportFileType(FileType.Cgns, "Cgns");
            // Shares the "Cgns" template with the entry above, so both show the same extensions,
            // but the embedded enum names give different commands.
            RegisterImportFileType(FileType.CgnsMeshData, "Cgns");
            RegisterImportFileType(FileType.Ensight, "Ensight");
            RegisterImportFileType(FileType.Fidap, "Fidap");
            RegisterImportFileType(FileType.Fluent4, "Fluent4");
            // Uses the same template as the internal Mesh entry, so a ".msh" name may resolve to
            // either FileType.
            RegisterImportFileType(FileType.FluentMesh, "FLUENTMesh");
            RegisterImportFileType(FileType.Gambit, "Gambit");
            RegisterImportFileType(FileType.Hypermesh, "Hypermesh");
            RegisterImportFileType(FileType.Ic3m, "Ic3m");
            RegisterImportFileType(FileType.IdeasUniv, "IdeasUniv");
            RegisterImportFileType(FileType.LstcInput, "LstcInput");
            RegisterImportFileType(FileType.LstcState, "LstcState");
            RegisterImportFileType(FileType.MarcPost, "MarcPost");
            RegisterImportFileType(FileType.Mechanica, "Mechanica");
            // Both Metis types reuse the FLUENT mesh template's description and extensions, while
            // their commands carry their own enum names.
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
            // ASCII and binary STL share the "stl" extension. GetFileType cannot tell them apart
            // and returns whichever comes first.
            RegisterImportFileType(FileType.StlAscii, "Stl");
            RegisterImportFileType(FileType.StlBinary, "Stl");
            RegisterImportFileType(FileType.TecplotBinary, "TecplotBinary");
            RegisterImportFileType(FileType.VkiGeneric, "VkiGeneric");
        }

        /// <summary>
        /// Private so that Instance is the only way to obtain a manager. The dictionary starts
        /// empty until RegisterFileTypes runs.
        /// </summary>
        FileTypeManager()
        {
            fileTypes = new Dictionary<FileType, FileTypeInfo>();
        }

        /// <summary>
        /// Indexer assignment, so re-registering a FileType overwrites its entry instead of
        /// throwing.
        /// </summary>
        void RegisterFileType(FileType fileType, string name, string readCommandFormat)
        {
            fileTypes[fileType] = new FileTypeInfo(name, readCommandFormat);
        }

        void RegisterImportFileType(FileType fileType, string name)
        {
            // Concatenating the enum calls its ToString, which yields the member name. The "{0}"
            // placeholder is kept verbatim for string.Format in GetReadCommand.
            this.fileTypes[fileType] = 
                new FileTypeInfo(name, "(generic-import \"" + fileType + "\" \"{0}\")");
        }

        /// <summary>
        /// Lazily creates the single manager on first access. Later accesses return the same object
        /// and its registrations.
        /// </summary>
        public static FileTypeManager Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new FileTypeManager();
                }

                return _instance;
            }
        }


        /// <summary>
        /// Returns null for a FileType that was never registered. Otherwise it delegates to the
        /// entry's GetFileTypeRef with the command context.
        /// </summary>
        internal DataReference GetFileTypeReference(FileType fileType, Melviren.Core.Commands.ICommandContext context)
        {
            if (fileTypes.ContainsKey(fileType))
            {
                return fileTypes[fileType].GetFileTypeRef(context);
            }

            return null;
        }

        /// <summary>
        /// Substitutes fileName into the stored format. For StlAscii and "part.stl" the result is
        /// (generic-import "StlAscii" "part.stl").
        /// </summary>
        internal string GetReadCommand(IQueryContext context, string fileName, FileType fileType)
        {
            // First try the dictionary to find reader formats
            FileTypeInfo fileTypeInfo;
            // A registered type whose format is null, such as Data or Bc, falls through to the
            // error path just like an unregistered one.
            if (fileTypes.TryGetValue(fileType, out fileTypeInfo) && fileTypeInfo != null && fileTypeInfo.ReadCommandFormat != null)
            {
                return string.Format(fileTypeInfo.ReadCommandFormat, fileName);
            }

            // Reports the failure through the framework event manager instead of throwing. Callers
            // receive an empty string and must handle it themselves.
            EventManager.FrameworkInstance.Publish(new Melviren.Core.Events.StandardErrorEvent("Error", typeof(Addin).ToString(), "Unable to ger read command for Fluent", new string[0], "FLUENT was not able to identify file type."));
            return "";
        }

        /// <summary>
        /// Returns the first registered FileType with a matching extension. A null name, a name
        /// without an extension, or an extension no entry lists gives FileType.Unknown.
        /// </summary>
        public FileType GetFileType(IQueryContext context, string fileName)
        {
            if (fileName == null)
            {
                return FileType.Unknown;
            }

            // Path.GetExtension keeps the leading dot, for example ".msh", and returns an empty
            // string when the name has none.
            string extension = Path.GetExtension(fileName);
            // Only the exact lowercase ".gz" is unwrapped. "run.cas.gz" becomes "run.cas" and then
            // ".cas"; names ending in other suffixes keep their last extension.
            if (extension == ".gz" )
            {
                // Support .gz file format by checking for double file extension ".thing.gz"
                extension = Path.GetExtension(Path.GetFileNameWithoutExtension(fileName));
            }

            foreach (KeyValuePair <FileType, FileTypeInfo> fileType in fileTypes)
            {
                // Extensions come from the repository through the query context, not from a list
                // held here.
                foreach (string ext in fileType.Value.GetExtensions(context))
                {
                    // Leading dots are trimmed on both sides, so a registered ".dll" and a file's
                    // ".dll" compare as "dll". The length test stops an extensionless file from
                    // matching the "" entries.
                    if (extension.TrimStart('.').Length > 0 && ext.TrimStart('.') == extension.TrimStart('.'))
                    {
                        return fileType.Key;
                    }
                }
            }

            return FileType.Unknown;
        }

        /// <summary>
        /// Joins extensions into wildcard patterns separated by ";". For example, "msh" and "cas"
        /// give "*msh;*cas". An empty sequence gives an empty string, and an empty extension gives
        /// "*".
        /// </summary>
        private string DelimitedExtensions(IEnumerable<string> extensions)
        {
            StringBuilder extensionBuilder = new StringBuilder();

            bool first = true;
            foreach (string extension in extensions)
            {
                // The flag suppresses the separator before the first pattern only.
                if (first)
                {
                    first = false;
                }
                else
                {
                    extensionBuilder.Append(";");
                }

                extensionBuilder.Append("*");
                extensionBuilder.Append(extension);
            }

            return extensionBuilder.ToString();
        }
        /// <summary>
        /// Builds a file-dialog filter where each known type adds "Description (patterns)|patterns"
        /// and entries are joined by "|". Stl alone gives "STL File (*stl)|*stl". Output order
        /// follows the input sequence.
        /// </summary>
        public string GetStringForImportFileDialog
            (
            IQueryContext context,
            IEnumerable<FileType> importableFileTypes)
        {
            StringBuilder stringBuilder = new StringBuilder();
            bool first = true;
            foreach (FileType fileType in importableFileTypes)
            {
                // Types without a dictionary entry are skipped silently and add no separator.
                if ( fileTypes.ContainsKey(fileType) )
                {
                    FileTypeInfo fileTypeInfo = this.fileTypes[fileType];

                    // The separator is written before every entry except the first, so the result
                    // has no leading or trailing "|".
                    if (!first)
                    {
                        stringBuilder.Append("|");
                    }
                    else
                    {
                        first = false;
                    }

                    stringBuilder.Append(fileTypeInfo.GetDescription(context));
                    stringBuilder.Append(" ");
                    // The pattern list is computed once and used twice, first as visible text and
                    // then as the filter.
                    string extensions = this.DelimitedExtensions(fileTypeInfo.GetExtensions(context));
                    stringBuilder.Append("(");
                    stringBuilder.Append(extensions);
                    stringBuilder.Append(")");
                    stringBuilder.Append("|");
                    stringBuilder.Append(extensions);
                }
            }

            return stringBuilder.ToString();
        }
    }
}
