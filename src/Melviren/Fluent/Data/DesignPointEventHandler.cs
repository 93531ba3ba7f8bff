/*
 * Reacts to DesignPointChanged events, filtered by StandardTopicFilter on DesignPoint, by calling
 * OnDPChange on every Fluent setup container and then on every Fluent solution container. Other
 * event names are ignored.
 */
using Melviren.Core;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Events;
using Melviren.Core.DataSpecs;

using Melviren.Utilities;

namespace Melviren.Fluent.Data
{
    internal class DesignPointEventHandler : StandardTopicFilter, IEventObserver
    {
        public DesignPointEventHandler()
            : base("DesignPoint")
        {
        }

        public void Receive(Core.Events.IEvent eventInfo)
        {
            if (eventInfo.Name != "DesignPointChanged")
                return;

            CommandContext ctx = (CommandContext)eventInfo.GetData("CommandContext");
            // Setups are handled before solutions. Nothing here catches exceptions, so a failure
            // stops the remaining calls and goes back to the caller.
            foreach (DataContainerReference cr in ctx.Project.GetContainersByType("Melviren.Fluent.Addin:SetupContainer"))
            {
                SetupData iSetup = Utilities.GetFluentSetupObject(cr, ctx);
                iSetup.OnDPChange(ctx);
            }
            foreach (DataContainerReference cr in ctx.Project.GetContainersByType("Melviren.Fluent.Addin:SolutionContainer"))
            {
                SolutionData solution = Utilities.GetFluentSolutionObject(cr, ctx);
                solution.OnDPChange(ctx);
            }
        }
    }
}
