using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using System.CodeDom.Compiler;

namespace Melmedex.Fluent.Commands
{
    public partial class StartSolutionUpdateCommand
    {
        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference Container, bool Resume)
        {
            StartSolutionUpdateCommand command = new StartSolutionUpdateCommand();
            command.Container = Container;
            command.Resume = Resume;
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            invokeConfiguration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }
    }
}
