/*
 * Records on a FLUENT setup object whether warnings are enabled during a case read, taking the
 * value from IsFromGUI. The setup object is looked up from the given container first. If that
 * lookup yields nothing, the object is reached through the container's solution object instead.
 */
namespace Melmedex.Fluent.Commands
{
    using Melmedex.Core.Commands;
    using Melmedex.Core.DataModel.ProjectSystem;
    using Melmedex.Fluent.Data;
    using Melmedex.ProjectSchematic;
    using Melmedex.Core.ProgressMonitoring;
    using Melmedex.Core.Locale;
    using Melmedex.Core.DataSpecs;

    /// <para> For internal use. </para>
    /// <para> This command informs the design system about whether warnings should be enabled during a read-case operation. </para>
    [SessionCommand("EnableWarningsDuringReadCase", Exposure = ExposureLevel.Internal)]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SetupContainer", "EnableWarningsDuringReadCase")]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "EnableWarningsDuringReadCase")]
    public class EnableWarningsDuringReadCase : ICommand
    {
        /// <summary>Command argument giving the FluentContainer</summary>
        [Parameter]
        public DataContainerReference Container { get; set; }

        /// <summary>
        /// Defaults to false, so leaving it out turns warnings off for the read.
        /// </summary>
        [Parameter(IsOptional = true,  Default = false)]
        public bool IsFromGUI { get; set; }

        public void Execute(IFullContext context)
        {
            SetupData fluentData = Utilities.GetFluentSetupObject(Container, context);
            
            // A container with no setup object falls back to the solution object's setup object.
            if (fluentData == null)
            {
                SolutionData fluentSolutionData = Utilities.GetFluentSolutionObject(Container, context);
                fluentData = fluentSolutionData.GetSetupObject(context);
            }
            // IsFromGUI is stored as is, so true enables warnings and false disables them.
            fluentData.IsWarningsEnabled = IsFromGUI;
        }
    }
}
