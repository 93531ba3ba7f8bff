namespace Melmedex.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static class TGridDataEntityProperties
    {
        public const string TGridMesh = "TGridMesh";
        public const string FinalMeshGenerated = "FinalMeshGenerated";
        public const string UpdateJournalFileRef = "UpdateJournalFileRef";
        public const string RunParallel = "RunParallel";
        public const string NumberOfProcs = "NumberOfProcs";
    }
}
