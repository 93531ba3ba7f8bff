using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using System.CodeDom.Compiler;

namespace Melmedex.Fluent.Commands
{
    public partial class UpdateOrPretendToUpdateSolutionCommand
    {
        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference Container, bool PendingMode, bool IsUadpViaRsm, bool Restart)
        {
            UpdateOrPretendToUpdateSolutionCommand command = new UpdateOrPretendToUpdateSolutionCommand();
            command.Container = Container;
            command.PendingMode = PendingMode;
            command.IsUadpViaRsm = IsUadpViaRsm;
            command.Restart = Restart;
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            invokeConfiguration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }
    }
}
