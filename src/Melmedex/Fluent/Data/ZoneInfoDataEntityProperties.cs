namespace Melmedex.Fluent.Data
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Melmedex.Core.CodeGeneration", "0.0")]
    public static class ZoneInfoDataEntityProperties
    {
        public const string ID = "ID";
        public const string Count = "Count";
        public const string ElementType = "ElementType";
    }
}
