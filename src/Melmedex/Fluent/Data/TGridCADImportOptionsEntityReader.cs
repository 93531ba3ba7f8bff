using System;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.Attributes;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Attributes;


namespace Melmedex.Fluent.Data
{
    /// <summary>
    /// Read-only typed view of one TGridCADImportOptions entity, with static get and set helpers.
    /// Each getter fetches from the data model on every access, and nothing is cached.
    /// </summary>
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public class TGridCADImportOptionsEntityReader
    {
        
        /// <summary>
        /// Compared with != against the entity's Type in the constructor. The comparison is ordinal
        /// and case-sensitive.
        /// </summary>
        public const string TypeString = "TGridCADImportOptions";
        
        /// <summary>
        /// Protected so a subclass can address the same entity.
        /// </summary>
        protected readonly Melmedex.Core.DataModel.DataReference _entity;

        /// <summary>
        /// Private, so a subclass that writes needs its own Project reference.
        /// </summary>
        private readonly IReadDataModel _project;
        
        public TGridCADImportOptionsEntityReader(global::Melmedex.Core.DataModel.DataReference entityReference, IReadDataModel project)
        {
            // The check comes before either field is assigned. Any other type throws
            // ArgumentException, and the message carries DataIdentifier.
            if ((entityReference.Type != TGridCADImportOptionsEntityReader.TypeString))
            {
                throw new global::System.ArgumentException("entityReference", ("Expected entity of type TGridCADImportOptions, got " + entityReference.DataIdentifier));
            }
            _entity = entityReference;
            _project = project;
        }

        public double FeatureAngle
        {
            get
            {
                // Unboxes as double. A stored null throws NullReferenceException, and a value
                // boxed as int (say 30) throws InvalidCastException instead of reading as 30.0.
                return ((double)(this._project.GetProperty(this._entity, "FeatureAngle")));
            }
        }
        
        public string Units
        {
            get
            {
                // A string cast passes null through, while any non-string value throws
                // InvalidCastException.
                return ((string)(this._project.GetProperty(this._entity, "Units")));
            }
        }
        
        public string TessellationOption
        {
            get
            {
                // Returned as stored, with no check against a set of allowed options.
                return ((string)(this._project.GetProperty(this._entity, "TessellationOption")));
            }
        }
        
        public double TR_Tolerance
        {
            get
            {
                // Read independently of TR_Max. No relation between the two is enforced here.
                return ((double)(this._project.GetProperty(this._entity, "TR_Tolerance")));
            }
        }
        
        public double TR_Max
        {
            get
            {
                return ((double)(this._project.GetProperty(this._entity, "TR_Max")));
            }
        }
        
        public object CT_UseSizeFieldFile
        {
            get
            {
                // Returned uncast, unlike the double CT_ sizes, so callers must check the runtime
                // type.
                return this._project.GetProperty(this._entity, "CT_UseSizeFieldFile");
            }
        }
        
        public double CT_Min
        {
            get
            {
                // Nothing here requires CT_Min to be no greater than CT_Max. Each is read on its
                // own.
                return ((double)(this._project.GetProperty(this._entity, "CT_Min")));
            }
        }
        
        public double CT_Max
        {
            get
            {
                return ((double)(this._project.GetProperty(this._entity, "CT_Max")));
            }
        }
        
        public double CT_Angle
        {
            get
            {
                // Uses the same exact-double unbox as FeatureAngle: null or a boxed int throws.
                return ((double)(this._project.GetProperty(this._entity, "CT_Angle")));
            }
        }
        
        public object CT_EdgeProximity
        {
            get
            {
                // Returned uncast as object. Null and any runtime type pass through.
                return this._project.GetProperty(this._entity, "CT_EdgeProximity");
            }
        }
        
        public double CT_CellsPerGap
        {
            get
            {
                // Typed double, not int. A whole count stored as a boxed int, such as 2, throws
                // InvalidCastException instead of reading as 2.0.
                return ((double)(this._project.GetProperty(this._entity, "CT_CellsPerGap")));
            }
        }
        
        public object CT_SaveSizeField
        {
            get
            {
                // Returned uncast as object, like CT_UseSizeFieldFile.
                return this._project.GetProperty(this._entity, "CT_SaveSizeField");
            }
        }
        
        public string CT_SizeFieldFileLoc
        {
            get
            {
                // The location and the file name are stored and read separately. Nothing here
                // joins them into a path.
                return ((string)(this._project.GetProperty(this._entity, "CT_SizeFieldFileLoc")));
            }
        }
        
        public string CT_SizeFieldFileName
        {
            get
            {
                return ((string)(this._project.GetProperty(this._entity, "CT_SizeFieldFileName")));
            }
        }
        
        public Melmedex.Core.DataModel.DataReference SourceReference
        {
            get
            {
                // A stored value of any type other than DataReference throws InvalidCastException.
                return ((Melmedex.Core.DataModel.DataReference)(this._project.GetProperty(this._entity, "SourceReference")));
            }
        }
        
        public string SourceName
        {
            get
            {
                // Read separately from SourceReference. Nothing here checks that the two describe
                // the same source.
                return ((string)(this._project.GetProperty(this._entity, "SourceName")));
            }
        }
        
        /// <summary>
        /// Convenience function to return 'FeatureAngle' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'FeatureAngle' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static double GetFeatureAngle(DataReference entity, IReadDataModel project)
        {
            // Each helper builds a fresh reader, so the type check and a data-model read repeat
            // for every option fetched this way.
            return new TGridCADImportOptionsEntityReader(entity, project).FeatureAngle;
        }
        
        /// <summary>
        /// Convenience function to set 'FeatureAngle' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'FeatureAngle' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetFeatureAngle(DataReference entity, double FeatureAngle, Project project)
        {
            // Set helpers require a Project and go through TGridCADImportOptionsEntityWriter,
            // because the reader itself has no setters.
            new TGridCADImportOptionsEntityWriter(entity, project).FeatureAngle = FeatureAngle;
        }
        
        /// <summary>
        /// Convenience function to return 'Units' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'Units' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static string GetUnits(DataReference entity, IReadDataModel project)
        {
            return new TGridCADImportOptionsEntityReader(entity, project).Units;
        }
        
        /// <summary>
        /// Convenience function to set 'Units' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'Units' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetUnits(DataReference entity, string Units, Project project)
        {
            new TGridCADImportOptionsEntityWriter(entity, project).Units = Units;
        }
        
        /// <summary>
        /// Convenience function to return 'TessellationOption' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'TessellationOption' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static string GetTessellationOption(DataReference entity, IReadDataModel project)
        {
            return new TGridCADImportOptionsEntityReader(entity, project).TessellationOption;
        }
        
        /// <summary>
        /// Convenience function to set 'TessellationOption' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'TessellationOption' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetTessellationOption(DataReference entity, string TessellationOption, Project project)
        {
            new TGridCADImportOptionsEntityWriter(entity, project).TessellationOption = TessellationOption;
        }
        
        /// <summary>
        /// Convenience function to return 'TR_Tolerance' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'TR_Tolerance' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static double GetTR_Tolerance(DataReference entity, IReadDataModel project)
        {
            return new TGridCADImportOptionsEntityReader(entity, project).TR_Tolerance;
        }
        
        /// <summary>
        /// Convenience function to set 'TR_Tolerance' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'TR_Tolerance' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetTR_Tolerance(DataReference entity, double TR_Tolerance, Project project)
        {
            new TGridCADImportOptionsEntityWriter(entity, project).TR_Tolerance = TR_Tolerance;
        }
        
        /// <summary>
        /// Convenience function to return 'TR_Max' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'TR_Max' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static double GetTR_Max(DataReference entity, IReadDataModel project)
        {
            return new TGridCADImportOptionsEntityReader(entity, project).TR_Max;
        }
        
        /// <summary>
        /// Convenience function to set 'TR_Max' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'TR_Max' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetTR_Max(DataReference entity, double TR_Max, Project project)
        {
            new TGridCADImportOptionsEntityWriter(entity, project).TR_Max = TR_Max;
        }
        
        /// <summary>
        /// Convenience function to return 'CT_UseSizeFieldFile' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'CT_UseSizeFieldFile' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static object GetCT_UseSizeFieldFile(DataReference entity, IReadDataModel project)
        {
            return new TGridCADImportOptionsEntityReader(entity, project).CT_UseSizeFieldFile;
        }
        
        /// <summary>
        /// Convenience function to set 'CT_UseSizeFieldFile' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'CT_UseSizeFieldFile' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetCT_UseSizeFieldFile(DataReference entity, object CT_UseSizeFieldFile, Project project)
        {
            // The object parameter accepts any value, including null. No type check happens before
            // the writer receives it.
            new TGridCADImportOptionsEntityWriter(entity, project).CT_UseSizeFieldFile = CT_UseSizeFieldFile;
        }
        
        /// <summary>
        /// Convenience function to return 'CT_Min' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'CT_Min' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static double GetCT_Min(DataReference entity, IReadDataModel project)
        {
            return new TGridCADImportOptionsEntityReader(entity, project).CT_Min;
        }
        
        /// <summary>
        /// Convenience function to set 'CT_Min' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'CT_Min' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetCT_Min(DataReference entity, double CT_Min, Project project)
        {
            // Set on its own, so a value below CT_Min is not caught by this helper.
            new TGridCADImportOptionsEntityWriter(entity, project).CT_Min = CT_Min;
        }
        
        /// <summary>
        /// Convenience function to return 'CT_Max' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'CT_Max' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static double GetCT_Max(DataReference entity, IReadDataModel project)
        {
            return new TGridCADImportOptionsEntityReader(entity, project).CT_Max;
        }
        
        /// <summary>
        /// Convenience function to set 'CT_Max' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'CT_Max' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetCT_Max(DataReference entity, double CT_Max, Project project)
        {
            new TGridCADImportOptionsEntityWriter(entity, project).CT_Max = CT_Max;
        }
        
        /// <summary>
        /// Convenience function to return 'CT_Angle' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'CT_Angle' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static double GetCT_Angle(DataReference entity, IReadDataModel project)
        {
            return new TGridCADImportOptionsEntityReader(entity, project).CT_Angle;
        }
        
        /// <summary>
        /// Convenience function to set 'CT_Angle' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'CT_Angle' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetCT_Angle(DataReference entity, double CT_Angle, Project project)
        {
            new TGridCADImportOptionsEntityWriter(entity, project).CT_Angle = CT_Angle;
        }
        
        /// <summary>
        /// Convenience function to return 'CT_EdgeProximity' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'CT_EdgeProximity' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static object GetCT_EdgeProximity(DataReference entity, IReadDataModel project)
        {
            return new TGridCADImportOptionsEntityReader(entity, project).CT_EdgeProximity;
        }
        
        /// <summary>
        /// Convenience function to set 'CT_EdgeProximity' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'CT_EdgeProximity' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetCT_EdgeProximity(DataReference entity, object CT_EdgeProximity, Project project)
        {
            // Takes object, like CT_UseSizeFieldFile. The value goes to the writer without a type
            // check.
            new TGridCADImportOptionsEntityWriter(entity, project).CT_EdgeProximity = CT_EdgeProximity;
        }
        
        /// <summary>
        /// Convenience function to return 'CT_CellsPerGap' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'CT_CellsPerGap' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static double GetCT_CellsPerGap(DataReference entity, IReadDataModel project)
        {
            return new TGridCADImportOptionsEntityReader(entity, project).CT_CellsPerGap;
        }
        
        /// <summary>
        /// Convenience function to set 'CT_CellsPerGap' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'CT_CellsPerGap' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetCT_CellsPerGap(DataReference entity, double CT_CellsPerGap, Project project)
        {
            // The double signature means a whole count like 2 is passed as 2.0, which is the type
            // the getter unboxes.
            new TGridCADImportOptionsEntityWriter(entity, project).CT_CellsPerGap = CT_CellsPerGap;
        }
        
        /// <summary>
        /// Convenience function to return 'CT_SaveSizeField' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'CT_SaveSizeField' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static object GetCT_SaveSizeField(DataReference entity, IReadDataModel project)
        {
            return new TGridCADImportOptionsEntityReader(entity, project).CT_SaveSizeField;
        }
        
        /// <summary>
        /// Convenience function to set 'CT_SaveSizeField' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'CT_SaveSizeField' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetCT_SaveSizeField(DataReference entity, object CT_SaveSizeField, Project project)
        {
            // Takes object, so any value including null reaches the writer unchecked.
            new TGridCADImportOptionsEntityWriter(entity, project).CT_SaveSizeField = CT_SaveSizeField;
        }
        
        /// <summary>
        /// Convenience function to return 'CT_SizeFieldFileLoc' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'CT_SizeFieldFileLoc' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static string GetCT_SizeFieldFileLoc(DataReference entity, IReadDataModel project)
        {
            return new TGridCADImportOptionsEntityReader(entity, project).CT_SizeFieldFileLoc;
        }
        
        /// <summary>
        /// Convenience function to set 'CT_SizeFieldFileLoc' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'CT_SizeFieldFileLoc' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetCT_SizeFieldFileLoc(DataReference entity, string CT_SizeFieldFileLoc, Project project)
        {
            new TGridCADImportOptionsEntityWriter(entity, project).CT_SizeFieldFileLoc = CT_SizeFieldFileLoc;
        }
        
        /// <summary>
        /// Convenience function to return 'CT_SizeFieldFileName' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'CT_SizeFieldFileName' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static string GetCT_SizeFieldFileName(DataReference entity, IReadDataModel project)
        {
            return new TGridCADImportOptionsEntityReader(entity, project).CT_SizeFieldFileName;
        }
        
        /// <summary>
        /// Convenience function to set 'CT_SizeFieldFileName' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'CT_SizeFieldFileName' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetCT_SizeFieldFileName(DataReference entity, string CT_SizeFieldFileName, Project project)
        {
            new TGridCADImportOptionsEntityWriter(entity, project).CT_SizeFieldFileName = CT_SizeFieldFileName;
        }
        
        /// <summary>
        /// Convenience function to return 'SourceReference' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'SourceReference' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static Melmedex.Core.DataModel.DataReference GetSourceReference(DataReference entity, IReadDataModel project)
        {
            return new TGridCADImportOptionsEntityReader(entity, project).SourceReference;
        }
        
        /// <summary>
        /// Convenience function to set 'SourceReference' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'SourceReference' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetSourceReference(DataReference entity, Melmedex.Core.DataModel.DataReference SourceReference, Project project)
        {
            // SourceReference and SourceName are set by separate calls. Nothing here keeps them
            // consistent with each other.
            new TGridCADImportOptionsEntityWriter(entity, project).SourceReference = SourceReference;
        }
        
        /// <summary>
        /// Convenience function to return 'SourceName' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to retrieve 'SourceName' of.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static string GetSourceName(DataReference entity, IReadDataModel project)
        {
            return new TGridCADImportOptionsEntityReader(entity, project).SourceName;
        }
        
        /// <summary>
        /// Convenience function to set 'SourceName' for the given entity.
        /// </summary>
        /// <param name="entity">Entity to set 'SourceName' for.</param>
        /// <param name="project">Project with entity's data model.</param>
        public static void SetSourceName(DataReference entity, string SourceName, Project project)
        {
            new TGridCADImportOptionsEntityWriter(entity, project).SourceName = SourceName;
        }
    }
}
