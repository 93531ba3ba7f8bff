using Melmedex.Addins.Infrastructure.Events;
using Melmedex.Addins.Infrastructure.StaticHelpers;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using System.Reflection;

namespace Melmedex.Fluent.Data
{
    // Summary:
    //     Observer that copies modified FluentLauncherSettings of a setup cell to the
    //     solution cell when the solution uses the upstream launcher settings.
    internal class SetupRunSettingsObserver
    {
        // Summary:
        //     Observes the modification of entity and update the launcher details accordingly.
        internal static void InstanceEntityModified(object sender, Melmedex.Addins.Infrastructure.Events.FrameworkEventArgs e)
        {
            DataReference dataReference = e.EventInformation.GetData("Entity") as DataReference;
            if (dataReference == null || dataReference.Type != "FluentLauncherSettings")
            {
                return;
            }

            // Check if the parent of this launcher settings is a setup cell container
            if (dataReference.Container.Type != "Melmedex.Fluent.Addin:SetupContainer")
            {
                return;
            }

            // A payload that is not a ReadOnlyCollection<string> throws here instead of returning;
            // only null is skipped.
            ReadOnlyCollection<string> modifiedProperties = (ReadOnlyCollection<string>)e.EventInformation.GetData("Properties");
            if (modifiedProperties == null)
            {
                return;
            }
            // The setup entity's own container is the source; the solution container is looked up
            // from it, and any missing link in that chain ends the handler quietly.
            var context = e.Context;
            DataContainerReference launcherSetupContainer = dataReference.Container;
            DataContainerReference solutionContainer = Utilities.GetSolutionContainer(context, launcherSetupContainer);
            if (solutionContainer == null)
            {
                return;
            }
            DataReference solutionLauncherSettings = Utilities.GetEntity(solutionContainer, "FluentLauncherSettings", context);
            if (solutionLauncherSettings == null)
            {
                return;
            }

            RunSettings solutionRunSettings = DataModelHelper.TryBind<RunSettings>(context, solutionLauncherSettings);
            if (solutionRunSettings == null)
            {
                return;
            }
            // Only a solution that follows upstream settings is changed, so settings edited by
            // hand on the solution are never overwritten.
            if (!solutionRunSettings.UseUpstreamLauncherSettings)
            {
                // Do not modify or update anything
                return;
            }

            // Copy all the modified properties to the solution launcher settings
            // Iterate on all modified properties
            DataReference setupLauncherSettings = dataReference;
            // Only the properties named in this event are copied, by name, so the setup and
            // solution entities must share property names. An empty list copies nothing but still
            // refreshes the solution.
            foreach (string modifiedProperty in modifiedProperties)
            {
                var modifiedValue = DataModelHelper.GetProperty<object>(context, setupLauncherSettings, modifiedProperty);
                DataModelHelper.SetProperty<object>(context, solutionLauncherSettings, modifiedProperty, modifiedValue);
            }

            // Runs after all copies so the solution is refreshed once with the full set of new
            // values, not once per property.
            Utilities.UpdateComponentSolveSettings(context, solutionContainer);
        }
    }
}
