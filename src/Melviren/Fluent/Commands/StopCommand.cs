using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataSpecs;
using Melviren.Core.DiskRevision;
using Melviren.Core.Locale;
using Melviren.Core.ProgressMonitoring;
using Melviren.Core.Units;
using Melviren.Fluent.Cortex;
using Melviren.Core.Utilities;
using Melviren.Fluent.Common;
using Melviren.Fluent.Data;
using Utilities = Melviren.Fluent.Commands.Utilities;

// ReSharper disable once CheckNamespace
namespace Melviren.Fluent.Commands
{
    /// <summary>
    /// <para> Forcefully exits the FLUENT editor.</para>
    /// If no editor is open on the component in question, this command will have no effect.
    /// </summary>
    [Command("Stop", Exposure = ExposureLevel.External)]
    [DataContainerMethod("Melviren.Fluent.Addin:SolutionContainer", "Stop")]
    [DataContainerMethod("Melviren.Fluent.Addin:SetupContainer", "Stop")]
    public partial class StopCommand
    {
        /// <summary>Command argument giving the FluentContainer</summary>
        [Parameter]
        public DataContainerReference Container;

        /// <summary>
        /// Resolves the setup from the container, falling back to the setup owned by a solution
        /// container, because the command is registered on both container types.
        /// </summary>
        public void Execute(CommandContext context)
        {
            //Code to implement stopping FLUENT
            SetupData setup = Utilities.GetFluentSetupObject(Container, context);
            // A null setup means the container is not a setup container, so it is taken to be a
            // solution container.
            if (setup == null)
            {
                SolutionData solutionData = Utilities.GetFluentSolutionObject(Container, context);
                // If the container is neither kind, solutionData is null here and this line
                // throws.
                setup = solutionData.GetSetupObject(context);
            }

            setup.StopFluent(context);
        }
    }
}
