/*
 * Builds report content for a FLUENT solution container, adding one report section for each
 * subfolder of the solver's progress-files directory. Each section holds text taken from a
 * report.xml file, monitor chart images and any other PNG files found there. The images are copied
 * next to the project report. Execute casts the report parameter and hands off to
 * GenerateFluentReport. Before walking the folders it remembers the attached convergence chart's
 * title, refreshes the setup object and handles the progress files. Afterwards it rebuilds the
 * chart data and puts the title back.
 */
using System;
using System.IO;
using Melmedex.Core;
using Melmedex.Fluent.Data;
using Melmedex.Fluent.External;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Fluent.Common;
using Melmedex.ReportUtility.Interop;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Queries;
using Melmedex.Utilities;
using System.Xml;
using Melviren.SceneGraph.Nodes;

namespace Melmedex.Fluent.Commands
{
    /// <summary>
    /// <para> Generate the report fluent solution container.</para>
    /// </summary>
    [Command("GenerateFluentReportContent", Exposure = ExposureLevel.Core)]
    [DataContainerMethodForJournaling("Melmedex.Fluent.Addin:SolutionContainer", "GenerateFluentReportContent")]
    public class GenerateFluentReportContentCommand : ICommand
    {
        /// <summary>
        /// Must hold a Report, because Execute casts it directly and any other type throws
        /// InvalidCastException.
        /// </summary>
        [Parameter]
        public Object ReportObject;

        /// <summary>
        /// The solution container the report content is gathered from.
        /// </summary>
        [Parameter]
        public DataContainerReference Container;

        public void Execute(IFullContext context)
        {
            Report report = (Report)ReportObject;
            GenerateFluentReport(context, report, Container);
        }

        /// <summary>
        /// Generates Fluent Report with corresponding components and images.
        /// </summary>
        /// <param name="context">IFullContext</param>
        /// <param name="projectReport">Report</param>
        /// <param name="Container">DataContainerReference</param>
        static void GenerateFluentReport(IFullContext context, Report projectReport, DataContainerReference Container)
        {
            // Every progress folder that is processed becomes a child section of this root
            // section.
            ReportSection rootSection = projectReport.GetRootSection();

            // The display text of the container's master component is read under a container read
            // lock and goes into each section title.
            DataReference solutionRef = GetMasterComponentForContainerQuery.InvokeAndWait(context, Container);
            string displayName = null;
            using (context.ContainerReadLock(solutionRef.Container))
            {
                displayName = (string)context.Project.GetProperty(solutionRef, "DisplayText");
            }

            SolutionData solver = Utilities.GetFluentSolutionObject(Container, context);

            // Remember the chart title so that it can be restored after report generation.
            ConvergenceChartEntity chartEntity = Utilities.GetChartEntityOfAttachedSceneChart(context, ((DataObject)solver).Container.ContainerReference);
            // Stays null when there is no chart entity or no scene graph chart, and then the title
            // restore at the end is skipped as well.
            string chartTitle = null;
            if (chartEntity != null && chartEntity.SceneGraphChart != null)
            {
                chartTitle = chartEntity.SceneGraphChart.Label;
            }

            // Update setup object so that progress files get generated with latest information.
            solver.GetSetupObject(context);
            // Used both in each section title and as a subfolder name inside every progress
            // folder.
            string orderedName = GetUniqueSystemDirectoryNameForContainerQuery.InvokeAndWait(context, ((DataObject)solver).Container.ContainerReference);
            string progressFilesFolder = solver.GetProgreeFilesDir(context);
            solver.HandleProgressFiles(context, true, false);
            DirectoryInfo fluentProgressFoldersInfo = new DirectoryInfo(progressFilesFolder);

            // If the folder is absent, no sections are added, but the chart is still rebuilt and
            // restored below.
            if (fluentProgressFoldersInfo.Exists)
            {
                DirectoryInfo[] fluentProgressFoldersList = fluentProgressFoldersInfo.GetDirectories();
                foreach (DirectoryInfo processIdFolder in fluentProgressFoldersList)
                {
                    if (processIdFolder.Exists)
                    {
                        // For example, orderedName "FLU", displayName "Pipe" and folder "p1" give
                        // the title "FLU : Pipe : p1".
                        ReportSection progressFolderSection = new ReportSection(orderedName + " : " + displayName + " : " + processIdFolder.Name);
                        // Resolves to <progress folder>/p1/FLU/Fluent in the example above, and
                        // all files for this section are read from there.
                        string currentProgressFileDir = Path.Combine(progressFilesFolder, processIdFolder.Name, orderedName, "Fluent");

                        // Copy monitor files
                        bool generateImages = false;
                        // Both flags are read under a read lock on the solver's container, and
                        // images are produced only when both are true.
                        using (context.ContainerReadLock(((DataObject)solver).Container.ContainerReference))
                        {
                            generateImages = (solver.GeneratePlotImages && solver.EnableSolutionMonitoring);
                        }
                        if (generateImages)
                        {
                            solver.GenerateMonitorCopy(context, currentProgressFileDir);
                            // Creates the MonitorFiles subfolder that the monitor-image loop below
                            // looks in.
                            Directory.CreateDirectory(Path.Combine(currentProgressFileDir, "MonitorFiles"));
                        }

                        // Report parsing
                        string reportFilename = Path.Combine(currentProgressFileDir, "report.xml");

                        // Without a report.xml the section gets no text item, but its images are
                        // still collected.
                        if (File.Exists(reportFilename))
                        {
                            XmlDataDocument xmldoc = new XmlDataDocument();
                            // With a null resolver, external resources such as DTDs are not
                            // fetched while the file loads.
                            xmldoc.XmlResolver = null;
                            int i = 0;
                            string tempString = null;
                            using (FileStream fs = new FileStream(reportFilename, FileMode.Open, FileAccess.Read))
                            {
                                xmldoc.Load(fs);
                            }

                            // The collected text always starts with three newlines.
                            tempString += "\n" + "\n" + "\n";
                            // The "*" query returns every element in document order, with the root
                            // at index 0. Because of this, nested elements are visited too, and an
                            // element whose first child is another element contributes that
                            // child's inner text again. For example, <r><a>x</a><b/></r> yields
                            // "x" for a and only newlines for b.
                            var text = xmldoc.GetElementsByTagName("*");

                            // Collect the text of every element below the root
                            for (i = 1; i <= text.Count - 1; i++)
                            {            
                                        // This reads only each element's first child node; an
                                        // element with no children adds no text.
                                        XmlNode firstChild = text[i].ChildNodes.Item(0);
                                        if (firstChild != null)
                                        {
                                            tempString += firstChild.InnerText.Trim();
                                        }
                                        tempString += "\n" + "\n" + "\n";                   
                            }

                            // Add the collected text as a preformatted report item
                            ReportText fluentReportText = new ReportText("", tempString);
                            // The text item's id is the master component's name.
                            fluentReportText.SetId(solutionRef.Name);
                            fluentReportText.SetIsPreformatted(true);
                            progressFolderSection.AddChild(fluentReportText);
                        }

                        // Images
                        DataObjectContainer dataObjectContainerForSolution = (DataObjectContainer)((IExecutionContext)CurrentContext.AsQueryContext).Project.GetContainerObject(((DataObject)solver).Container.ContainerReference, Addin.containerKey);
                        var dataObjects = dataObjectContainerForSolution.GetDataObjectsByType<ConvergenceChartEntity>();
                        string projectReportFileName = projectReport.GetFilePath();
                        string FileNameWithoutExtension = Path.GetFileNameWithoutExtension(projectReportFileName);
                        // For example, a report at reports/proj.html gives the image directory
                        // reports/proj_images.
                        string dirName = FileNameWithoutExtension + "_images";
                        string reportDirectory = System.IO.Path.GetDirectoryName(projectReportFileName);
                        string reportImagePath = Path.Combine(reportDirectory, dirName);
                        if (generateImages)
                        {
                            foreach (var dataobject in dataObjects)
                            {
                                // Looks for <entity name>.png under MonitorFiles, and entities
                                // without such a file are skipped.
                                string monitorFileFromProgressFilename = Path.Combine(currentProgressFileDir, "MonitorFiles", dataobject.Name + ".png");
                                if (File.Exists(monitorFileFromProgressFilename))
                                {
                                    // The overwrite policy makes a repeated report run replace
                                    // earlier copies. The report item keeps only the path below
                                    // the image directory.
                                    FileSystem.CopyFile(monitorFileFromProgressFilename, Path.Combine(reportImagePath, "MonitorFiles", orderedName, processIdFolder.Name, dataobject.Name + ".png"), DuplicateFileResolvePolicy.AlwaysOverwrite);
                                    ReportImage fluentMonitorImage = new ReportImage(dataobject.DisplayText, Path.Combine("MonitorFiles", orderedName, processIdFolder.Name, dataobject.Name + ".png"));
                                    fluentMonitorImage.SetId(dataobject.Name);
                                    progressFolderSection.AddChild(fluentMonitorImage);
                                }
                            }
                        }

                        DirectoryInfo fluentRunDir = new DirectoryInfo(currentProgressFileDir);
                        if (fluentRunDir.Exists)
                        {
                            // Only files directly in the run directory are listed, so the
                            // MonitorFiles subfolder is not searched again.
                            FileInfo[] fluentObjectImagesList = fluentRunDir.GetFiles();
                            foreach (FileInfo fileInfo in fluentObjectImagesList)
                            {
                                // The extension check is case-sensitive, so a file ending in
                                // ".PNG" is skipped.
                                if (fileInfo.Exists && fileInfo.Extension.Equals(".png"))
                                {
                                    // The copy name adds ".png" to the full file name, so mesh.png
                                    // is stored as mesh.png.png. The item's relative path uses the
                                    // same name.
                                    FileSystem.CopyFile(fileInfo.FullName, Path.Combine(reportImagePath, "FluentObjects", processIdFolder.Name, orderedName, fileInfo.Name + ".png"), DuplicateFileResolvePolicy.AlwaysOverwrite);
                                    ReportImage fluentObjectImage = new ReportImage(fileInfo.Name, Path.Combine("FluentObjects", processIdFolder.Name, orderedName, fileInfo.Name + ".png"));
                                    fluentObjectImage.SetId(fileInfo.Name);
                                    progressFolderSection.AddChild(fluentObjectImage);
                                }
                            }
                        }

                        // The section is added even when it has no text and no images.
                        rootSection.AddChild(progressFolderSection);
                    }
                }
            }

            // Restore the chart scene graph to its original state.
            solver.CreateAndUpdateChartVariableDataEntitiesFromFile(context, "", false);
            // Runs after every folder has been processed, on both the populated and the empty
            // path.
            solver.UpdateChart(context, null);

            if (chartEntity != null && chartEntity.SceneGraphChart != null)
            {
                // Puts back the title captured before report generation.
                SceneGraphChartGenerator.Instance.UpdateChartTitle(chartEntity.SceneGraphChart, chartTitle);
            }
        }
    }
}
