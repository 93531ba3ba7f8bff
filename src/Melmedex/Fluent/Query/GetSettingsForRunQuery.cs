/*
 * Gets launcher settings for a Fluent setup or solution container. A TGrid container is first
 * redirected to its linked setup, the stored run settings are bound (or created for a solution),
 * written to a temp file and handed to the launcher. If the launcher returns true, the file is
 * read back and only the changed launcher-related properties are published through Settings;
 * otherwise Settings is set to null. Settings must be assigned before Execute runs, since both
 * outcomes call Settings.Set; the generated Invoke and Create helpers always assign it.
 */
using System.Linq;
using Melmedex.ProjectSchematic;
using Melmedex.Utilities;
using System;
using System.Reflection;
using System.Collections.Generic;
using System.Collections;
using System.IO;
using Melmedex.Core;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.ProgressMonitoring;

namespace Melmedex.Fluent.Query
{
    [Query("GetSettingsForRun", Namespace = "Fluent")]
    public partial class GetSettingsForRunQuery : IQuery
    {
        /// <summary>
        /// The project element on which the launcher is being invoked.
        /// </summary>
        [Parameter]
        public DataContainerReference Container { get; set; }

        /// <summary>
        /// Mode the Launcher Dialog should operate in.
        /// </summary>
        [Parameter]
        public Cortex.LauncherEditMode EditMode { get; set; }

        /// <summary>
        /// Settings that the user wants to change from the Launcher.
        /// </summary>
        [Parameter(IsReturnValue = true)]
        public Output<Dictionary<string, Object>> Settings { get; set; }
        
        public void Execute(IQueryContext context)
        {
            Fluent.Data.SolutionData fluentSolutionObject = null;
            var currentLauncherDimension = CaseDimension.Undefined;
            string filename = null;
            string workingDir = null;
            Fluent.Data.RunSettings runSettings = null;
            var definedFromWorkbench = false;
            Fluent.Data.TGridData tgridData = null;

            //Checking whether the launcher is being called for a TGrid Container
            //The Launcher needed to be called for the Setups linked with the TGrid Container
            //Hence setting the actual container for the Launcher
            if (Container.Type == "Melmedex.Fluent.Addin:TGridContainer")
            {
                tgridData = Utilities.GetFluentTGridObject(Container, context);
                // This overwrites the Container parameter itself, so every later lookup, lock and
                // default settings object uses the linked setup container, and callers reading
                // Container afterwards see the setup, not the TGrid container.
                Container = (tgridData.GetSetupDataObject(context)).Container.ContainerReference;
                definedFromWorkbench = true;
            }

            var fluentContainer =
                (DataObjectContainer)(context.Project.GetContainerObject(Container, Addin.containerKey));

            IEnumerable<DataReference> matches = null;
            // The read lock covers only the reference lookup; binding the first match happens
            // after the lock is released.
            using (context.ContainerReadLock(Container))
            {
                matches = context.Project.GetDataReferencesByType(Container, "FluentLauncherSettings");
            }
            if (matches != null)
            {
                runSettings = context.Project.Bind<Fluent.Data.RunSettings>(ListOperations.First(matches));
            }

            var fluentSetupObject = Utilities.GetFluentSetupObject(Container, context);

            // A setup container supplies its working directory directly. A solution container
            // reaches it through its setup object, and only in that branch are default RunSettings
            // created in the container when none were stored.
            if (fluentSetupObject != null)
            {
                workingDir = fluentSetupObject.GetWorkingDirectory(context);
            }
            else
            {
                fluentSolutionObject = Utilities.GetFluentSolutionObject(Container, context);
                if (fluentSolutionObject != null)
                {
                    fluentSetupObject = fluentSolutionObject.GetSetupObject(context);

                    if (runSettings == null)
                    {
                        runSettings = new Fluent.Data.RunSettings("RunSettings", fluentContainer);
                    }
                    workingDir = fluentSetupObject.GetWorkingDirectory(context);
                }
                else
                {
                    // Any other container type fails here, before a temp file is requested, so
                    // nothing is left on disk.
                    throw new InvalidOperationException(
                        "The container is neither a FLUENT Setup Container nor a FLUENT Solution Container. Launcher Settings cannot be obtained");
                }
            }

            currentLauncherDimension = fluentSetupObject.GetDimension(context);

            // This file is the only channel to the launcher: the current settings go in, and after
            // a true result the same path is read back as the edited settings.
            filename = Melmedex.Utilities.ApplicationConfiguration.DefaultConfiguration.GetTempFileName(false);

            using (context.ContainerReadLock(runSettings.Container.ContainerReference))
            {
                using (var sw = new StreamWriter(filename))
                {
                    runSettings.WriteToFile(sw);
                    sw.Close();
                }
            }

            var fluentcom = new FluentCommunicator(null, null);
            // A true result leads to the changed settings being published; any other result sets
            // Settings to null, so callers can tell a dismissed launcher from one that returned
            // settings.
            if (fluentcom.ShowLauncher(filename, currentLauncherDimension, workingDir, EditMode, definedFromWorkbench,
                    fluentSetupObject.IsConnectedToAIMPartMesh(context)))
            {
                var newRunSettings = new Fluent.Data.RunSettings();

                int nMesherProcessors = 1;
                bool runInParallel = false;

                using (var sr = new StreamReader(filename))
                {
                    newRunSettings.ReadFromFile(sr);
                    sr.Close();
                }
                using (context.ContainerReadLock(runSettings.Container.ContainerReference))
                {
                    var props = newRunSettings.GetProperties();
                    var newSettings = new Dictionary<string, object>(props);
                    // The stored settings are compared against the values read back, and the
                    // result is narrowed to launcher-related properties before it becomes the
                    // query's return value.
                    var oldSettings = new Dictionary<string, object>(runSettings.GetChangedProperties(newSettings));

                    Settings.Set(Fluent.Data.RunSettings.GetLauncherRelatedChangedProperties(oldSettings));


                    // The meshing processor count and parallel flag are read while the lock is
                    // held and overwrite the defaults above. They are applied afterwards, outside
                    // the lock, and only when the query started from a TGrid container.
                    nMesherProcessors = newRunSettings.NumberOfProcessorsMeshing;
                    runInParallel = newRunSettings.RunParallel;
                }

                if (tgridData != null)
                {
                    tgridData.SetParallelModeForMeshing(runInParallel);
                    tgridData.SetNumberofMesherProcessors(nMesherProcessors);
                }
            }
            else
            {
                Settings.Set(null);
            }

            // The temp file is kept only when MELMEDEX_FRAMEWORK_DEVELOPMENT is set to a non-empty
            // value, so the exchanged settings can be inspected; it is not deleted if an earlier
            // step throws.
            if ((String.IsNullOrEmpty(Environment.GetEnvironmentVariable("MELMEDEX_FRAMEWORK_DEVELOPMENT"))))
            {
                File.Delete(filename);
            }
        }
    }
}
