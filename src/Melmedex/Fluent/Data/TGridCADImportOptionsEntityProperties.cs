namespace Melmedex.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static class TGridCADImportOptionsEntityProperties
    {
        public const string FeatureAngle = "FeatureAngle";
        public const string Units = "Units";
        public const string TessellationOption = "TessellationOption";
        public const string TR_Tolerance = "TR_Tolerance";
        public const string TR_Max = "TR_Max";
        public const string CT_UseSizeFieldFile = "CT_UseSizeFieldFile";
        public const string CT_Min = "CT_Min";
        public const string CT_Max = "CT_Max";
        public const string CT_Angle = "CT_Angle";
        public const string CT_EdgeProximity = "CT_EdgeProximity";
        public const string CT_CellsPerGap = "CT_CellsPerGap";
        public const string CT_SaveSizeField = "CT_SaveSizeField";
        public const string CT_SizeFieldFileLoc = "CT_SizeFieldFileLoc";
        public const string CT_SizeFieldFileName = "CT_SizeFieldFileName";
        public const string SourceReference = "SourceReference";
        public const string SourceName = "SourceName";
    }
}
