/*
 * Saves the setup data behind the given container and then exits the editor on it. The setup
 * object is first looked up from the container directly. If that lookup returns null, it is
 * reached through the solution data for a solution container, or otherwise through the TGrid data.
 */
using System;
using Melmedex.Core;
using Melmedex.Fluent.Data;
using Melmedex.Fluent.External;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Fluent.Common;

namespace Melmedex.Fluent.Commands
{
    /// <summary>
    /// <para> Exits the FLUENT editor.</para>
    /// If no editor is open on the component in question, this command will have no effect.
    /// </summary>
    [Command("Exit", Exposure = ExposureLevel.Core)]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "Exit")]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SetupContainer", "Exit")]
    public class ExitCommand : ICommand
    {
        /// <summary>
        /// Command argument giving the FluentContainer
        /// </summary>
        [Parameter]
        public DataContainerReference Container { get; set; }

        public void Execute(IFullContext context)
        {
            Data.SetupData setupData = Utilities.GetFluentSetupObject(Container, context);
            if (setupData == null)
            {
                // Any container type other than this exact solution-container string takes the
                // TGrid route.
                if (Container.Type == "Melmedex.Fluent.Addin:SolutionContainer")
                {
                    Data.SolutionData solutionData = Utilities.GetFluentSolutionObject(Container, context);
                    setupData = solutionData.GetSetupObject(context);
                }
                else
                {
                    Data.TGridData tGridData = Utilities.GetFluentTGridObject(Container, context);
                    setupData = tGridData.GetSetupDataObject(context);
                }
            }
            // Save runs before ExitFluent, so the setup state is stored before the editor is
            // closed.
            setupData.Save(context);
            setupData.ExitFluent(context);
        }
    }
}
