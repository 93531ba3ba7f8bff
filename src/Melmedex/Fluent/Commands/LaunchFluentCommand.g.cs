using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using System.CodeDom.Compiler;

namespace Melmedex.Fluent.Commands
{
    public partial class LaunchFluentCommand
    {
        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public static void InvokeAndWait(IProtectedContext context, Melmedex.Core.ProgressMonitoring.IProgressMonitor progressMonitor, DataContainerReference Container, bool BatchMode, bool PendingMode, bool InternallyStarted, bool IsUadpViaRsm, bool IsSetupUpdate, bool ResumeSolutionUpdate)
        {
            LaunchFluentCommand command = new LaunchFluentCommand();
            command.Container = Container;
            command.BatchMode = BatchMode;
            command.PendingMode = PendingMode;
            command.InternallyStarted = InternallyStarted;
            command.IsUadpViaRsm = IsUadpViaRsm;
            command.IsSetupUpdate = IsSetupUpdate;
            command.ResumeSolutionUpdate = ResumeSolutionUpdate;
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            invokeConfiguration.ProgressMonitor = progressMonitor;
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }
    }
}
