using Melmedex.Addins.Infrastructure.Events;
using Melmedex.Addins.Infrastructure.StaticHelpers;
using Melmedex.Core.DataModel;
using Melmedex.JobManager.Data;
using System;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Commands;
using System.Linq;

namespace Melmedex.Fluent.Data
{
    // Summary:
    //     Observer that updates the solution settings when the update option of a
    //     solution cell is changed to run on a cluster
    internal class SolutionSettingsEntityObserver
    {
        // Summary:
        //     Observe the modification of entity and update the solution settings
        internal static void InstanceEntityModified(object sender, Melmedex.Addins.Infrastructure.Events.FrameworkEventArgs e)
        {
            // Any entity type passes this check; the TryBind below is what filters down to
            // solution settings.
            DataReference dataReference = e.EventInformation.GetData("Entity") as DataReference;
            if (dataReference == null)
            {
                return;
            }

            // Check if the parent of this settings entity is a solution container
            if (dataReference.Container.Type != "Melmedex.Fluent.Addin:SolutionContainer")
            {
                return;
            }

            var context = e.Context;
            SolutionSettingsEntity jmSolutionSettingsEntity = DataModelHelper.TryBind<SolutionSettingsEntity>(context, dataReference);
            if (jmSolutionSettingsEntity == null)
            {
                return;
            }

            ReadOnlyCollection<string> changedPropertyList = (ReadOnlyCollection<string>)e.EventInformation.GetData("Properties");
            // Ignores edits to other properties, so the refresh runs only when the update option
            // itself changes.
            if (changedPropertyList == null || !changedPropertyList.Contains("UpdateOption"))
            {
                return;
            }

            // Only a switch to cluster running triggers a refresh; switching away leaves the
            // launcher settings as they are.
            if (jmSolutionSettingsEntity.UpdateOption != JobRunMode.HPC)
            {
                return;
            }

            //matching/updating solution settings

            DataContainerReference solutionContainer = dataReference.Container;
            DataReference solutionLauncherSettings = Utilities.GetEntity(solutionContainer, "FluentLauncherSettings", context);
            if (solutionLauncherSettings == null)
            {
                return;
            }
            // The bound value is not read; binding only confirms the launcher settings entity has
            // the expected type before the refresh.
            RunSettings solutionRunSettings = DataModelHelper.TryBind<RunSettings>(context, solutionLauncherSettings);
            if (solutionRunSettings == null)
            {
                return;
            }

            // Update solution cell
            Utilities.UpdateComponentSolveSettings(context, solutionContainer);
        }

    }
}
