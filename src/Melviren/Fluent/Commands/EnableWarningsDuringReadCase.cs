using Melviren.Core;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataSpecs;
using Melviren.Core.Locale;
using Melviren.Core.ProductSpecifics;

using Melviren.Fluent.Data;
using Melviren.Fluent.External;

namespace Melviren.Fluent.Commands
{
    // This command will enable warnings, while reading case.
    [DataContainerMethod("Melviren.Fluent.Addin:SolutionContainer", "EnableWarningsDuringReadCase")]
    [DataContainerMethod("Melviren.Fluent.Addin:SetupContainer", "EnableWarningsDuringReadCase")]
    [SessionCommand("EnableWarningsDuringReadCase", Exposure = ExposureLevel.CommandFileExecutableOnly)]
    public class EnableWarningsDuringReadCase : ICommand
    {
       
        /// <summary>
        /// Command argument giving the FluentContainer
        /// </summary>
        [Parameter]
        public DataContainerReference Container;

        /// <summary>
        /// <para>True value shows that user has given command to import case file at FLU->setup cell; Otherwise always it is False.</para>
        /// </summary>
        [Parameter(IsOptional = true, Default = false)]
        public bool IsFromGUI;

        /// <summary>
        /// Call this method to execute the command.
        /// </summary>
        /// <param name="context">
        /// Command run-time context.
        /// </param>
        public void Execute(CommandContext context)
        {
            // The container may be either a setup or a solution container, so a null setup lookup
            // falls back to resolving the setup through the solution.
            SetupData setupObject = Utilities.GetFluentSetupObject(Container, context);         
            if (setupObject == null)
            {
                SolutionData solutionObject = Utilities.GetFluentSolutionObject(Container, context);
                setupObject = solutionObject.GetSetupObject(context);
            }
			// The flag is written straight from IsFromGUI, so a call without it always turns
			// warnings off rather than leaving them as they were.
			setupObject.IsWarningsEnabled = IsFromGUI;
        }
    }
}
