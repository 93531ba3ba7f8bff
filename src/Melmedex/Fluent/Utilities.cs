namespace Melmedex.Fluent
{
    using Melmedex.Addins.Infrastructure.Launcher;
    using Melmedex.Addins.Infrastructure.Solving.Queries;
    using Melmedex.Addins.Infrastructure.StaticHelpers;
    using Melmedex.Core;
    using Melmedex.Core.Commands;
    using Melmedex.Core.Commands.Standard;
    using Melmedex.Core.DataModel;
    using Melmedex.Core.DataModel.DataObjects;
    using Melmedex.Core.DataModel.ProjectSystem;
    using Melmedex.Core.DataSpecs;
    using Melmedex.Core.FileManagement.Commands;
    using Melmedex.Core.Preference.Queries;
    using Melmedex.Core.ProgressMonitoring;
    using Melmedex.Core.Units;
    using Melmedex.Fluent.Common;
    using Melmedex.Fluent.Data;
    using Melmedex.JobManager.Data;
    using Melmedex.ProjectSchematic;
    using Melmedex.ProjectSchematic.Commands;
    using Melmedex.ProjectSchematic.Queries;
    using Melmedex.Utilities;
    using System;
    using System.Collections.Generic;
    using System.Collections.ObjectModel;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Text.RegularExpressions;

    /// <summary>
    /// This class contains utility functions for use by Fluent Adddin.
    /// </summary>
    public class Utilities
    {
        #region Fields

        private static Operation runFluentOperation;

        #endregion Fields

        #region Private Methods

        /// <summary>
        /// Gets the Data Object from the specified container.
        /// </summary>
        /// <param name="containerRef"> The container. </param>
        /// <param name="type"> Type of the data object to be fetched. </param>
        /// <param name="context"> The context. </param>
        /// <param name="containerType"> The type of the container. </param>
        /// <returns>
        /// The data entity represented by the named data object
        /// </returns>
        private static DataObject GetMyObject(DataContainerReference containerRef, string type, IQueryContext context, string containerType)
        {
            // The lookup returns the first data object of the given type from this add-in's object
            // container. It gives null when the reference is null, when the container type
            // differs, or when the read fails.
            DataObjectContainer doc = null;

            if (containerRef == null)
            {
                return null;
            }

            using (context.ContainerReadLock(containerRef))
            {
                try
                {
                    // A null containerType accepts any container. Otherwise a container of another
                    // type gives null before its objects are read.
                    if (containerType == null || containerType == context.Project.GetContainerType(containerRef))
                    {
                        doc = context.Project.GetContainerObject(containerRef, Addin.containerKey) as DataObjectContainer;
                    }
                }
                catch (Exception e)
                {
                    return null;
                }

                // Exit control if null
                if (doc == null)
                {
                    return null;
                }

                // The first object of the type is returned. Extra objects of the same type are
                // ignored.
                foreach (DataObject d in doc.GetDataObjectsByType(type))
                {
                    return d;
                }
            }

            return null;
        }

        /// <summary>
        /// Determins whether Fluent Adddin host the given container. If so returns the source data object.
        /// </summary>
        /// <param name="containerRef"> The container. </param>
        /// <param name="context"> The context. </param>
        /// <returns>
        /// The data entity represented by the container
        /// </returns>
        public static SourceDataObject GetSourceDataObject(DataContainerReference containerRef, IQueryContext context)
        {
            DataObjectContainer doc = null;

            if (containerRef == null)
            {
                return null;
            }

            using (context.ContainerReadLock(containerRef))
            {
                try
                {
                    doc = context.Project.GetContainerObject(containerRef, Addin.containerKey) as DataObjectContainer;
                }
                catch (Exception e)
                {
                    return null;
                }

                // Exit control if null
                if (doc == null)
                {
                    return null;
                }

                // Only the TGrid, setup and solution property objects count as source objects. The
                // first one found is returned, in the container's own order.
                foreach (DataObject d in doc.GetAllDataObjects())
                {
                    if (d.TypeString == "TGridData" || d.TypeString == "SetupData" || d.TypeString == "FluentSolutionProperties")
                    {
                        return (SourceDataObject)d;
                    }
                }
            }

            return null;
        }

        /// <summary> Gets the imported file object. </summary>
        /// <param name="containerRef">The container reference.</param>
        /// <param name="context">The context.</param>
        /// <returns>
        /// The data entity represented by the container
        /// </returns>
        internal static ImportedFile GetImportedFileObject(DataContainerReference containerRef, IQueryContext context)
        {
            DataObject d = Utilities.GetMyObject(containerRef, "FluentImportable", context, "Melmedex.Fluent.Addin:SetupContainer");
            return (ImportedFile)d;
        }

        /// <summary> Gets the TGrid object. </summary>
        /// <param name="containerRef">The container reference.</param>
        /// <param name="context">The context.</param>
        /// <returns>
        /// The data entity TGridData represented by the container
        /// </returns>
        internal static TGridData GetFluentTGridObject(DataContainerReference containerRef, IQueryContext context)
        {
            DataObject d = Utilities.GetMyObject(containerRef, "TGridData", context, "Melmedex.Fluent.Addin:TGridContainer");
            return (TGridData)d;
        }

        /// <summary> Gets the Setup entity object. </summary>
        /// <param name="containerRef">The container reference.</param>
        /// <param name="context">The context.</param>
        /// <returns>
        /// The data entity SetupData represented by the container
        /// </returns>
        internal static SetupData GetFluentSetupObject(DataContainerReference containerRef, IQueryContext context)
        {
            DataObject d = Utilities.GetMyObject(containerRef, "SetupData", context, "Melmedex.Fluent.Addin:SetupContainer");
            return (SetupData)d;
        }

        /// <summary> Gets the Solution entity object. </summary>
        /// <param name="containerRef">The container reference.</param>
        /// <param name="context">The context.</param>
        /// <returns>
        /// The data entity SolutionData represented by the container
        /// </returns>
        internal static SolutionData GetFluentSolutionObject(DataContainerReference containerRef, IQueryContext context)
        {
            DataObject d = Utilities.GetMyObject(containerRef, "FluentSolutionProperties", context, "Melmedex.Fluent.Addin:SolutionContainer");
            return (SolutionData)d;
        }

        /// <summary> Gets the object holding Run settingd. </summary>
        /// <param name="containerRef">The container reference.</param>
        /// <param name="context">The context.</param>
        /// <returns>
        /// Includes the RunSettings entity object containing the launch settings for the Solution.  If none exists null is returned
        /// </returns>
        internal static RunSettings GetRunSettings(DataContainerReference containerRef, IQueryContext context)
        {
            // The container type is not checked, so run settings are found in any container of
            // this add-in.
            return (RunSettings)Utilities.GetMyObject(containerRef, "FluentLauncherSettings", context, null);
        }

        /// <summary> Gets the FluentSetupProvider entity object. </summary>
        /// <param name="containerRef">The container reference.</param>
        /// <param name="context">The context.</param>
        /// <returns> The data entity FluentSetupProvider represented by the container.</returns>
        internal static FluentSetupProvider GetFluentSetupProviderObject(DataContainerReference containerRef, IQueryContext context)
        {
            return (FluentSetupProvider)GetMyObject(containerRef, "FluentSetup", context, "Melmedex.Fluent.Addin:SetupContainer");
        }

        /// <summary>
        /// Get the system reference in which container containerRef exists.
        /// </summary>
        /// <param name="cont">The container reference.</param>
        /// <param name="context">The context.</param>
        /// <returns></returns>
        internal static DataReference GetSystemReferenceFromContainerReference(DataContainerReference cont, IQueryContext context)
        {
            DataContainerReference schematicContainer = context.Project.GetStaticContainer(CreateSchematicCommand.StaticID);
            IEnumerable<DataReference> systems = null;
            using (context.ContainerReadLock(schematicContainer))
            {
                systems = context.Project.GetDataReferencesByType(schematicContainer, "System");
            }

            // Each system container is locked separately while its components are read. The
            // schematic lock is released before this loop.
            foreach (DataReference systemRef in systems)
            {
                using (context.ContainerReadLock(systemRef.Container))
                {
                    List<DataReference> components = (List<DataReference>)context.Project.GetProperty(systemRef, "Components");
                    foreach (DataReference compRef in components)
                    {
                        DataContainerReference dataContainerRef = (DataContainerReference)context.Project.GetProperty(compRef, "DataContainer");
                        // Containers are matched by name, not by reference identity.
                        if (dataContainerRef.Name == cont.Name)
                        {
                            return systemRef;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Eliminate duplicate residual values, keeping even entries.
        /// </summary>
        /// <param name="SpecValues">A dictionary mapping residual series name to names values.</param>
        /// <returns></returns>
        public static Dictionary<string, List<double>> CompactResiduals(Dictionary<string, List<double>> SpecValues)
        {
            Dictionary<string, List<double>> output = new Dictionary<string, List<double>>();
            foreach (string key in SpecValues.Keys)
            {
                {
                    // ToArray works on a copy, so compacting in place here leaves the caller's
                    // lists unchanged.
                    double[] values = SpecValues[key].ToArray();
                    int count = 0;
                    output[key] = new List<double>();
                    // Only even indices are kept, so each series is thinned evenly to about half.
                    // A series of 6 values keeps indices 0, 2 and 4, which gives 3 values.
                    // An empty series gives an empty list.
                    for (int index = 0; index < values.Length; index += 2)
                    {
                        {
                            // count never passes index, so each write lands on a slot that has
                            // already been read.
                            values[count] = values[index];
                            count++;
                        }
                    }

                    for (int j = 0; j < count; j++)
                    {
                        {
                            output[key].Add(values[j]);
                        }
                    }
                }
            }

            return output;
        }

        /// <summary>
        /// Renames the file.
        /// </summary>
        /// <param name="context">protectedContext</param>
        /// <param name="fileRef">File reference to be renamed.</param>
        /// <param name="oldBaseName">The old file base name.</param>
        /// <param name="newBaseName">The new file base name after the rename .</param>
        public static void RenameFile(IProtectedContext context, DataReference fileRef, string oldBaseName, string newBaseName)
        {
            string old_file_name = (string)GetEntityPropertyQuery.InvokeAndWait(context, fileRef, "FileName");
            string old_file_location = (string)GetEntityPropertyQuery.InvokeAndWait(context, fileRef, "Location");
            // Files whose name does not begin with oldBaseName are left untouched, compared by
            // ordinal, case-sensitive rules.
            if (old_file_name.StartsWith(oldBaseName, StringComparison.Ordinal))
            {
                // Replace changes every occurrence, not only the leading one. With "abab.cas", old
                // "ab" and new "x", the new name is "xx.cas".
                string new_file_name = old_file_name.Replace(oldBaseName, newBaseName);
                RenameFileCommand.InvokeAndWait(context, fileRef, old_file_location, new_file_name, false);
            }
        }

        /// <summary>
        /// Builds the unique display name for the convergence chart.
        /// </summary>
        /// <param name="context">Execution context.</param>
        /// <param name="container">The DataContainer object.</param>
        /// <param name="prefix">The prefix of the chart display name</param>
        /// <returns>Unique display name for the convergence chart.</returns>
        public static string BuildUniqueDisplayName(IExecutionContext context, DataContainerReference container, string prefix)
        {
            DataObjectContainer originalDOC = (DataObjectContainer)context.Project.GetContainerObject(container, Addin.containerKey);
            ReadOnlyCollection<ConvergenceChartEntity> list = originalDOC.GetDataObjectsByType<ConvergenceChartEntity>();
            List<string> names = new List<string>();
            foreach (ConvergenceChartEntity e in list)
            {
                names.Add(e.DisplayText);
            }

            // A suffix is added only when the bare prefix is already in use. Otherwise the prefix
            // is returned as it is, even if numbered variants exist.
            if (names.IndexOf(prefix) != -1)
            {
                {
                    // The prefix goes into the pattern as regular-expression text, so its
                    // characters are read as regex syntax. The pattern is not anchored, so a match
                    // anywhere in a name counts.
                    string pattern = prefix + "\\s*(?<index>\\d+)\\s*";
                    Regex exp = new Regex(pattern);

                    List<int> indices = new List<int>();
                    foreach (string name in names)
                    {
                        Match match = exp.Match(name);
                        if (match.Success)
                        {
                            // The regex captures only digits, so Parse can fail only on overflow,
                            // for a run longer than int can hold.
                            indices.Add(int.Parse(match.Groups["index"].Value, CultureInfo.InvariantCulture));
                        }
                    }

                    indices.Sort();

                    // The highest trailing number is incremented. For names "Chart" and "Chart 2"
                    // the result is "Chart 3". With only "Chart", no name has a number, so 1 is
                    // bumped and the result is "Chart 2".
                    int index = indices.Count == 0 ? 1 : indices[indices.Count - 1];
                    ++index;

                    return prefix + " " + index;
                }
            }

            return prefix;
        }

        /// <summary>
        /// To find out whether the container is of type ImportedFileContainer.
        /// </summary>
        /// <param name="container"> The container DataReference</param>
        /// <param name="context">The execution context.</param>
        /// <returns>true if the container is ImportedFileContainer otherwise false.</returns>
        public static bool IsImportedFileContainer(DataContainerReference container, IExecutionContext context)
        {
            try
            {
                return context.Project.GetContainerType(container) == "Melmedex.Fluent.Addin:ImportedFileContainer";
            }
            catch (Exception e)
            {
            }

            return false;
        }

        /// <summary>
        /// Determine whether final TGrid mesh has been create.
        /// </summary>
        /// <param name="container"> Data conatiner </param>
        /// <param name="context"> Execution Context</param>
        /// <returns></returns>
        public static bool IsFinalOutputGenerated(DataContainerReference container, IQueryContext context)
        {
            var data = GetFluentTGridObject(container, context);
            bool result = false;
            if (data != null)
            {
                using (context.ContainerReadLock(container))
                {
                    result = data.FinalMeshGenerated;
                }
            }

            return result;
        }

        /// <summary>
        /// To find out whether the container is of type TGridContainer.
        /// </summary>
        /// <param name="container"> The container DataReference</param>
        /// <param name="context">The execution context.</param>
        /// <returns>true if the container is TGridContainer otherwise false.</returns>
        public static bool IsFluentTGridContainer(DataContainerReference container, IExecutionContext context)
        {
            try
            {
                return context.Project.GetContainerType(container) == "Melmedex.Fluent.Addin:TGridContainer";
            }
            catch (Exception e)
            {
            }

            return false;
        }

        /// <summary>
        /// To find out whether the container is of type SetupContainer.
        /// </summary>
        /// <param name="container"> The container DataReference</param>
        /// <param name="context">The execution context.</param>
        /// <returns>true if the container is SetupContainer otherwise false.</returns>
        public static bool IsFluentSetupContainer(DataContainerReference container, IExecutionContext context)
        {
            try
            {
                return context.Project.GetContainerType(container) == "Melmedex.Fluent.Addin:SetupContainer";
            }
            catch (Exception e)
            {
            }

            return false;
        }

        /// <summary>
        /// To find out whether the container is of type SolutionContainer.
        /// </summary>
        /// <param name="container"> The container DataReference</param>
        /// <param name="context">The execution context.</param>
        /// <returns>true if the container is SolutionContainer otherwise false.</returns>
        public static bool IsFluentSolutionContainer(DataContainerReference container, IQueryContext context)
        {
            try
            {
                return context.Project.GetContainerType(container) == "Melmedex.Fluent.Addin:SolutionContainer";
            }
            catch (Exception e)
            {
            }

            return false;
        }

        /// <summary>
        /// To get the Fluent solution status.
        /// </summary>
        /// <param name="container"> The container DataReference</param>
        /// <param name="context">The execution context.</param>
        /// <returns>solution status.</returns>
        public static SolutionStatus GetFluentSolutionStatus(DataContainerReference container, IQueryContext context)
        {
            DataReference solRef = null;

            // Only the first solution-properties entity is read. A container without one reports
            // NotStarted rather than null.
            using (context.ContainerReadLock(container))
            {
                foreach (DataReference d in context.Project.GetDataReferencesByType(container, "FluentSolutionProperties"))
                {
                    solRef = d;
                    break;
                }
            }

            if (solRef == null)
            {
                return SolutionStatus.NotStarted;
            }
            else
            {
                return (SolutionStatus)GetEntityPropertyQuery.InvokeAndWait(context, solRef, "solutionStatus");
            }
        }

        /// <summary>
        /// To get fluent cell template reference.
        /// </summary>
        /// <param name="context">The execution context.</param>
        /// <param name="templateName">Cell template name.</param>
        /// <returns>Fluent cell template reference.</returns>
        public static DataReference GetCellTemplateReference(IQueryContext context, string templateName)
        {
            DataContainerReference schematicContainer = context.Project.GetStaticContainer(CreateSchematicCommand.StaticID);
            using (context.ContainerReadLock(schematicContainer))
            {
                foreach (DataReference cellTemp in context.Project.GetDataReferencesByType(schematicContainer, "ComponentTemplate"))
                {
                    if (cellTemp.Name == templateName)
                    {
                        return cellTemp;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// To get the fluent system temnplate reference.
        /// </summary>
        /// <param name="context">The execution context.</param>
        /// <param name="templateName">System template name.</param>
        /// <returns>fluent system template reference.</returns>
        public static DataReference GetSystemTemplateReference(IQueryContext context, string templateName)
        {
            DataContainerReference schematicContainer = context.Project.GetStaticContainer(CreateSchematicCommand.StaticID);
            using (context.ContainerReadLock(schematicContainer))
            {
                foreach (DataReference systemTemp in context.Project.GetDataReferencesByType(schematicContainer, "Template"))
                {
                    if (systemTemp.Name == templateName)
                    {
                        return systemTemp;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// To get the fluent cell reference for a system reference.
        /// </summary>
        /// <param name="context">The execution context.</param>
        /// <param name="system">System reference.</param>
        /// <param name="templateName">Cell template name.</param>
        /// <returns>fluent cell reference.</returns>
        public static DataReference GetCellInSystemByTemplateName(IQueryContext context, DataReference system, string templateName)
        {
            List<DataReference> componentList = (List<DataReference>)GetEntityPropertyQuery.InvokeAndWait(context, system, "Components");
            foreach (DataReference cell in componentList)
            {
                if (((DataReference)GetEntityPropertyQuery.InvokeAndWait(context, cell, "Template")).Name == templateName)
                {
                    return cell;
                }
            }

            return null;
        }

        /// <summary>
        /// To get the Reference object for given container and given entity type.
        /// </summary>
        /// <param name="context">The execution context.</param>
        /// <param name="container">The dataContainer object.</param>
        /// <param name="name">The entity name which needs to be check.</param>
        /// <returns>The first entity of the given type, or null.</returns>
        public static DataReference GetReferenceByType(IQueryContext context, DataContainerReference container, string name)
        {
            try
            {
                using (context.ContainerReadLock(container))
                {
                    foreach (DataReference d in context.Project.GetDataReferencesByType(container, name))
                    {
                        return d;
                    }
                }
            }
            catch (Exception)
            {
            }

            return null;
        }

        /// <summary>
        /// Checks whether the Fluent Running or not.
        /// </summary>
        /// <param name="context">The execution context.</param>
        /// <param name="container">The dataContainer object.</param>
        /// <returns>true if the Fluent editor is open.</returns>
        public static bool IsFluentRunning(IQueryContext context, DataContainerReference container)
        {
            DataReference settingRef = null;
            SetupData s = null;

            // The container type decides the branch: setup first, then TGrid, then solution. The
            // setup object is reached through whichever entity that container holds.
            if (IsFluentSetupContainer(container, context) == true)
            {
                settingRef = GetReferenceByType(context, container, "SetupData");
                s = GetFluentSetupObject(settingRef.Container, context);
            }
            else if (IsFluentTGridContainer(container, context) == true)
            {
                DataReference tgridRef = GetReferenceByType(context, container, "TGridData");
                TGridData tgridData = GetFluentTGridObject(tgridRef.Container, context);
                s = tgridData.GetSetupDataObject(context);
            }
            else
            {
                DataReference solutionRef = GetReferenceByType(context, container, "FluentSolutionProperties");
                if (solutionRef != null)
                {
                    SolutionData solutionData = GetFluentSolutionObject(solutionRef.Container, context);
                    settingRef = solutionData.GetSetupReference(context);
                    s = GetFluentSetupObject(settingRef.Container, context);
                }
            }

            if ((s != null) && (s.IsEditorOpen(context) == true))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks whether the Fluent is running in Batch mode or not.
        /// </summary>
        /// <param name="context">The execution context.</param>
        /// <param name="container">The dataContainer object.</param>
        /// <returns>true if Fluent is in batch mode.</returns>
        public static bool IsFluentInBatchMode(IQueryContext context, DataContainerReference container)
        {
            SetupData setupDataObject = GetFluentSetupObject(container, context);
            // For a TGrid container the setup object comes from the TGrid data. The initial lookup
            // returns null for containers that are not setup containers, so the solution path
            // below then supplies it.
            if (IsFluentTGridContainer(container, context) == true)
            {
                DataReference tgridRef = GetReferenceByType(context, container, "TGridData");
                TGridData tgridData = GetFluentTGridObject(tgridRef.Container, context);
                setupDataObject = tgridData.GetSetupDataObject(context);
            }

            // This fallback runs only when neither a setup nor a TGrid container yielded setup
            // data.
            if (setupDataObject == null)
            {
                SolutionData solutionData = GetFluentSolutionObject(container, context);
                if (solutionData != null)
                {
                    setupDataObject = solutionData.GetSetupObject(context);
                }
            }

            if ((setupDataObject != null) && (setupDataObject.IsInBatchMode(context) == true))
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Checks whether the data container has entity of the given type.
        /// </summary>
        /// <param name="context">The execution context.</param>
        /// <param name="container">The DataContainer object.</param>
        /// <param name="type">The type of the entity.</param>
        /// <returns>true if container has entity of give type otherwise false.</returns>
        public static bool HasEntityOfType(IQueryContext context, DataContainerReference container, string type)
        {
            using (context.ContainerReadLock(container))
            {
                if (context.Project.GetDataReferencesByType(container, type).Count > 0)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Verifies that solution exists in the container.
        /// </summary>
        /// <param name="context">The execution context.</param>
        /// <param name="dataContRef">The data container reference.</param>
        /// <returns></returns>
        public static bool IsOldSolutionExist(IQueryContext context, DataContainerReference dataContRef)
        {
            SolutionData solutionData = GetFluentSolutionObject(dataContRef, context);
            using (context.ContainerReadLock(dataContRef))
            {
                // A null solution object reads as "no old solution" rather than throwing.
                if (solutionData != null && solutionData.solutionList.OldSolutionPoints.Count > 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Verifies whether solution monitoring is enabled in Solution data object.
        /// </summary>
        /// <param name="context">The execution context.</param>
        /// <param name="dataContRef">The data container reference.</param>
        /// <returns>true if solution monitoring is enabled else false.</returns>
        public static bool IsSolutionMonitoringEnabled(IQueryContext context, DataContainerReference dataContRef)
        {
            SolutionData solutionData = GetFluentSolutionObject(dataContRef, context);
            using (context.ContainerReadLock(dataContRef))
            {
                return solutionData.EnableSolutionMonitoring;
            }
        }

        /// <summary>
        /// Verifies that solution exists in the container.
        /// </summary>
        /// <param name="context">The execution context.</param>
        /// <param name="dataContRef">The data container reference.</param>
        /// <returns></returns>
        public static bool IsFinalDataExist(IQueryContext context, DataContainerReference dataContRef)
        {
            SolutionData solutionData = GetFluentSolutionObject(dataContRef, context);
            using (context.ContainerReadLock(dataContRef))
            {
                // Same rule as for old solutions: a missing solution object gives false.
                if (solutionData != null && solutionData.solutionList.SolutionPoints.Count > 0)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Checks whether the Scheme File Registered or not.
        /// </summary>
        /// <param name="context">context.</param>
        /// <param name="dataContRef">SetupDataObject.</param>
        /// <returns>bool.</returns>
        public static bool IsSchemeFileRegistered(IQueryContext context, DataContainerReference dataContRef)
        {
            SetupData setupData = GetFluentSetupObject(dataContRef, context);
            using (context.ContainerReadLock(dataContRef))
            {
                if (setupData.StartupSchemeFileRef != null)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Checks whether the JOU File Registered or not.
        /// </summary>
        /// <param name="context"> Context </param>
        /// <param name="dataContRef">TgridObject.</param>
        /// <returns>bool.</returns>
        public static bool IsJOUFileRegistered(IQueryContext context, DataContainerReference dataContRef)
        {
            TGridData tGridData = GetFluentTGridObject(dataContRef, context);
            using (context.ContainerReadLock(dataContRef))
            {
                if (tGridData.UpdateJournalFileRef != null)
                {
                    return true;
                }

                return false;
            }
        }

        /// <summary>
        /// Returns true is we are trying to connect to System coupling inside Workbench.
        /// </summary>
        /// <param name="context">The execution context.</param>
        /// <param name="dataContRef">The FluentSolutionData reference.</param>
        /// <returns>true if we are trying to connect to System coupling inside Workbench.</returns>
        public static bool IsConnectedToSystemCoupling(IQueryContext context, DataContainerReference dataContRef)
        {
            SolutionData solutionData = GetFluentSolutionObject(dataContRef, context);

            if (solutionData != null && solutionData.GetSetupObject(context).IsConnectedToSC())
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Finds whether anything is imported into fluent.
        /// </summary>
        /// <param name="context"> The Execution context. </param>
        /// <param name="container"> The dataContainer object. </param>
        /// <returns>true if an imported file exists.</returns>
        public static bool IsImportedCaseOrMeshExist(IQueryContext context, DataContainerReference container)
        {
            SolutionData solutionData = GetFluentSolutionObject(container, context);
            SetupData s = solutionData.GetSetupObject(context);
            if (s != null)
            {
                var fileRef = Utilities.GetImportedFileObject(s.Container.ContainerReference, context);

                if (fileRef != null)
                {
                    return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Determine whether refresh is required for geometry
        /// </summary>
        /// <param name="context"> Execution context</param>
        /// <param name="container"> Data Container </param>
        /// <returns></returns>
        public static bool IsSolutionRefreshRequired(IQueryContext context, DataContainerReference container)
        {
            SolutionData solutionData = Utilities.GetFluentSolutionObject(container, context);

            if (solutionData != null && solutionData.IsRefreshRequired(context))
            {
                return true;
            }

            return false;
        }

        /// <summary>Returns file info for the specified file.</summary>
        /// <param name="path">file paths</param>
        /// <returns> The file info . </returns>
        public static System.IO.FileInfo GetFileInfo(string path)
        {
            System.IO.FileInfo imageFileInfo = null;
            try
            {
                // The FileInfo constructor throws on paths it cannot parse, such as URI text. The
                // fallback then tries to read the string as a URI.
                imageFileInfo = new System.IO.FileInfo(path);
            }
            catch (System.Exception)
            {
                // A string that is not a valid URI either makes the Uri constructor throw, and
                // that exception is not caught. A non-file URI returns null.
                Uri uri = new Uri(path);
                if (uri.IsFile)
                {
                    imageFileInfo = new System.IO.FileInfo(uri.LocalPath);
                }
            }

            return imageFileInfo;
        }

        /// <summary> Used with imported files. Copys file represented by fileRef with base name oldBaseName to a file with baseName newBaseName. </summary>
        /// <param name="context"> The protectedContext. </param>
        /// <param name="fileRef"> Source file reference.</param>
        /// <param name="oldBaseName"> Source text that is to be replaced. </param>
        /// <param name="newBaseName"> Text that is to be used in place of old name. </param>
        /// <param name="workDir"> The target directory for copy. </param>
        /// <returns> Data reference to registered file . </returns>
        public static DataReference CopyFile(IProtectedContext context, DataReference fileRef, string oldBaseName, string newBaseName, string workDir)
        {
            return CopyFile(context, fileRef, oldBaseName, newBaseName, workDir, true);
        }

        /// <summary> Used with imported files. Copys file represented by fileRef with base name oldBaseName to a file with baseName newBaseName. </summary>
        /// <param name="context"> The protectedContext. </param>
        /// <param name="fileRef"> Source file reference.</param>
        /// <param name="oldBaseName"> Source text that is to be replaced. </param>
        /// <param name="newBaseName"> Text that is to be used in place of old name. </param>
        /// <param name="workDir"> The target directory for copy. </param>
        /// <param name="overwrite"> Copy overwrite flag. </param>
        /// <returns> Data reference to registered file . </returns>
        public static DataReference CopyFile(IProtectedContext context, DataReference fileRef, string oldBaseName, string newBaseName, string workDir, bool overwrite)
        {
            string oldFileName = null;
            string oldFileLocation = null;
            DataReference oldFileTypeRef = null;
            // All three properties are read under one read lock so that they describe the same
            // state of the file entity.
            using (context.ContainerReadLock(fileRef.Container))
            {
                oldFileName = (string)context.Project.GetProperty(fileRef, "FileName");
                oldFileLocation = (string)context.Project.GetProperty(fileRef, "Location");
                oldFileTypeRef = (DataReference)context.Project.GetProperty(fileRef, "FileType");
            }

            string newFilePath = Path.Combine(workDir, oldFileName);

            // With overwrite false and the target already present, nothing is copied or registered
            // and the result is null. The copied file keeps the source file name inside workDir.
            if (overwrite || !File.Exists(newFilePath))
            {
                FileSystem.CopyFile(oldFileLocation, newFilePath);
                // The new file is registered with the source's file type, so the copy is
                // recognised in the same way as the original.
                return SourceDataObject.RegisterFile(context, newFilePath, null, oldFileTypeRef);
            }
            else
            {
                Console.WriteLine(" File not copied to location {0} ", newFilePath);
            }

            return null;
        }

        /// <summary>
        /// Used to convert from fluent unit to WB unit
        /// </summary>
        /// <param name="units"> Fluent unit</param>
        /// <param name="quantityName"> Fluent quantity name. </param>
        /// <returns></returns>
        public static string FluentToWBUnits(string units, string quantityName = null)
        {
            try
            {
                //// Fluent returns empty string when the unit is dimension less
                if (String.IsNullOrEmpty(units))
                {
                    return null;
                }

                /// Checks if the Fluent unit is in the map. Else use as is
                if (FluentUnitDimensions.ContainsKey(units))
                {
                    units = FluentUnitDimensions[units];
                }

                // Get the quantity name from unit.
                /// Exception might be thrown in case of custom units.
                ReadOnlyCollection<string> qauntities = UnitsManager.GetQuantityNamesForUnit(units);

                if (qauntities.Count > 0)
                {
                    /// Workaround: calling unit manager for unit s will not give time unit because it is also used for strain.
                    if (units.Trim() == "s")
                    {
                        foreach (string q in qauntities)
                        {
                            if (q.Trim() == "Time")
                            {
                                return UnitsManager.GetQuantityUnitForUnitSystem("SI", q);
                            }
                        }

                        return null;
                    }

                    /// Workaround Funtction returning multiple matching quantities irrespective of unit
                    foreach (string q in qauntities)
                    {
                        if (q.Trim() == "Pressure")
                        {
                            return UnitsManager.GetQuantityUnitForUnitSystem("SI", q);
                        }
                    }

                    ////// Retaining this block as parameter work presentation will show the TWO variant units. Not acceptable.
                    string q1 = null;
                    // Only the exact quantity string "(heat-flux #f)" takes the heat-flux quantity
                    // from FluentToWBQuantity. Every other case uses the first quantity the units
                    // manager returns.
                    if (!String.IsNullOrEmpty(quantityName) && quantityName == "(heat-flux #f)")
                    {
                        q1 = FluentToWBQuantity.ContainsKey("heat-flux") ? FluentToWBQuantity["heat-flux"] : qauntities[0];
                    }
                    else
                    {
                        q1 = qauntities[0];
                    }

                    return UnitsManager.GetQuantityUnitForUnitSystem("SI", q1);
                }
                else
                {
                    return null;
                }
            }
            catch (UnitsManagerException)
            {
                return units;
            }
        }

        /// <summary> Gets the fluent architecture. </summary>
        /// <value> Returns the architecture type string. </value>
        public static string GetFluentArch
        {
            get
            {
                // The FLUENT_ARCH environment variable overrides detection whenever it is set,
                // even to an empty string.
                string architecture = Environment.GetEnvironmentVariable("FLUENT_ARCH");
                if (architecture != null)
                {
                    return architecture;
                }

                if (Environment.OSVersion.Platform == PlatformID.Unix)
                {
                    // IntPtr.Size is 8 in a 64-bit process, so this reflects the bitness of the
                    // running process, not of the machine.
                    if (IntPtr.Size == 8)
                    {
                        return "lnamd64";
                    }
                    else
                    {
                        return "lnx86";
                    }
                }
                else
                {
                    if (IntPtr.Size == 8)
                    {
                        return "win64";
                    }
                    else
                    {
                        return "ntx86";
                    }
                }
            }
        }

        /// <summary>
        /// Create the ParameterAdapterTypeSpec object.
        /// </summary>
        /// <param name="container">The setupContainer.</param>
        /// <param name="quantity">The quantity</param>
        /// <returns>The parameter adapter type spec.</returns>
        public static ParameterAdapterTypeSpec CreateParameterTypeSpec(DataObjectContainer container, string quantity)
        {
            // The spec is typed to Quantity for the given quantity name. Its adapter properties
            // carry the solver's unit, id, name and access text, and CachedValue is output only.
            ParameterAdapterTypeSpec spec = new ParameterAdapterTypeSpec(typeof(Quantity), container);
            spec.SetValueSpecProperty("QuantityName", quantity);
            spec.DefineAdapterProperty("FluentUnits", new StringSpec());
            spec.DefineAdapterProperty("ParameterId", new StringSpec());
            spec.DefineAdapterProperty("ParameterName", new StringSpec());
            spec.DefineAdapterProperty("Access", new StringSpec());
            QuantitySpec cachedValueSpec = new QuantitySpec();
            cachedValueSpec.Usage = SpecUsage.OutputOnly;
            spec.DefineAdapterProperty("CachedValue", cachedValueSpec);
            spec.DefineAdapterProperty("IsOutput", new BooleanSpec());
            return spec;
        }

        /// <summary>
        /// Return the new child process monitor.
        /// </summary>
        /// <param name="parentMonitor"> The parent progress monitor. </param>
        /// <param name="canCancel"> Bool defining whether the current process can be cancelled. </param>
        /// <param name="canInterrupt"> Bool defining whether the current process can be interrupted. </param>
        /// <param name="workUnit"> Progress associated with a task. </param>
        /// <returns></returns>
        public static IProgressMonitor GetChildProgressMonitor(IProgressMonitor parentMonitor, bool canCancel, bool canInterrupt, double workUnit)
        {
            // workUnit is the share of the parent's progress that the child covers. The abort and
            // interrupt flags are set on the child only.
            IProgressMonitor childMonitor = parentMonitor.CreateSubProgressMonitor(workUnit);
            childMonitor.CanAbort = canCancel;
            childMonitor.CanInterrupt = canInterrupt;
            return childMonitor;
        }

        /// <summary>
        /// Force view to refresh itself after the calculation is complete.
        /// </summary>
        /// <param name="context">The FullContext for the active application.</param>
        /// <param name="debugMessage"> For debugging. </param>
        public static void ForceViewRefreshAsync(Melmedex.Core.Commands.IFullContext context, string debugMessage)
        {
            context.InvokeOperationAsync("Start Calculation", () =>
            {
            });
        }

        /// <summary>
        /// Updates and gets the location of a file specified by the file reference.
        /// </summary>
        /// <param name="context">The executioncontext.</param>
        /// <param name="fileRef">The file reference.</param>
        /// <param name="pendingMode">Boolean specifying the pending mode.</param>
        /// <param name="solutionData">The solutiondata.</param>
        /// <returns>Returns the updated file location.</returns>
        public static string UpdateAndGetLocation(IProtectedContext context, DataReference fileRef, bool pendingMode, SolutionData solutionData)
        {
            string oldFileLocation = null;
            using (context.ContainerReadLock(fileRef.Container))
            {
                string oldFileName = (string)context.Project.GetProperty(fileRef, "FileName");
                oldFileLocation = (string)context.Project.GetProperty(fileRef, "Location");
            }

            return UpdateAndGetLocation(context, oldFileLocation, pendingMode, solutionData);
        }

        /// <summary>
        /// Updates and gets the location of a file specified by the file reference.
        /// </summary>
        /// <param name="context">The executioncontext.</param>
        /// <param name="originalPath">The path to the file.</param>
        /// <param name="pendingMode">Boolean specifying the pending mode.</param>
        /// <param name="solutionData">The solutiondata.</param>
        /// <returns>Returns the updated file location.</returns>
        public static string UpdateAndGetLocation(IProtectedContext context, string originalPath, bool pendingMode, SolutionData solutionData)
        {
            string oldFileName = Path.GetFileName(originalPath);
            string newFileLocation = originalPath;

            // A null or empty path is returned as it is, and nothing is registered.
            if (string.IsNullOrEmpty(originalPath))
            {
                return originalPath;
            }

            // In pending mode the file is registered with the solver task, and only the bare file
            // name is returned. The path is then meant to resolve relative to the task, not to the
            // original folder.
            if (pendingMode == true)
            {
                solutionData.RegisterExternalInputWithSolverTask(originalPath);
                newFileLocation = oldFileName;
            }

            return newFileLocation;
        }

        /// <summary> Fluent preferences. </summary>
        /// <returns> The preference mapping</returns>
        public static Dictionary<string, string> FluentPreferences()
        {
            /// This Function / mapping is no longer required. Used for testing default preference dialog from Lifecycle test.
            Dictionary<string, string> fluentPrefMap = new Dictionary<string, string>();
            // The map is newly created and always empty here, so the entry is always added.
            if (fluentPrefMap.Count == 0)
            {
                fluentPrefMap["ShowBetaOptions"] = "show-beta-options";
            }

            return fluentPrefMap;
        }

        /// <summary> Determine whether fluent container. </summary>
        /// <param name="context"> The context. </param>
        /// <param name="container"> The container. </param>
        /// <returns> The determined fluent container. </returns>
        private static bool IsFluentContainer(IQueryContext context, DataContainerReference container)
        {
            // Every container type of this add-in shares this ordinal prefix, so the test covers
            // setup, solution, TGrid and imported-file containers.
            return context.Project.GetContainerType(container).StartsWith("Melmedex.Fluent.Addin", StringComparison.Ordinal);
        }

        /// <summary> Determine whether setup container type. </summary>
        /// <param name="containerType"> Type of the container. </param>
        /// <returns> The determined setup container type. </returns>
        private static bool IsSetupContainerType(string containerType)
        {
            return "Melmedex.Fluent.Addin:SetupContainer".Equals(containerType);
        }

        /// <summary>
        /// From a data container of a given type, return the closest data container source of that type, if any.
        /// </summary>
        /// <param name="startingContainer">Container for source of the desired type.</param>
        /// <param name="containerType">The desired container type of the source container.</param>
        /// <param name="context">The query context.</param>
        /// <returns>The container of the desired type that is the source of the starting container.</returns>
        internal static DataContainerReference GetSourceContainer(DataContainerReference startingContainer, string containerType, IQueryContext context)
        {
            // A container that already has the wanted type is its own answer, and no source query
            // is made.
            if (context.Project.GetContainerType(startingContainer) == containerType)
            {
                return startingContainer;
            }

            SourceContainerDictionary sources = GetSourcesForContainer(context, startingContainer);
            return GetSourceContainer(startingContainer, containerType, sources, context);
        }

        /// <summary> Gets the sources for container. </summary>
        /// <param name="context"> The context. </param>
        /// <param name="container"> The container. </param>
        /// <returns> The sources for container. </returns>
        internal static SourceContainerDictionary GetSourcesForContainer(IQueryContext context, DataContainerReference container)
        {
            try
            {
                return GetSourcesForContainerQuery.InvokeAndWait(context, container);
            }
            catch (Exception)
            {
                // A failed source query is treated as "no sources", so every upstream search
                // returns null rather than throwing.
                return new SourceContainerDictionary(new Dictionary<string, List<DataContainerReference>>());
            }
        }

        /// <summary> From a data container of a given type, return the closest data container source of that type, if any. </summary>
        /// <param name="startingContainer"> Container for source of the desired type. </param>
        /// <param name="containerType"> The desired container type of the source container. </param>
        /// <param name="sources"> Reference to Schematic Sources. </param>
        /// <param name="context"> The query context. </param>
        /// <returns> The closest data container source of that type, if any. </returns>
        internal static DataContainerReference GetSourceContainer(DataContainerReference startingContainer, string containerType, SourceContainerDictionary sources, IQueryContext context)
        {
            if (context.Project.GetContainerType(startingContainer) == containerType)
            {
                return startingContainer;
            }

            if (sources != null)
            {
                // The direct sources in a list are tried before any of them is walked upstream, so
                // the closest match wins over a deeper one.
                foreach (List<DataContainerReference> srcList in sources.Values)
                {
                    foreach (DataContainerReference srcCont in srcList)
                    {
                        // For a setup container type, direct sources count only when the starting
                        // container belongs to this add-in. Other types are always matched against
                        // direct sources.
                        if (!IsSetupContainerType(containerType) || IsFluentContainer(context, startingContainer))
                        {
                            string currentContainerType;
                            using (context.ContainerReadLock(srcCont))
                            {
                                currentContainerType = context.Project.GetContainerType(srcCont);
                            }

                            if (currentContainerType == containerType)
                            {
                                return srcCont;
                            }
                        }
                    }

                    foreach (DataContainerReference src in srcList)
                    {
                        // This skips the starting container so that the recursion does not
                        // immediately restart on itself.
                        if (src == startingContainer)
                        {
                            continue;
                        }

                        // This recurses through the public overload, which fetches that source's
                        // own sources. A cycle in the source graph that does not pass through the
                        // skipped container would not end.
                        DataContainerReference sourceContainer = GetSourceContainer(src, containerType, context);
                        if (sourceContainer != null)
                        {
                            return sourceContainer;
                        }
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Return desired entity for the given container, stepping back in the project chain if that entity is not in the current container.
        /// </summary>
        /// <param name="container">Container containing the desired entity or a downstream container containing a source of that entity.</param>
        /// <param name="entityType">Entity type of the desired data entity.</param>
        /// <param name="context">The query context.</param>
        /// <returns>The reference to the desired entity, if it exists; otherwise, null.</returns>
        internal static DataReference GetEntity(DataContainerReference container, string entityType, IQueryContext context)
        {
            SourceContainerDictionary sources = GetSourcesForContainer(context, container);
            return GetEntity(container, entityType, sources, context);
        }

        /// <summary>
        /// Return desired entity for the given container, stepping back in the project chain if that entity is not in the current container.
        /// </summary>
        /// <param name="container">Container containing the desired entity or a downstream container containing a source of that entity.</param>
        /// <param name="entityType">Entity type of the desired data entity.</param>
        /// <param name="sources">The schematic sources of the container.</param>
        /// <param name="context">The query context.</param>
        /// <returns>The reference to the desired entity, if it exists; otherwise, null</returns>
        internal static DataReference GetEntity(DataContainerReference container, string entityType, SourceContainerDictionary sources, IQueryContext context)
        {
            IEnumerable<DataReference> refs = ProjectSchematicHelper.GetDataReferencesByType(context, container, entityType);
            // The search goes upstream only when the container itself holds no entity of this
            // type. Sources from this add-in are tried first, one level further back each time.
            // The general source lookup comes last.
            if (ListOperations.IsEmpty(refs))
            {
                if (sources != null)
                {
                    foreach (var pair in sources)
                    {
                        foreach (DataContainerReference srcContainer in pair.Value)
                        {
                            if (IsFluentContainer(context, srcContainer))
                            {
                                DataReference sourceRef = GetEntityVerifyDifferentSources(srcContainer, entityType, sources, context);
                                if (sourceRef != null)
                                {
                                    return sourceRef;
                                }
                            }
                        }
                    }
                }

                return GetSourceEntity(entityType, sources, context);
            }

            return ListOperations.First(refs);
        }

        /// <summary>
        /// Return desired entity for the given source container, stepping back in the project chain if that entity is not in the current container.
        /// </summary>
        /// <param name="entityType">Entity type of the desired data entity.</param>
        /// <param name="sources">The schematic sources of the container.</param>
        /// <param name="context">The query context.</param>
        /// <returns>The reference to the desired entity, if it exists; otherwise, null.</returns>
        internal static DataReference GetSourceEntity(string entityType, SourceContainerDictionary sources, IQueryContext context)
        {
            if (sources == null || sources.Count == 0)
            {
                return null;
            }

            // The source dictionary is looked up by the entity type name itself. A missing key
            // leaves srcCont null.
            sources.TryGetValue(entityType, out List<DataContainerReference> srcCont);
            if (srcCont == null || srcCont.Count == 0)
            {
                foreach (var pair in sources)
                {
                    foreach (DataContainerReference srcContainer in pair.Value)
                    {
                        if (IsFluentContainer(context, srcContainer))
                        {
                            DataReference sourceRef = GetSourceEntityVerifyDifferentSources(srcContainer, entityType, sources, context);
                            if (sourceRef != null)
                            {
                                return sourceRef;
                            }
                        }
                    }
                }

                return null;
            }

            // Only the first of several source containers is used. The others are reported on the
            // console and otherwise ignored.
            if (srcCont.Count > 1)
            {
                Console.WriteLine("More than one source container for " + entityType + " exists.");
            }

            // Only the first source container is examined. If it holds no entity of the type, the
            // result is null even when later containers have one.
            IEnumerable<DataReference> refs = ProjectSchematicHelper.GetDataReferencesByType(context, srcCont[0], entityType);
            if (ListOperations.IsEmpty(refs))
            {
                return null;
            }

            DataReference result = ListOperations.First(refs);
            return result;
        }

        /// <summary>
        /// Get source entities specific to this operation.
        /// </summary>
        /// <param name="container"> The container. </param>
        /// <param name="entityType"> Type of the entity. </param>
        /// <param name="originalSources"> The original sources. </param>
        /// <param name="context"> The context. </param>
        /// <returns> The source entity verify different sources. </returns>
        internal static DataReference GetSourceEntityVerifyDifferentSources(DataContainerReference container, string entityType, SourceContainerDictionary originalSources, IQueryContext context)
        {
            SourceContainerDictionary sources = GetSourcesForContainer(context, container);
            Dictionary<string, List<DataContainerReference>> specifiedSources = new Dictionary<string, List<DataContainerReference>>(sources);
            // Keys the caller has already searched are dropped, so the nested GetSourceEntity does
            // not look at them again.
            foreach (var pair in originalSources)
            {
                specifiedSources.Remove(pair.Key);
            }

            {
                List<string> toRemove = new List<string>();
                foreach (var pair in specifiedSources)
                {
                    // Entries that list the container itself are dropped too. They would lead back
                    // down to where the search came from.
                    if (pair.Value.Contains(container))
                    {
                        toRemove.Add(pair.Key);
                    }
                }

                foreach (string key in toRemove)
                {
                    specifiedSources.Remove(key);
                }

                return GetSourceEntity(entityType, new SourceContainerDictionary(specifiedSources), context);
            }
        }

        /// <summary>
        /// Return the System reference.
        /// </summary>
        /// <param name="container">Container containing the desired entity or a downstream container containing a source of that entity.</param>
        /// <param name="entityType">Entity type of the desired data entity.</param>
        /// <param name="context">The query context.</param>
        /// <returns>The System reference.</returns>
        internal static DataReference GetSourceEntity(DataContainerReference container, string entityType, IQueryContext context)
        {
            SourceContainerDictionary sources = GetSourcesForContainer(context, container);
            return GetSourceEntity(entityType, sources, context);
        }

        /// <summary> Gets the entity verify different sources. </summary>
        /// <param name="container"> The container. </param>
        /// <param name="entityType"> Type of the entity. </param>
        /// <param name="originalSources"> The original sources. </param>
        /// <param name="context"> The context. </param>
        /// <returns> The entity verify different sources. </returns>
        internal static DataReference GetEntityVerifyDifferentSources(DataContainerReference container, string entityType, SourceContainerDictionary originalSources, IQueryContext context)
        {
            SourceContainerDictionary sources = GetSourcesForContainer(context, container);
            Dictionary<string, List<DataContainerReference>> specifiedSources = new Dictionary<string, List<DataContainerReference>>(sources);
            // Keys already searched are dropped for the same reason as in
            // GetSourceEntityVerifyDifferentSources.
            foreach (var pair in originalSources)
            {
                specifiedSources.Remove(pair.Key);
            }

            {
                List<string> toRemove = new List<string>();
                foreach (var pair in specifiedSources)
                {
                    // Entries listing the container itself are removed so that the nested
                    // GetEntity cannot step back into it.
                    if (pair.Value.Contains(container))
                    {
                        toRemove.Add(pair.Key);
                    }
                }

                foreach (string key in toRemove)
                {
                    specifiedSources.Remove(key);
                }

                SourceContainerDictionary specifiedSrc = new SourceContainerDictionary(specifiedSources);
                return Utilities.GetEntity(container, entityType, specifiedSrc, context);
            }
        }

        /// <summary>
        /// Copy the Run Settings from upstream container (e.g. Setup) if appropriate.
        /// </summary>
        /// <param name="context">Reference to FullContext.</param>
        /// <param name="solutionContainerRef">Reference to solution container.</param>
        internal static void CopySetupRunSettingsToSolution(IFullContext context, DataContainerReference solutionContainerRef)
        {
            DataReference runSettingsRef = Utilities.GetEntity(solutionContainerRef, "FluentLauncherSettings", context);

            // Each missing piece ends the copy quietly. Settings are copied only when the solution
            // asks for upstream launcher settings and a setup container with its own settings is
            // found.
            if (runSettingsRef == null)
            {
                return;
            }

            RunSettings solRunSettings = DataModelHelper.TryBind<RunSettings>(context, runSettingsRef);
            if (solRunSettings == null)
            {
                return;
            }

            if (!solRunSettings.UseUpstreamLauncherSettings)
            {
                return;
            }

            DataContainerReference setupContainerRef = GetSourceContainer(solutionContainerRef, "Melmedex.Fluent.Addin:SetupContainer", context);
            if (setupContainerRef == null)
            {
                return;
            }

            DataReference upstreamRunSettingsRef = GetEntity(setupContainerRef, "FluentLauncherSettings", context);

            if (upstreamRunSettingsRef == null)
            {
                return;
            }

            RunSettings setupRunSettings = DataModelHelper.TryBind<RunSettings>(context, upstreamRunSettingsRef);
            if (setupRunSettings == null)
            {
                return;
            }

            // The copy runs before UpdateComponentSolveSettings, because that step reads the
            // solution's run settings as they stand after the copy.
            setupRunSettings.CopyToSolution(solRunSettings, false);

            // Set Solver Process option in terms of Solver Tasks option in Solution Container.
            UpdateComponentSolveSettings(context, solutionContainerRef);
        }

        /// <summary> Gets the solution container. </summary>
        /// <param name="context"> The context. </param>
        /// <param name="containerReference"> The container reference. </param>
        /// <returns> The solution container. </returns>
        internal static DataContainerReference GetSolutionContainer(IQueryContext context, DataContainerReference containerReference)
        {
            // Get parent system reference.
            DataReference parentSystemReference = GetSystemReferenceFromContainerReference(containerReference, context);

            if (parentSystemReference == null)
            {
                return null;
            }

            // Get parent system container.
            IEnumerable<DataReference> systemComponents = DataModelHelper.GetProperty<IEnumerable<DataReference>>(context, parentSystemReference, "Components");
            // The first solution container among the system's components is returned. A container
            // outside any system gives null.
            foreach (var component in systemComponents)
            {
                var componentContainer = DataModelHelper.GetProperty<DataContainerReference>(context, component, "DataContainer");
                if (context.Project.GetContainerType(componentContainer) == "Melmedex.Fluent.Addin:SolutionContainer")
                {
                    return componentContainer;
                }
            }

            return null;
        }

        /// <summary> Determines whether rsm update option is RSM or not? </summary>
        /// <param name="context"> The context. </param>
        /// <param name="containerRef"> The container reference. </param>
        /// <returns>
        ///   <c>true</c> if [is RSM update option selected] [the specified context]; otherwise, <c>false</c>.
        /// </returns>
        internal static bool IsRSMUpdateOptionSelected(IQueryContext context, DataContainerReference containerRef)
        {
            DataContainerReference containerRefNeeded = containerRef;

            if (!IsFluentSolutionContainer(containerRef, context))
            {
                if (!IsFluentSetupContainer(containerRef, context))
                {
                    return false;
                }

                containerRefNeeded = GetSolutionContainer(context, containerRef);

                if (containerRefNeeded == null)
                {
                    return false;
                }
            }

            return Melmedex.Addins.Infrastructure.Solving.Utilities.UpdateUtilities.IsUpdateOptionRsm(containerRefNeeded, Melmedex.Fluent.Addin.containerKey);
        }

        /// <summary> Determines whether smart simulation update option is Smart Simulation or not? </summary>
        /// <param name="context"> The context. </param>
        /// <param name="containerRef"> The container reference. </param>
        /// <returns>
        ///   <c>true</c> if [is portal update option selected] [the specified context]; otherwise, <c>false</c>.
        /// </returns>
        internal static bool IsPortalUpdateOptionSelected(IQueryContext context, DataContainerReference containerRef)
        {
            DataContainerReference containerRefNeeded = containerRef;

            if (!IsFluentSolutionContainer(containerRef, context))
            {
                if (!IsFluentSetupContainer(containerRef, context))
                {
                    return false;
                }

                containerRefNeeded = GetSolutionContainer(context, containerRef);

                if (containerRefNeeded == null)
                {
                    return false;
                }
            }

            return Melmedex.Addins.Infrastructure.Solving.Utilities.UpdateUtilities.IsUpdateOptionPortal(containerRefNeeded, Melmedex.Fluent.Addin.containerKey);
        }

        /// <summary> Gets the path to the fluent solver working directory. </summary>
        /// <param name="context"> The context. </param>
        /// <param name="containerRef"> Reference to the data container. </param>
        /// <param name="designPoint"> The design point. </param>
        /// <returns> The fluent working directory path. </returns>
        internal static string GetFluentWorkingDirectoryPath(IQueryContext context, DataContainerReference containerRef, string designPoint)
        {
            string uniqueSystemDir = GetUniqueSystemDirectoryNameForContainerQuery.InvokeAndWait(context, containerRef);

            // The working folder is always a "Fluent" subfolder of the system directory for that
            // design point.
            string systemWorkingDir = Path.Combine(context.Project.FileManager.GetSystemDirectoryPath(designPoint, uniqueSystemDir, false), "Fluent");

            return systemWorkingDir;
        }

        /// <summary>
        /// Gets the Fluent system directory name.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="containerRef">The container reference.</param>
        /// <returns>Fluent system directory name.</returns>
        internal static string GetFluentSystemDirName(IQueryContext context, DataContainerReference containerRef)
        {
            string uniqueSystemDir = GetUniqueSystemDirectoryNameForContainerQuery.InvokeAndWait(context, containerRef);

            return uniqueSystemDir;
        }

        /// <summary>
        /// Test whether ShowAdvancedSolverOptions preference exists and has a value of true.
        /// </summary>
        /// <param name="context">The query context of the current application.</param>
        /// <returns>True if preference exists with true value; otherwise, false.</returns>
        internal static bool CanShowAdvancedSolverOptions(IQueryContext context)
        {
            // A preference that is absent counts as false, so the value query runs only for a
            // preference that exists.
            if (!DoesPreferenceExistQuery.InvokeAndWait(context, "ShowAdvancedSolverOptions"))
            {
                return false;
            }

            return (bool)GetPreferenceValueQuery.InvokeAndWait(context, "ShowAdvancedSolverOptions");
        }

        /// <summary>
        /// Update the attributes in the Solution ComponentsolveSettings based on the values in the Setup ComponentSolveSettings.
        /// </summary>
        /// <param name="context">The context.</param>
        /// <param name="solutionContainerRef">Solution container reference entity.</param>
        internal static void UpdateComponentSolveSettings(IFullContext context, DataContainerReference solutionContainerRef)
        {
            DataObjectContainer solutionDataContainer = (DataObjectContainer)context.Project.GetContainerObject(solutionContainerRef, Melmedex.Fluent.Addin.containerKey);

            ComponentSolveSettingsEntity componentSolveSettingsInSolution = BaseGetComponentSolveSettingsQuery.GetComponentSolveSettingsDataObject(context, solutionDataContainer);

            RunSettings runSettings = GetRunSettings(solutionContainerRef, context);
            //// Set to Parallel only if the RunParallel is true and only update if not already parallel.
            if (runSettings.RunParallel)
            {
                // The write lock is held only when parallel is requested. A serial setting never
                // switches the execution mode back.
                using (context.ContainerWriteLock(solutionContainerRef))
                {
                    // The values are compared first so that only an actual difference is written.
                    if (componentSolveSettingsInSolution.ExecutionMode != "Parallel")
                    {
                        componentSolveSettingsInSolution.ExecutionMode = "Parallel";
                    }

                    // Process counts of 1 or less leave the existing count alone.
                    if (runSettings.NumberOfProcessors > 1 && componentSolveSettingsInSolution.NumberOfProcesses != runSettings.NumberOfProcessors)
                    {
                        componentSolveSettingsInSolution.NumberOfProcesses = runSettings.NumberOfProcessors;
                    }
                }
            }
        }

        /// <summary>
        /// Get the convergence chart entity corresponding to the axis entity.
        /// </summary>
        /// <param name="context"> The query context of the current application. </param>
        /// <param name="axis"> The data reference corresponding to the axis entity. </param>
        /// <returns> The convergence chart entity corresponding to the axisx or axisy </returns>
        internal static ConvergenceChartEntity GetChartFromAxis(IQueryContext context, DataReference axis)
        {
            IEnumerable<DataReference> chartRefs = null;
            using (context.ContainerReadLock(axis.Container))
            {
                chartRefs = context.Project.GetDataReferencesByType(axis.Container, "ConvergenceChart");
            }

            // Charts are bound outside the read lock, which is released after the references are
            // read.
            foreach (DataReference chartRef in chartRefs)
            {
                ConvergenceChartEntity convergenceChart = CurrentContext.AsQueryContext.Project.TryBind<ConvergenceChartEntity>(chartRef);
                if (convergenceChart.AxisX == axis || convergenceChart.AxisY == axis)
                {
                    return convergenceChart;
                }
            }

            return null;
        }

        //// Function is same as GetChartFromAxis. I needed this Function as after axis is changed adding a lock is crashing
        /// <summary>
        /// Get the convergence chart entity corresponding to the axis entity.
        /// </summary>
        /// <param name="context">The query context of the current application.</param>
        /// <param name="axis">The data reference corresponding to the axis entity.</param>
        /// <returns>The convergence chart entity corresponding to the axisx or axisy</returns>
        internal static ConvergenceChartEntity GetChartFromAxis1(IQueryContext context, DataReference axis)
        {
            IEnumerable<DataReference> chartRefs = null;
            chartRefs = context.Project.GetDataReferencesByType(axis.Container, "ConvergenceChart");

            foreach (DataReference chartRef in chartRefs)
            {
                ConvergenceChartEntity convergenceChart = CurrentContext.AsQueryContext.Project.TryBind<ConvergenceChartEntity>(chartRef);
                if (convergenceChart.AxisX == axis || convergenceChart.AxisY == axis)
                {
                    return convergenceChart;
                }
            }

            return null;
        }

        /// <summary>
        /// Returns the correspondinh convergence chart entity to the attached scene chart.
        /// </summary>
        /// <param name="context">The query context of the current application.</param>
        /// <param name="container">The dataContainer object</param>
        /// <returns>returns the convergece chart</returns>
        internal static ConvergenceChartEntity GetChartEntityOfAttachedSceneChart(IQueryContext context, DataContainerReference container)
        {
            DataObjectContainer containerObject = (DataObjectContainer)CurrentContext.AsQueryContext.Project.GetContainerObject(container, Melmedex.Fluent.Addin.containerKey);
            SolutionData solutionData = GetFluentSolutionObject(container, context);

            ////First check if there is a convergence chart entity corresponding to the attached scene chart
            ReadOnlyCollection<ConvergenceChartEntity> convChartEntList = containerObject.GetDataObjectsByType<ConvergenceChartEntity>();
            foreach (ConvergenceChartEntity convChart in convChartEntList)
            {
                // A chart tied to the attached scene chart is preferred. Otherwise the first chart
                // in the container is returned, or null when there are none.
                if (convChart.SceneGraphChart != null && string.Equals(convChart.SceneGraphChart.Name, solutionData.AttachedSceneChart.Name))
                {
                    return convChart;
                }
            }

            ////if no corresponding entity is found return the first convchart entity
            if (convChartEntList.Count > 0)
            {
                return convChartEntList[0];
            }

            return null;
        }

        /// <summary>
        /// Returns the correspondinh convergence chart entity to the chartname specified
        /// </summary>
        /// <param name="context">The query context of the current application.</param>
        /// <param name="container">The dataContainer object</param>
        /// <param name="chartName">The name of the Chart</param>
        /// <returns>returns the convergece chart</returns>
        internal static ConvergenceChartEntity GetChartEntityOfAttachedSceneChart(IQueryContext context, DataContainerReference container, string chartName)
        {
            DataObjectContainer containerObject = (DataObjectContainer)CurrentContext.AsQueryContext.Project.GetContainerObject(container, Melmedex.Fluent.Addin.containerKey);

            ////check if there is a convergence chart entity corresponding to the attached scene chart
            ConvergenceChartEntity converChartEntReq = null;
            ReadOnlyCollection<ConvergenceChartEntity> convChartEntList = containerObject.GetDataObjectsByType<ConvergenceChartEntity>();
            foreach (ConvergenceChartEntity convChart in convChartEntList)
            {
                // The name is compared ordinally and case-sensitively. The first match wins.
                if (convChart.SceneGraphChart != null && string.Equals(convChart.SceneGraphChart.Name, chartName))
                {
                    converChartEntReq = convChart;
                    break;
                }
            }

            return converChartEntReq;
        }

        /// <summary>
        /// Gets the corresponding varibale data entity of the chart entity.
        /// </summary>
        /// <param name="contex">The query context of the current application.</param>
        /// <param name="container">The dataContainer object</param>
        /// <param name="vName">The name of the Variable.</param>
        /// <returns>returns the chart variable data entity</returns>
        internal static ChartVariableDataEntity GetChartVariableDataEntityByName(IQueryContext contex, DataContainerReference container, string vName)
        {
            DataObjectContainer containerObject = (DataObjectContainer)CurrentContext.AsQueryContext.Project.GetContainerObject(container, Melmedex.Fluent.Addin.containerKey);

            ////check if there is a chart variable data entity with the given name
            ReadOnlyCollection<ChartVariableDataEntity> chVarDataEntityList = containerObject.GetDataObjectsByType<ChartVariableDataEntity>();
            foreach (ChartVariableDataEntity convChart in chVarDataEntityList)
            {
                if (string.Equals(convChart.Name, vName))
                {
                    return convChart;
                }
            }

            return null;
        }

        /// <summary>
        /// Gets the key between the "(" and the ".".
        /// </summary>
        /// <param name="assocList">The complete String</param>
        /// <param name="startindex">The starting index(of the "(" )</param>
        /// <returns>The substring.</returns>
        internal static string getKey(string assocList, int startindex)
        {
            int index = 0;

            // There is no length check here. A run with no dot after startindex reads past the end
            // and throws IndexOutOfRangeException.
            while (assocList[startindex + index] != '.')
            {
                index++;
            }

            // The key is taken from one character after the opening parenthesis and stops two
            // characters before the dot, which assumes exactly one space between key and dot. For
            // "((a . 1))" with startindex 1 the dot is at offset 3, so this returns Substring(2,
            // 1), which is "a".
            return assocList.Substring(startindex + 1, index - 2);
        }

        /// <summary>
        /// Gets the substring between the two "(" and ")".
        /// </summary>
        /// <param name="assocList">The complete String</param>
        /// <param name="startindex">The starting index(of the "(" )</param>
        /// <returns>The substring.</returns>
        internal static string getValue(string assocList, int startindex)
        {
            int index = 0;

            // group counts nested parentheses, so the scan stops only at a ')' that closes the
            // current level. For ". (x y))" the inner ')' brings group from 1 back to 0 and does
            // not end the loop. The outer ')' does.
            for (int group = 0; assocList[startindex + index] != ')' || group != 0; index++)
            {
                if (assocList[startindex + index] == '(')
                {
                    group++;
                }

                if (assocList[startindex + index] == ')')
                {
                    group--;
                }
            }

            // The result starts one character after startindex and ends just before the closing
            // ')'. AssocListToDictionary calls this with startindex on the dot, so the value keeps
            // its leading space. For "((a . 1))" at index 4 the scan stops at offset 3 and returns
            // " 1".
            return assocList.Substring(startindex + 1, index - 1);
        }

        /// <summary>
        /// Converts a scheme string (assocList) containing a list of assiciations to a dictionary
        /// </summary>
        /// <param name="assocList">Scheme string of associations. Exp :((key1 . value1) (key2 . value2). etc</param>
        /// <returns>The dictionary</returns>
        internal static Dictionary<string, string> AssocListToDictionary(string assocList)
        {
            Dictionary<string, string> dict = new Dictionary<string, string>();
            // Index 0 is taken to be the opening '(' of the whole list and is never checked.
            int i = 1; ///The 0th element is "("

            assocList = assocList.Trim(); ////Remove the white spaces

            char[] assocListChar = assocList.ToCharArray();

            // Parsing ends at the first position that is not '('. An empty or unparenthesised
            // string gives an empty dictionary. A repeated key keeps the last value.
            while (i < assocList.Length && assocList[i] == '(')
            {
                string key = getKey(assocList, i);
                // The cursor lands on the dot that follows the key. For "((a . 1) (b . 2))", i
                // moves from 1 to 1 + 1 + 2 = 4.
                i = i + key.Length + 2; ///move i past the "key ".(2 is for the parenthesis and space)

                string value = getValue(assocList, i);
                // Continuing that example, i moves from 4 to 4 + 2 + 3 = 9, the '(' of the next
                // pair. The value length already includes its leading space, so the step sums to
                // space + ')' + space. A gap between pairs other than one space breaks the '('
                // test on the next pass.
                i = i + value.Length + 3; ///move i past the value. (3 is for space + dot + space)
                dict[key] = value;
            }

            return dict;
        }
        #endregion

        /// <summary>
        /// The keys are Fluent quantity names and the values are SI dimension strings. Each value
        /// ends in a space, which FluentToWBUnits trims before comparing.
        /// </summary>
        public static readonly Dictionary<string, string> FluentUnitDimensions = new Dictionary<string, string>()
            {
                { "acceleration", "m s^-2 " },
                { "angle", "rad " },
                { "angular-velocity", "s^-1 rad " },
                { "area", "m^2 " },
                { "area-inverse", "m^-2 " },
                { "collision-rate", "m^3 s^-1 " },
                { "concentration", "m^-3 mol " },
                { "contact-resistance", "kg^-1 s^3 K " },
                { "crank-angle", "rad " },
                { "crank-angular-velocity", "s^-1 rad " },
                { "current", "A " },
                { "current-density", "m^-2 A " },
                { "density", "kg m^-3 " },
                { "density-gradient", "kg m^-4 " },
                { "density-inverse", "kg^-1 m^3 " },
                { "density*specific-energy", "kg m^-1 s^-2 " },
                { "density*specific-heat", "kg m^-1 s^-2 K^-1 " },
                { "density*velocity", "kg m^-2 s^-1 " },
                { "depth", "m " },
                { "elec-charge-density", "m^-3 s A " },
                { "elec-conductivity", "kg^-1 m^-3 s^3 A^2 " },
                { "elec-permittivity", "kg^-1 m^-3 s^4 A^2 " },
                { "energy", "kg m^2 s^-2 " },
                { "force", "kg m s^-2 " },
                { "force-per-area", "kg m^-1 s^-2 " },
                { "force*time-per-volume", "kg m^-2 s^-1 " },
                { "frequency", "s^-1 " },
                { "gas-constant", "m^2 s^-2 K^-1 " },
                { "heat-flux", "kg s^-3 " },
                { "heat-flux-resolved", "m s^-1 K " },
                { "heat-generation-rate", "kg m^-1 s^-3 " },
                { "heat-transfer-coefficient", "kg s^-3 K^-1 " },
                { "ignition-energy", "kg m^2 s^-2 mol^-1 " },
                { "kinematic-viscosity", "m^2 s^-1 " },
                { "length", "m " },
                { "length-inverse", "m^-1 " },
                { "length-time-inverse", "m^-1 s^-1 " },
                { "mag-permeability", "kg m s^-2 A^-2 " },
                { "mass", "kg " },
                { "mass-diffusivity", "m^2 s^-1 " },
                { "mass-flow", "kg s^-1 " },
                { "mass-flow-per-depth", "kg m^-1 s^-1 " },
                { "mass-flux", "kg m^-2 s^-1 " },
                { "mass-transfer-rate", "kg m^-3 s^-1 " },
                { "mole-transfer-rate", "m^-3 s^-1 mol " },
                { "surface-mole-transfer-rate", "m^-2 s^-1 mol " },
                { "mole-specific-energy", "kg m^2 s^-2 mol^-1 " },
                { "mole-specific-entropy", "kg m^2 s^-2 K^-1 mol^-1 " },
                { "molec-wt", "kg mol^-1 " },
                { "moment", "kg m^2 s^-2 " },
                { "number-density", "m^-3 " },
                { "particles-conc", "kg^-1 " },
                { "particles-rate", "m^-3 s^-1 " },
                { "power", "kg m^2 s^-3 " },
                { "pressure", "kg m^-1 s^-2 " },
                { "mole-con-henry-const", "kg m^-1 s^-2 mol^-1 " },
                { "pressure-gradient", "kg m^-2 s^-2 " },
                { "resistance", "m^-1 " },
                { "site-density", "m^-2 mol " },
                { "soot-formation-constant-unit", "m^-2 s " },
                { "soot-limiting-nuclei-rate", "m^-3 s^-1 " },
                { "soot-linear-termination", "m^3 s^-1 " },
                { "soot-oxidation-constant", "kg m s^-1 K^-0.5 mol^-1 " },
                { "soot-pre-exponential-constant", "kg^-1 s^-1 " },
                { "soot-surface-growth-scale-factor", "kg m s^-1 mol^-1 " },
                { "source-elliptic-relaxation-function", "kg m^-3 s^-2 " },
                { "source-energy", "kg m^-1 s^-3 " },
                { "source-kinetic-energy", "kg m^-1 s^-3 " },
                { "source-mass", "kg m^-3 s^-1 " },
                { "source-momentum", "kg m^-2 s^-2 " },
                { "source-specific-dissipation-rate", "kg m^-3 s^-2 " },
                { "source-temperature-variance", "m^-3 s^-1 K^2 " },
                { "source-turbulent-dissipation-rate", "kg m^-1 s^-4 " },
                { "source-turbulent-viscosity", "kg m^-1 s^-2 " },
                { "specific-area", "kg^-1 m^2 " },
                { "specific-energy", "m^2 s^-2 " },
                { "specific-heat", "m^2 s^-2 K^-1 " },
                { "stefan-boltzmann-constant", "kg s^-3 K^-4 " },
                { "surface-density", "kg m^-2 " },
                { "surface-tension", "kg s^-2 " },
                { "surface-tension-gradient", "kg s^-2 K^-1 " },
                { "temperature", "K " },
                { "temperature-difference", "K " },
                { "temperature-inverse", "K^-1 " },
                { "thermal-conductivity", "kg m s^-3 K^-1 " },
                { "thermal-resistivity", "kg^-1 m^-1 s^3 K " },
                { "thermal-resistance", "kg^-1 s^3 K "},
                { "thermophoretic-diffusivity", "kg m^2 s^-2 " },
                { "time", "s " },
                { "time-inverse", "s^-1 " },
                { "time-inverse-squared", "s^-2 " },
                { "time-inverse-cubed", "s^-3 " },
                { "turb-kinetic-energy-production", "kg m^-1 s^-3 " },
                { "turbulent-energy-diss-rate", "m^2 s^-3 " },
                { "turbulent-energy-diss-rate-gradient", "m s^-3 " },
                { "turbulent-kinetic-energy", "m^2 s^-2 " },
                { "turbulent-kinetic-energy-gradient", "m s^-2 " },
                { "univ-gas-constant", "kg m^2 s^-2 K^-1 mol^-1 " },
                { "velocity", "m s^-1 " },
                { "viscosity", "kg m^-1 s^-1 " },
                { "volume", "m^3 " },
                { "volume-flow-rate", "m^3 s^-1 " },
                { "volume-flow-rate-per-depth", "m^2 s^-1 " },
                { "volume-inverse", "m^-3 " },
                { "voltage", "kg m^2 s^-3 A^-1 " },
                { "wave-length", "m " },
            };

        /// <summary>
        /// Dictionary containing mapping of Fluent quantities to Workbench.
        /// </summary>
        public static readonly Dictionary<string, string> FluentToWBQuantity = new Dictionary<string, string>()
        {
            { "acceleration", "Acceleration" },
            { "angle", "Angle" },
            { "angular-velocity", "Angular Velocity" },
            { "area", "Area" },
            { "area-inverse", "Inverse Area" },
            { "collision-rate", "Volumetric Flow" },
            { "concentration", "Molar Concentration" },
            { "contact-resistance", "Thermal Contact Resistance" },
            { "crank-angle", "Angle" },
            { "crank-angular-velocity", "Angular Velocity" },
            { "current", "Current" },
            { "current-density", "Electric Current Density" },
            { "density", "Density" },
            { "density-gradient", "Momentum Source Quad Coeff" },
            { "density-inverse", "Specific Volume" },
            { "density*specific-energy", "MAPDL Enthalpy" },
            { "density*specific-heat", "Pressure Derivative wrt Temperature" },
            { "density*velocity", "Interphase Transfer Coefficient" },
            { "depth", "Length" },
            { "elec-charge-density", "Electric Charge Density" },
            { "elec-conductivity", "Electrical Conductivity" },
            { "elec-permittivity", "Electrical Permittivity" },
            { "energy", "Energy" },
            { "force", "Force" },
            { "force-per-area", "MAPDL Enthalpy" },
            { "force*time-per-volume", "Interphase Transfer Coefficient" },
            { "frequency", "Decay Constant" },
            { "gas-constant", "Specific Entropy" },
            { "heat-flux", "Heat Flux" },
            { "heat-generation-rate", "Energy Source" },
            { "heat-transfer-coefficient", "Heat Transfer Coefficient" },
            { "ignition-energy", "Molar Concentration Henry Coefficient" },
            { "kinematic-viscosity", "Kinematic Diffusivity" },
            { "length", "Length" },
            { "length-inverse", "Inverse Length" },
            { "length-time-inverse", "Flame Surface Density Source" },
            { "mag-permeability", "Magnetic Permeability" },
            { "mass", "Mass" },
            { "mass-diffusivity", "Kinematic Diffusivity" },
            { "mass-flow", "Mass Flow" },
            { "mass-flow-per-depth", "Dynamic Viscosity" },
            { "mass-flux", "Interphase Transfer Coefficient" },
            { "mass-transfer-rate", "Mass Concentration Rate" },
            { "mole-transfer-rate", "Molar Concentration Rate" },
            { "mole-specific-energy", "Molar Concentration Henry Coefficient" },
            { "mole-specific-entropy", "Molar Entropy" },
            { "molec-wt", "Molar Mass" },
            { "moment", "Energy" },
            { "number-density", "Concentration" },
            { "particles-conc", "Per Mass" },
            { "particles-rate", "Number Source" },
            { "power", "Heat Rate" },
            { "pressure", "MAPDL Enthalpy" },
            { "pressure-gradient", "Epsilon Flux Coefficient" },
            { "resistance", "Inverse Length" },
            { "soot-formation-constant-unit", "Mass Source Pressure Coefficient" },
            { "soot-limiting-nuclei-rate", "Number Source" },
            { "soot-linear-termination", "Volumetric Flow" },
            { "source-elliptic-relaxation-function", "Epsilon Source Coefficient" },
            { "source-energy", "Energy Source" },
            { "source-kinetic-energy", "Energy Source" },
            { "source-mass", "Mass Concentration Rate" },
            { "source-momentum", "Epsilon Flux Coefficient" },
            { "source-specific-dissipation-rate", "Epsilon Source Coefficient" },
            { "source-turbulent-dissipation-rate", "Epsilon Source" },
            { "source-turbulent-viscosity", "MAPDL Enthalpy" },
            { "specific-area", "Specific Flame Surface Density" },
            { "specific-energy", "Energy Density by Mass" },
            { "specific-heat", "Specific Entropy" },
            { "surface-density", "Mass Per Area" },
            { "surface-tension", "Force Intensity" },
            { "temperature", "Temperature" },
            { "temperature-difference", "Temperature" },
            { "temperature-inverse", "InvTemp1" },
            { "thermal-conductivity", "Thermal Conductivity" },
            { "thermal-resistance", "Thermal Contact Resistance" },
            { "thermophoretic-diffusivity", "Energy" },
            { "time", "PSD Strain" },
            { "time-inverse", "Decay Constant" },
            { "turb-kinetic-energy-production", "Energy Source" },
            { "turbulent-energy-diss-rate", "Epsilon" },
            { "turbulent-kinetic-energy", "Energy Density by Mass" },
            { "turbulent-kinetic-energy-gradient", "Acceleration" },
            { "univ-gas-constant", "Molar Entropy" },
            { "velocity", "Velocity" },
            { "viscosity", "Dynamic Viscosity" },
            { "volume", "Section Modulus" },
            { "volume-flow-rate", "Volumetric Flow" },
            { "volume-flow-rate-per-depth", "Kinematic Diffusivity" },
            { "volume-inverse", "Concentration" },
            { "voltage", "Voltage" },
            { "wave-length", "Length" },
        };
    }
}
