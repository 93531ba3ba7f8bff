using Melviren.Core.Commands;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Fluent.Data;
using Melviren.Core.DataModel.ProjectSystem;

namespace Melviren.Fluent.Commands
{
    /// <summary>
    ///  Reset FLUENT Setup container and discard all data associated with it
    ///  If FLUENT session is open, exit FLUENT without saving any data.
    /// </summary>
    /// <param name="Container">Reference to FLUENT Setup Container</param>
    [Command("ResetSetup", Namespace="Fluent")]
    [DataContainerMethod("Melviren.Fluent.Addin:SetupContainer", "Reset")]
    public class ResetSetupCommand
    {
        [Parameter]
        public DataContainerReference Container;

        public void Execute(CommandContext context)
        {
            // The setup object is used without a null check, so a reference that resolves to no
            // setup fails here rather than being skipped.
            SetupData setup = Utilities.GetFluentSetupObject(Container, context);
            setup.ResetSetup(context);
        }
    }
}
