using Melmedex.Core.Commands;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Fluent.Data;


namespace Melmedex.Fluent.Commands
{
    /// <summary>
    /// Copies the FLUENT Launcher Settings from one FLUENT Setup or Solution container 
    /// to another FLUENT Setup or Solution container.
    /// </summary>
    [Command("CopyLauncherSettings", Exposure = ExposureLevel.Hidden)]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SetupContainer", "CopyLauncherSettings")]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "CopyLauncherSettings")]
    public class CopyLauncherSettings : ICommand
    {
        /// <summary>
        /// Container from where Launcher Settings are to be copied
        /// Has to be Either FLUENT Setup or Solution Container
        /// </summary>
        [Parameter]
        public DataContainerReference FromContainer;

        /// <summary>
        /// Specifies the container to which the FLUENT Launcher Settings will be copied.  
        /// It must be either a FLUENT Setup or FLUENT Solution container.  
        /// If null, then the destination container is determined from FromContainer.  
        /// If FromContainer is Setup then ToContainer is assumed to be the Solution Container in the same system and vice versa.
        /// </summary>
        [Parameter(IsOptional=true)]
        public DataContainerReference ToContainer;

        /// <param name="context"> command context instance</param>
        public void Execute(IFullContext context)
        {
            RunSettings sourceSettings = Utilities.GetRunSettings(FromContainer, context);
            RunSettings targetSettings = null;

            // With no destination given, the partner container in the same system is found: a
            // setup maps to its solution and a solution maps to its setup.
            if (ToContainer == null)
            {
                // If FromContainer is neither a setup nor a solution container, ToContainer stays
                // null and nothing is copied.
                if (Utilities.IsFluentSetupContainer(FromContainer, context))
                {
                    SetupData suppliedSetupData = Utilities.GetFluentSetupObject(FromContainer, context);
                    SolutionData solnData = suppliedSetupData.GetSolutionObject(context);
                    // The found partner is stored in the ToContainer field, so later reads of this
                    // instance see the resolved container and not null.
                    ToContainer = solnData.Container.ContainerReference;
                }
                else if (Utilities.IsFluentSolutionContainer(FromContainer, context))
                {
                    SolutionData suppliedSolns = Utilities.GetFluentSolutionObject(FromContainer, context);
                    DataReference setupRef = suppliedSolns.GetSetupReference(context);
                    ToContainer = setupRef.Container;
                }
            }

            if (ToContainer != null)
            {
                targetSettings = Utilities.GetRunSettings(ToContainer, context);
            }

            // If either side has no run settings, the command returns silently with no copy and no
            // error.
            if(sourceSettings!=null && targetSettings!=null)
            {
                 // Every source property is written onto the target settings object in one call,
                 // and the call waits until the update has finished.
                 SetEntityPropertiesCommand.InvokeAndWait(context, targetSettings.GetDataReference(), sourceSettings.GetProperties());
            }
        }

    }

}
