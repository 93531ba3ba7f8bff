using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Units;
using System.CodeDom.Compiler;

namespace Melmedex.Fluent.Commands
{
    public partial class UpdateOutputParameterCommand
    {
        [GeneratedCode("Melmedex.Core.CodeGeneration","0.0")]
        public static void InvokeAndWait(IProtectedContext context, string ParameterID, Quantity Value, DataContainerReference Container)
        {
            UpdateOutputParameterCommand command = new UpdateOutputParameterCommand();
            command.ParameterID = ParameterID;
            command.Value = Value;
            command.Container = Container;
            InvokeConfiguration invokeConfiguration = new InvokeConfiguration();
            invokeConfiguration.WillBeWaitedFor = true;
            context.InvokeAsync(invokeConfiguration, command).Wait();
        }
    }
}
