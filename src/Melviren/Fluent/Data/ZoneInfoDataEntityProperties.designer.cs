namespace Melviren.Fluent.Data
{
    using System.CodeDom.Compiler;

    [GeneratedCode("Melviren.Core.CodeGeneration", "0")]
    public static class ZoneInfoDataEntityProperties
    {
        public const string ID = "ID";
        public const string Count = "Count";
        public const string ElementType = "ElementType";
    }
}
