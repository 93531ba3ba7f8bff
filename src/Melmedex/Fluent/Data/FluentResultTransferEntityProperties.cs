using System.CodeDom.Compiler;

namespace Melmedex.Fluent.Data
{
    [GeneratedCode("Melmedex.Core.CodeGeneration", "0.0")]
    public static class FluentResultTransferEntityProperties
    {
        public const string MeshFile = "MeshFile";
        public const string ResultsFile = "ResultsFile";
    }
}
