using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using System.CodeDom.Compiler;

namespace Melmedex.Fluent.Commands
{
    public partial class ImportCaseCommand
    {
        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public static void InvokeAndWait(IProtectedContext context, DataContainerReference SetupContainer, string FilePath, FileType FileType)
        {
            ImportCaseCommand command = new ImportCaseCommand();
            command.SetupContainer = SetupContainer;
            command.FilePath = FilePath;
            command.FileType = FileType;
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }
    }
}
