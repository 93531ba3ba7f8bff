using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.IO;
using System.Globalization;
using System.Runtime.CompilerServices;
using System.Collections;

using Melmedex.Fluent.Common;
using Melmedex.Fluent.External;
using Melmedex.ProjectSchematic;
using Melmedex.Addins.Infrastructure.Interfaces;
using Melmedex.Addins.Infrastructure.Solving;
using Melmedex.Addins.Infrastructure.StaticHelpers;
using Melmedex.ProjectSchematic.Data;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.Commands;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.FileManagement.Queries;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Core.Messaging;
using Melmedex.ProjectSchematic.Queries;
using Melmedex.Utilities.Collections;
using Melmedex.Utilities;
using Melmedex.Fluent;
using Melmedex.Fluent.Commands;
using Melmedex.Fluent.Data;
using Melmedex.Fluent.Query;
using Melviren.SceneGraph.Nodes;
using Melviren.SceneGraph.Components;
using Melmedex.ProjectSchematic.Commands;

namespace Melmedex.Fluent.Data
{
	/// <summary>
	/// Represents the solution data entity. 
	/// It maintains solutionList which tracks the solution history as SolutionPoints.
	/// Provides a set of commands to execute and get results from solver.
	/// Exposes different services like path of the working directory and results storage location.
	/// </summary>
	public partial class SolutionData : SourceDataObject, IFluentResults, ISolvableDataObject, 
		ICustomizeSecInput
    {
		/// <summary>
        ///Method to handle the results files as in .dat and .cas.
		/// </summary>
        /// <param name="context">Context of the solution container element.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="operation">Whether file read or write.</param>
        /// <param name="iteration">Iteration number.</param>
        /// <param name="flowTime">Flow time number.</param>
        /// <param name="timeStep">Time step number.</param>
        /// <param name="crankAngle">Crank angle.</param>
		private void HandleDataFileOperation(IFullContext context, string fileName, string operation, int iteration, float flowTime,
                                                                                                        int timeStep, float crankAngle)
		{
		    if (operation == "read")
		    {
                // A read may only point at a file this cell already registered. A data file from
                // outside the cell is rejected before anything is registered.
                if (!GetSolutionList(context).IsDataFileRegistered(context, fileName))
                    throw new InvalidOperationException("Cannot load a data file not registered with this cell");
                RegisterDataFile(context, fileName, null, iteration, flowTime, timeStep, crankAngle);
		    }
		    else if (operation == "write")
		    {
                // A write makes a new current point. Files registered after the current point are
                // cleared first, so history doesn't keep points from a branch that was left
                // behind.
                GetSolutionList(context).ClearPostCurrentFiles(context, Container.ContainerReference);
                RegisterDataFile(context, fileName, null, iteration, flowTime, timeStep, crankAngle);
				// The history for the current point is brought up to date before the new iteration
				// becomes current.
				UpdateSolutionHistoryForCurrent(context);
				// The written iteration becomes the current solution point, so later auxiliary
				// files (pdf, udf and the like) attach to it.
				GetSolutionList(context).SetCurrentSolutionPoint(context, iteration, Container.ContainerReference);
		    }
		    else
		        throw new InvalidOperationException("Unknown file operation");
		}
		
		/// <summary>
        ///Method to handle the results files as in .dat and .cas.
		/// </summary>
        /// <param name="context">Context of the solution container element.</param>
        /// <param name="fileName">Name of the file.</param>
        /// <param name="fileType">Type of the Fluent Results File</param>
        /// <param name="operation">Whether file read or write.</param>
        /// <param name="iteration">Iteration number.</param>
        /// <param name="flowTime">Flow time number.</param>
        /// <param name="timeStep">Time step number.</param>
        /// <param name="crankAngle">Crank angle.</param>
		public void HandleFileOperation(IFullContext context, string fileName, FileType fileType, string operation, int iteration, float flowTime, 
                                                                                                        int timeStep, float crankAngle)
        {
            switch (fileType)
            {
                case FileType.Mesh:
                    // The mesh is fixed for this cell. Any mesh load from the solver is refused.
                    throw new InvalidOperationException("Cannot load a new mesh");
                case FileType.Case:
                    HandleCaseFileOperation(context, fileName, operation, iteration, flowTime, timeStep, crankAngle);
                    break;
                case FileType.Data:
                    HandleDataFileOperation(context, fileName, operation, iteration, flowTime, timeStep, crankAngle);
                    // Progress is a percentage of _maxIterOrTimeSteps. An unsteady run measures it
                    // by flow time and a steady run by iteration. For example, iteration 50 of 200
                    // gives 25, and flow time 0.5 of 2 also gives 25.
                    bool unsteady = GetCurrentPoint(context).Unsteady;
                    float progress = 0;
                    // _maxIterOrTimeSteps is read under the container read lock, so it is read in
                    // step with container writes.
                    using (context.ContainerReadLock(Container.ContainerReference))
                    {
                        if(unsteady)
                        {
                            progress = flowTime;
                            progress = (progress * 100) / _maxIterOrTimeSteps;
                        }
                        else
                        {
                            progress = iteration;
                            progress = (progress*100)/_maxIterOrTimeSteps;
                        }                    
                    }
                    
                    // The task is only updated while a solve is running. A data file read or
                    // written outside a run moves no progress bar.
                    if (context.ProgressMonitor.ProgressStatus == ProgressStatus.Running)
                    {
                        // The cast truncates, so 24.9 percent is reported as 24.
                        context.ProgressMonitor.UpdateTask((int)progress);
                    }
                    break;
                case FileType.Pdf:
                    // Auxiliary files attach to whatever point is current. That point is the last
                    // one set by a case or data write.
                    solutionList.GetCurrentPoint().SetPdfFile(context, fileName);
                    break;
                case FileType.S2s:
                    solutionList.GetCurrentPoint().SetS2sFile(context, fileName);
                    break;
                case FileType.Flamelet:
                    solutionList.GetCurrentPoint().SetFlameletFile(context, fileName);
                    break;
                case FileType.Wave:
                    solutionList.GetCurrentPoint().SetWaveFile(context, fileName);
                    break;
                case FileType.Dtrm:
                    solutionList.GetCurrentPoint().SetDtrmFile(context, fileName);
                    break;
                case FileType.Udf:
                    solutionList.GetCurrentPoint().SetUdfFile(context, fileName);
                    break;
                case FileType.Udflib:
                    solutionList.GetCurrentPoint().SetUdfLib(context, fileName);
                    break;
                case FileType.SurfaceMonitors:
                    solutionList.GetCurrentPoint().SetSurfaceMonitors(context, fileName);
                    break;

                case FileType.VolumeMonitors:
                    solutionList.GetCurrentPoint().SetVolumeMonitors(context, fileName);
                    break;
                case FileType.ReportDefFiles:
                    solutionList.GetCurrentPoint().SetReportDefFiles(context, fileName);
                    break;
                case FileType.ParticleInjections:
                    solutionList.GetCurrentPoint().SetParticleInjections(context, fileName);
                    break;
                case FileType.Bc:
                    // Boundary condition files are accepted but not recorded.
                    break;

                default:
                    // Any file type not listed here stops the call with an exception, so new file
                    // types must be added as cases above.
                    throw new InvalidOperationException("Unable to handle filetype" + fileType.ToString());
            }
        }

        /// <summary>
        /// Gets the case file reference of the current solution point. 
        /// </summary>
        /// <param name="context">Query context.</param>
        /// <returns>DataReference of the case file of the current solution point.</returns>
        public DataReference GetCaseFileRef(IQueryContext context)
        {
            return GetSolutionList(context).GetCurrentCaseFileRef();
        }

        /// <summary>
        /// Gets the data file reference of the current solution point. 
        /// </summary>
        /// <param name="context">Query context.</param>
        /// <returns>DataReference of the data file of the current solution point.</returns>
        public DataReference GetDataFileRef(IQueryContext context)
        {
            return GetSolutionList(context).GetCurrentDataFileRef();
        }

        /// <summary>
        /// Gets the name of case file of the current solution point. 
        /// </summary>
        /// <param name="context">Query context.</param>
        /// <returns>Name of the case file of the current solution point.</returns>
        public string GetCaseFileName(IQueryContext context)
        {
            return GetSolutionList(context).GetCurrentCaseFile(context);
        }

	    /// <summary>
	    /// Handle the behaviour when a solution container element is loaded.
	    /// </summary>
	    /// <remarks>
	    /// This method handles following.
	    /// 1. Remove solution points with invalid results files
	    /// 2. Regenerate charts for SceneGraph
	    /// 3. Update run settings
	    /// 4. Register the progress directory
	    /// </remarks>
        public void OnContainerLoad(IFullContext context)
        {
            // Invalid points are removed first, so the chart rebuild and run settings below only
            // see results files that are still registered.
            ValidateSolutionPointResultsFileReferences(context);
            RegenerateSceneCharts(context);
            UpdateRunSettings(context);

            // The progress directory is registered with the file manager on every load, so it is
            // known again after a project is reopened.
            String progreeDir = GetContainerManagedDirectoryQuery.Create("progress", Container.ContainerReference).InvokeAndWait(context);
            context.Project.FileManager.RegisterManagedDirectory("progress", progreeDir);
            
        }

	    /// <summary>
        /// Updates the initial condition path reference in Runsettings, for the use in thermal steady state mode.
	    /// </summary>
		private void UpdateRunSettings(IFullContext context)
		{
		    DataReference initialConditionFileReference;
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                initialConditionFileReference = InitialConditionFileReference;
            }

		    // The initial condition file is used only if its reference is still alive and the file
		    // is still registered. Otherwise the reference is cleared, so a deleted file isn't
		    // offered again.
		    if (initialConditionFileReference != null && initialConditionFileReference.IsAlive &&
		        IsResultsFileReferenceValid(context, initialConditionFileReference))
		    {
                string initSolutionDataFile = (string)GetEntityPropertyQuery.InvokeAndWait(context, initialConditionFileReference, "Location");
                var runsets = Container.GetDataObjectsByType<RunSettings>();
                // This takes the first RunSettings in the container. The container is expected to
                // hold one.
                RunSettings runsettings = ListOperations.First(runsets);
                runsettings.InitSolutionDataFile = initSolutionDataFile;
		    }
		    else
		    {
		        using(context.ContainerWriteLock(Container.ContainerReference))
		            InitialConditionFileReference = null; //clear the reference to null if it points to invalid/deleted file.
		    }
		}

        /// <summary>
		/// This method checks if result files were generated in the container. If it finds then it interprets the solution history values and creates the SceneChart.
		/// </summary>
        private void RegenerateSceneCharts(IFullContext context)
        {
            using (context.ContainerReadLock(Container.ContainerReference))
            {
                // Charts saved with the project are rebuilt under a read lock before any unsaved
                // history is merged in.
                SceneGraphChartGenerator.Instance.RegenerateSceneCharts(context, Container.ContainerReference);
            }

            // Check whether any unsaved data file is available to restore convergence history
		    ReadOnlyCollection<ConvergenceChartEntity> convergenceCharts = Container.GetDataObjectsByType<ConvergenceChartEntity>();

		    // Convergence history is restored only when chart entities already exist in the
		    // container.
		    if (convergenceCharts.Count > 0)
            {
                string dataFileResi = Path.Combine(GetSetupObject(context).GetWorkingDirectory(context), "residuals.fr.gz");

                // Fall back to the progress directory if the solution status file is not in the working directory
                String solutionStatusFileName = null;
                // The solution monitor file in the working directory is preferred. If it is
                // absent, the same file name is looked up under the progress directory for this
                // design point and system.
                solutionStatusFileName = Path.Combine(GetSetupObject((context)).GetWorkingDirectory(context), "SolutionMonitor.gz");

                if (!File.Exists(solutionStatusFileName))
                {
                        string programeFilesPath = GetProgreeFilesDir(context);
                        string DPname = context.Project.FileManager.DesignPointWorkDirectoryName;
                        string uniqueSysName = GetUniqueSystemDirectoryNameForContainerQuery.InvokeAndWait(context, Container.ContainerReference);
                        solutionStatusFileName = Path.Combine(programeFilesPath, DPname, uniqueSysName, "Fluent", "SolutionMonitor.gz");
                }
                foreach (ConvergenceChartEntity currentChart in convergenceCharts)
                {
                    // The chart named "Chart" or "Residual" becomes the default and attached
                    // chart. If both exist, the later one in the list wins.
                    if ((String.Equals(currentChart.SceneGraphChart.Name, "Chart"))
                        || (String.Equals(currentChart.SceneGraphChart.Name, "Residual")))
                    {
                        DefaultChart = currentChart.SceneGraphChart;
                        AttachedSceneChart = currentChart.SceneGraphChart;
                    }
                }

                // The solution monitor file takes priority over the residual file. The final flag
                // passed to the chart builder tells it which format it is reading.
                if (File.Exists(solutionStatusFileName))
                {
                    // If solution status file is available, create charts and update iteration values
                    CreateAndUpdateChartVariableDataEntitiesFromFile(context, solutionStatusFileName, false);

                    //Need to delete residual file after Solution Status is consumed, if it exits
                    if (File.Exists(dataFileResi))
                    {
                        // Once the monitor file has been read, the residual file is removed, so a
                        // later load doesn't read the same history twice.
                        File.Delete(dataFileResi);
                    }
                }
                else if (File.Exists(dataFileResi))
                {
                    // Create new charts and update iteration values
                    CreateAndUpdateChartVariableDataEntitiesFromFile(context, dataFileResi, true);
                }
            }
        }

        /// <summary>
        /// Pass in a query context, checks if data is passed along from upstream
        /// </summary>
        /// <returns> True if the data is from upstream cell; false otherwise </returns>
        public bool IsDataFromUpStream(IQueryContext context)
        {
            bool ret = false;
            SourceContainerDictionary sources = GetSourcesForContainerQuery.InvokeAndWait(context, this.Container.ContainerReference);
            List<DataContainerReference> refs = null;
            sources.TryGetValue("FluentSolution", out refs);

            if (refs != null && refs.Count > 0)
            {
                // Data counts as upstream only when some "FluentSolution" source is another
                // container. A source list holding only this container counts as local.
                if (!refs.Contains(this.Container.ContainerReference))
                    ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Pass in a command context, sets the new initialization method
        /// </summary>
        public void UpdateInitializationMethod(IFullContext context)
        {
            RunSettings runsettings = Utilities.GetRunSettings(this.Container.ContainerReference, context);
            DataReference dataRef = Utilities.GetReferenceByType(CurrentContext.AsCommandContext, this.Container.ContainerReference, EntityName);
            RunSettings.InitializationMethods initMethod = runsettings.Initialization;
            var containerState = GetContainerState.InvokeAndWait(context, this.Container.ContainerReference);

            bool updateProject = true; // Update the project unless no initial solution file is provided
            switch (initMethod)
            {
                case RunSettings.InitializationMethods.ProgramControlled:
                    // Under program control, an initial file that came from upstream is kept.
                    // Without upstream data, any initial file is dropped.
                    if (!IsDataFromUpStream(context))
                        RemoveInitialConditionFile(context);
                    SetEntityPropertyCommand.InvokeAndWait(context, dataRef, "StartFromExistingData", true);
                    break;
                case RunSettings.InitializationMethods.SolverControlled:
                    RemoveInitialConditionFile(context);
                    SetEntityPropertyCommand.InvokeAndWait(context, dataRef, "StartFromExistingData", false);
                    break;
                case RunSettings.InitializationMethods.ProvideInitialSolution:
                    // Import the file
                    string file = runsettings.InitSolutionDataFile;
                    // With an empty file path there is nothing to import, and the project is not
                    // marked changed.
                    if (file != string.Empty)
                    {
                        ImportInitialDataInvoker.InvokeAndWait(context, this.Container.ContainerReference, file);
                        // An imported initial solution replaces any restart file, so the run
                        // starts from the imported data.
                        RemoveRestartFile(context, false);
                    }
                    else
                    {
                        updateProject = false;
                    }

                    break;
                default:
                    break;
            }

            // Refresh and modified signals go out only for a container in the Ready state.
            if (updateProject && containerState == State.Ready)
            {
                using (context.ContainerWriteLock(this.Container.ContainerReference))
                {
                    context.Project.SignalRefreshed(this.Container.ContainerReference);
                    context.Project.SignalModified(this.Container.ContainerReference);
                }
            }
        }

        /// <summary>
        /// Pass in a command context, update the data interpolation file generation flag and/or update solutionStatus
        /// </summary>
        public void UpdateInterpolationFileGenerationFlag(IFullContext context)
        {
            RunSettings runsettings = Utilities.GetRunSettings(this.Container.ContainerReference, context);
            var containerState = GetContainerState.InvokeAndWait(context, this.Container.ContainerReference);


            // When interpolation is turned on for a finished run with no interpolated file yet,
            // the status goes back to Computed, so the file can be produced.
            if (containerState == State.Ready && InterpolationDataFileReference == null && EnableDataInterpolation && solutionStatus == SolutionStatus.Finished)
            {
                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    SetProperty("solutionStatus", SolutionStatus.Computed);
                    Container.SignalModified();
                }
            }

            // Turning interpolation off detaches the stored file and unregisters it. The reference
            // is cleared under the lock before the file calls run outside it.
            if (InterpolationDataFileReference != null && !EnableDataInterpolation)
            {
                DataReference dataRef;
                using (context.ContainerWriteLock(Container.ContainerReference))
                {
                    dataRef = InterpolationDataFileReference;
                    InterpolationDataFileReference = null;
                }

                if (dataRef != null && dataRef.IsAlive)
                {
                    SourceDataObject.DisAssociateFileWithContainer(context, dataRef, Container.ContainerReference);
                    SourceDataObject.UnRegisterFile(context, dataRef, true, true);
                }
            }
        }

        private void ValidateSolutionPointResultsFileReferences(IFullContext context)
        {
            SolutionListManager solutionListManager = GetSolutionList(context);
            solutionListManager.RemoveInvalidSolutionPoints(context);
        }

        private static bool AllResultsFileReferencesValid(IFullContext context,
            IEnumerable<SolutionPoint> solutionPoints)
        {
            var resultsReferenceValid = true;
            foreach (var solutionPoint in solutionPoints)
            {
                // One point missing its case or data file makes the whole set invalid. An empty
                // set counts as valid.
                if (!IsResultsFileReferenceValid(context, solutionPoint.CaseFile) 
                    || !IsResultsFileReferenceValid(context, solutionPoint.DataFile))
                {
                    resultsReferenceValid = false;
                    break;
                }
                resultsReferenceValid = true;
            }
            return resultsReferenceValid;
        }

        private static bool IsResultsFileReferenceValid(IQueryContext context, DataReference fileReference)
        {
            // A null reference counts as invalid. It isn't passed to the query.
            return fileReference != null && IsFileRegisteredQuery.InvokeAndWait(context, fileReference);
        }

        /// <summary>
        /// Pass in a Query context, gets the data file name
        /// </summary>
        public string GetDataFileName(IQueryContext context)
        {
            return GetSolutionList(context).GetCurrentDataFile(context);
        }

        /// <summary>
        /// Pass in a Query context, gets the startFluent.bat file path in the pending folder
        /// </summary>
        public string GetPendingScriptPath(IQueryContext context)
        {
            return Path.Combine(GetSetupObject(context).GetWorkingDirectory(context), "startFluent.bat");
        }

        /// <summary>
        /// Pass in a Command context, imports the data (.dat and .cas) into solution directory. This method will be called when FastForward functionality is used.
        /// </summary>
        public void ImportFinalData(IFullContext context, string localFile, DataReference repoFile)
        {
            // Signals and the status change each take their own write lock before providers are
            // filled in and outputs are signalled.
            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                Container.SignalRefreshed();
                Container.SignalFilesRefreshed();
            }
            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                context.Project.SignalModified(Container.ContainerReference);
            }
            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                SetProperty("solutionStatus", SolutionStatus.Finished);
            }

            PopulateProviders(context);
            using (context.ContainerWriteLock(Container.ContainerReference))
            {
                Container.SignalOutputsGenerated();
            }

            SetupData setupdata = GetSetupObject(context);
            string wd = setupdata.GetWorkingDirectory(context);
            ImportedFile importedFile = Utilities.GetImportedFileObject(setupdata.Container.ContainerReference, context);

            // The mesh is copied next to the results in the working directory, so the solver finds
            // both in one place.
            DataReference sourceMeshfile = importedFile.MeshFile; 
            string sourceMeshLocation;
            // All the newly added data from ACT is Local, from repository or the file object
            using (context.ContainerReadLock(sourceMeshfile.Container))
            {
                sourceMeshLocation = (string)context.Project.GetProperty(sourceMeshfile, "Location");
            } 

            string destinationMeshLocation = Path.Combine(wd, Path.GetFileName(sourceMeshLocation));            

            // Design Point update check
            // When design point is updated, we need to caopy file to solver working directory as the file properties (local location)
            // will be updated by the PF system before context query. Use repofile instead.
            string sourceResultsLocation = repoFile == null ? Path.Combine(wd, Path.GetFileName(localFile)) : 
                Path.Combine(wd, Path.GetFileName(DataModelHelper.GetProperty<string>(CurrentContext.AsQueryContext, repoFile, "LocalLocation")));
            
            // Existing copies in the working directory are overwritten.
            FileSystem.CopyFile(sourceMeshLocation, destinationMeshLocation, DuplicateFileResolvePolicy.Replace);
            FileSystem.CopyFile(localFile ?? DataModelHelper.GetProperty<string>(CurrentContext.AsQueryContext, repoFile, "LocalLocation"), sourceResultsLocation, DuplicateFileResolvePolicy.Replace);

            // Imported data is registered as a single point at iteration 1 with zero time values.
            int iter = 1;
            float flowTime = 0.0f;
            int timeStep = 0;

            float crankAngle = 0.0f;

            RegisterCaseFile(context, destinationMeshLocation, iter, flowTime, timeStep, crankAngle);
            // The case file is made current before the data file is registered, and the same point
            // is made current again after it, so both files belong to iteration 1.
            GetSolutionList(context).SetCurrentSolutionPoint(context, iter, Container.ContainerReference);

            RegisterDataFile(context, sourceResultsLocation, repoFile, iter, flowTime, timeStep, crankAngle);
            GetSolutionList(context).SetCurrentSolutionPoint(context, iter, Container.ContainerReference);
            // The flag marks this point as imported rather than solved.
            GetSolutionList(context).GetCurrentPoint().IsImportedFinalData = true;

            // Write final Data file name to file.
            SaveImportedDataFileForRestart(context, sourceResultsLocation);
        }

        /// <summary>
        ///Method to create a new chart entity for global plots.
        /// </summary>
        /// <param name="context">Context of the solution container element</param>
        /// <returns>New ConvergenceChartEntity if there is no existing one </returns>
        public ConvergenceChartEntity CreateDefaultResidualMonitorChartifNeeded(IProtectedContext context)
        {
            // Create Residual chart if it does not exist
            ReadOnlyCollection<ConvergenceChartEntity> monitorCharts = Container.GetDataObjectsByType<ConvergenceChartEntity>();

            // A chart is reused only if its name matches the default chart. Otherwise a new
            // log-scale residual chart is created and becomes the default.
            if (DefaultChart != null)
            {
                foreach (ConvergenceChartEntity chart in monitorCharts)
                {
                    if (String.Equals(DefaultChart.Name, chart.SceneGraphChart.Name))
                    {
                        return chart;
                    }
                }
            }

            
            var chartRef = CreateMonitorChart.InvokeAndWait(context, Container.ContainerReference, LogBase.Log10, string.Empty, MonitorChartType.Residual);
            var defaultChart = context.Project.TryBind<ConvergenceChartEntity>(chartRef);

            DefaultChart = defaultChart.SceneGraphChart;
            AttachedSceneChart = defaultChart.SceneGraphChart;
            return defaultChart;           
        }

        /// <summary>
        ///Method to create a new chart entity for user define plots.
        /// </summary>
        /// <param name="context">Context of the solution container element</param>
        /// /// <param name="name">Name for the new chart.</param>
        /// /// <param name="parentName">Optional name of parent chart.</param>
        /// <returns>New ConvergenceChartEntity if there is no existing one </returns>
        public ConvergenceChartEntity CreateUserDefinedMonitorChartifNeeded(IProtectedContext context, string name, string parentName = null)
        {
            ReadOnlyCollection<ConvergenceChartEntity> monitorCharts = Container.GetDataObjectsByType<ConvergenceChartEntity>();
            // Create User Monitor chart if it does not exist

            foreach (ConvergenceChartEntity chart in monitorCharts)
            {
                // An empty user-defined chart is reused before any other. Failing that, a chart
                // whose display text matches the parent name is used. A null parent only matches a
                // chart with null display text.
                if (chart.ChartType == MonitorChartType.UserDefined && chart.Variables != null && chart.Variables.Count == 0)
                {
                    return chart;
                }
                else if (String.Equals(parentName, chart.DisplayText))
                    {
                    return chart;
                }
            }

            
            DataReference chartRef = CreateMonitorChart.InvokeAndWait(context, Container.ContainerReference, LogBase.None, string.Empty, MonitorChartType.UserDefined);
            ConvergenceChartEntity userChart = CurrentContext.AsQueryContext.Project.TryBind<ConvergenceChartEntity>(chartRef);
            // New user charts are tracked in UserMonitorCharts.
            UserMonitorCharts.Add(userChart.SceneGraphChart);

            return userChart;
        }

        /// <summary>
        ///Method used in updating within SceneGraphChartGenerator method UpdateChartVariables().
        /// </summary>
        /// <param name="context">Context of the solution container element.</param>
        /// <param name="chartName">NullOrEmpty if we need to access the default chart from ConvergenceManager entity.</param>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public void UpdateChart(IProtectedContext context, string chartName = null)
        {
            try
            {
                ConvergenceChartEntity chart = null;
                if (String.IsNullOrEmpty(chartName))
                {
                    chart = Utilities.GetChartEntityOfAttachedSceneChart(context, Container.ContainerReference);
                }
                else
                {
                    chart = Utilities.GetChartEntityOfAttachedSceneChart(context, Container.ContainerReference, chartName);
                }
                if (chart == null)
                {
                    // A name that matches no chart leaves the chart unchanged and skips the flag
                    // below.
                    return;
                }

                if (CurrentContext.IsCommandContext)
                {
                    using (CurrentContext.AsCommandContext.ContainerReadLock(Container.ContainerReference))
                    {
                        // inUpdateChart is set under the kind of lock the current context allows.
                        // The finally block clears it the same way.
                        inUpdateChart = true;
                    }

                }
                else if (CurrentContext.IsWriteContext)
                {
                    using (CurrentContext.AsWriteContext.ContainerReadLock(Container.ContainerReference))
                    {
                        inUpdateChart = true;
                    }

                }
                else
                {
                    inUpdateChart = true;
                }

                AxisContinuousEntity axisEntityY = context.Project.TryBind<AxisContinuousEntity>(chart.AxisY);

                foreach (DataReference dataRef in chart.Variables)
                {
                    ChartVariableEntity chartVariableEntity = null;
                    using (context.ContainerReadLock(dataRef.Container))
                    {
                        chartVariableEntity = context.Project.TryBind<ChartVariableEntity>(dataRef);
                    }

                    string displayName = chartVariableEntity.DisplayText;

                    var legendEntry = chartVariableEntity.SceneGraphLegendEntry as ChartLegendEntry;
                    VariableXY sceneVariable = chartVariableEntity.SceneGraphVariable as VariableXY;

                    // Keep the legend colours in line with the curve.
                    if (sceneVariable != null && sceneVariable.Style != null && sceneVariable.Style.ColorMap != null)
                    {
                        // The legend colours follow the curve colours, so the legend matches the
                        // line.
                        legendEntry.Style.ColorMap.Colors = sceneVariable.Style.ColorMap.Colors;
                    }

                    ChartVariableDataEntity variableDataEntity =
                    Utilities.GetChartVariableDataEntityByName(context, Container.ContainerReference, displayName);
                    AxisContinuousEntity axisEntityX = context.Project.TryBind<AxisContinuousEntity>(chart.AxisX);

                    XAxisQuantity xAxisQuantityType;
                    xAxisQuantityType = (XAxisQuantity)GetEntityPropertyQuery.InvokeAndWait(context, chart.AxisX, "QuantityName");
                    // decide on a iteration or flow time based on what the spec is set to
                    // if he has set to have flow time and we have flow time data, its okay
                    // else default to one we have.
                    if ((xAxisQuantityType == XAxisQuantity.Iteration) && (variableDataEntity.IterationData.Count > 0) ||
                           (xAxisQuantityType == XAxisQuantity.TimeStep) && (variableDataEntity.TimeStepData.Count > 0) ||
                           (xAxisQuantityType == XAxisQuantity.FlowTime) && (variableDataEntity.FlowTimeData.Count > 0))
                    {
                        axisEntityX.QuantityName = xAxisQuantityType;
                    }
                    else if (variableDataEntity.IterationData.Count > 0)
                    {
                        axisEntityX.QuantityName = XAxisQuantity.Iteration;
                    }
                    else if (variableDataEntity.TimeStepData.Count > 0)
                    {
                        axisEntityX.QuantityName = XAxisQuantity.TimeStep;
                    }
                    else if (variableDataEntity.FlowTimeData.Count > 0)
                    {
                        axisEntityX.QuantityName = XAxisQuantity.FlowTime;
                    }

                    // Delete zero values while plotting
                    SortedDictionary<double, double> yV = new SortedDictionary<double, double>(variableDataEntity.GetXYValues(axisEntityX.QuantityName));
                    // A point at x = 0 is dropped before plotting, so the curve starts at the
                    // first real step.
                    if (yV.ContainsKey(0.0))
                    {
                        yV.Remove(0.0);
                    }
                    // Update X Axis Title
                    SceneGraphChartGenerator.Instance.UpdateXLabelForSceneChart(context,
                                                chart.GetDataReference(), axisEntityX.QuantityName.ToString());
                    // Update curve values
                    SceneGraphChartGenerator.Instance.UpdateSceneCurve(context, chartVariableEntity,
                                                new List<double>(yV.Keys),   new List<double>(yV.Values));
                }

                if (!string.IsNullOrEmpty(axisEntityY.Title))
                {
                    // The Y label is set only when the axis has a title.
                    SceneGraphChartGenerator.Instance.UpdateYLabelForSceneChart(CurrentContext.AsCommandContext, chart.GetDataReference(), axisEntityY.Title);
                }
            }
            catch (Exception)
            {
            }
            finally
            {
                if (CurrentContext.IsCommandContext)
                {                    
                    using (CurrentContext.AsCommandContext.ContainerReadLock(Container.ContainerReference))
                    {
                        inUpdateChart = false;
                    }
                }
                else if (CurrentContext.IsWriteContext)
                {
                    using (CurrentContext.AsWriteContext.ContainerReadLock(Container.ContainerReference))
                    {
                        inUpdateChart = false;
                    }
                }
                else
                {
                    inUpdateChart = false;
                }
            }
        }

        /// <summary>
        ///Method used in SceneGraphChartGenerator method CreateChartVariablesDataEntities().
        /// </summary>
        /// <param name="context">Context of the solution container element.</param>
        /// <param name="variables">List of Chart variable names.</param>
        public void CreateChartVariablesDataEntitiesForCompatibility(IFullContext context, List<string> variables)
        {
            Dictionary<string, string> allVariables = new Dictionary<string, string>();

            ConvergenceChartEntity defaultChart = CreateDefaultResidualMonitorChartifNeeded(context);

            // Create ChartVariableEntity if it does not exist
            ReadOnlyCollection<ChartVariableDataEntity> chartVariables = Container.GetDataObjectsByType<ChartVariableDataEntity>();
            foreach (string var in variables)
            {
                if (Utilities.GetChartVariableDataEntityByName(context, Container.ContainerReference, var) == null)
                {
                    // Only names ending in "Residual" get a data entity here. Other names in the
                    // list are passed over.
                    if (var.EndsWith("Residual"))
                    {
                        using (context.ContainerWriteLock(Container.ContainerReference))
                        {
                            new ChartVariableDataEntity(var, Container, MonitorChartType.Residual, 0, "");
                        }

                    }
                }
            }
        }

        /// <summary>
        ///Method that creates data entities for charts which are used in SceneGraphChartGenerator method CreateChartVariablesDataEntities().
        /// </summary>
        /// <param name="context">Context of the solution container element.</param>
        ///  <param name="eventInfo">Requested monitors with their settings, to be used to initialize charts.</param>
        public void CreateChartVariablesDataEntities(IFullContext context, Dictionary<string, string> eventInfo)
        {
            Dictionary<string, string> allVariables = new Dictionary<string, string>();

            ConvergenceChartEntity defaultChart = CreateDefaultResidualMonitorChartifNeeded(context);

            // Create ChartVariableEntity if it does not exist
            int chartVariablesCount = 0;
            ChartVariableDataEntity chartVariable;
            string dimension;
            bool redimensionRequired = false;
            string type;
            string quantity;
            int index;
            ConvergenceChartEntity userChart;
            AxisContinuousEntity axisEntityY;
            AxisContinuousEntity axisEntityX;
            string flowTime;
            foreach (string var in eventInfo.Keys)
            {
                // The count rises for every key handled, whether or not it creates anything. So
                // after 100 keys this guard stops the loop on the 101st and warns once, and any
                // keys after it are never looked at.
                if (chartVariablesCount > 99)
                {
                    CommonUtilities.PublishStandardMessage(MessageType.Warning, typeof(Addin).ToString(),
                        Name, "More than 100 plot variables are detected but Solution Monitor will support only 100 plot variables",
                        "More than 100 plot variables are detected but Solution Monitor will support only 100 plot variables");
                    break;
                }
                chartVariable = Utilities.GetChartVariableDataEntityByName(context, Container.ContainerReference, var);

                allVariables = Utilities.AssocListToDictionary(eventInfo[var]);

                dimension = string.Empty;
                if (allVariables.ContainsKey("dimension"))
                {
                    dimension = allVariables["dimension"];
                }

                redimensionRequired = false;
                // A variable that already exists but has a different dimension is treated as new.
                // Further down it is removed from its user chart and added again, so its axis
                // title picks up the new dimension.
                if (chartVariable != null && !(chartVariable.VariableDimension.Equals(dimension)))
                {
                    redimensionRequired = true;
                }
                // The count goes up before the create check, so variables that already exist with
                // a matching dimension still use up one of the 100 slots.
                ++chartVariablesCount;
                if ((chartVariable == null) || (redimensionRequired == true))
                {
                    type = string.Empty;
                    if (allVariables.ContainsKey("type"))
                    {
                        // Each setting value keeps one leading character ahead of the word.
                        // Substring(1) drops it before the values are compared to "residual",
                        // "surfaces" and the other words below. An empty value would throw here.
                        type = allVariables["type"].Substring(1);
                        // Input with the plural "surfaces" is stored as "surface", so the chart
                        // title and parent name use the singular form.
                        if (type == "surfaces")
                            type = "surface";

                        quantity = string.Empty;
                        if (allVariables.ContainsKey("quantity"))
                        {
                            quantity = allVariables["quantity"].Substring(1);
                        }
                        index = -1;
                        if (allVariables.ContainsKey("index"))
                        {
                            // The invariant culture keeps the parse the same on every machine
                            // locale. A value that isn't a number throws and ends the whole loop.
                            index = Int32.Parse(allVariables["index"], CultureInfo.InvariantCulture);
                        }

                        // Create Chart Variable
                        using (context.ContainerWriteLock(Container.ContainerReference))
                        {
                            // Only residuals and variables that come with an "index" get a data
                            // entity. A user variable with no index still gets a chart variable
                            // below, but it has no data entity behind it.
                            if (type == "residual") // Residual charts
                                new ChartVariableDataEntity(var, Container, MonitorChartType.Residual, index, dimension);
                            else if (allVariables.ContainsKey("index"))   // plotted charts 
                                new ChartVariableDataEntity(var, Container, MonitorChartType.UserDefined, index, dimension);
                        }

                        if (type == "residual")
                        {
                            // Create residual chart
                            CreateChartVariable.InvokeAndWait(context, defaultChart.GetDataReference(), var, var, var);
                            
                        }
                        else
                        {
                            string parentName = null;
                            if (allVariables.ContainsKey("parent"))
                            {
                                // The first letter of the type is upper-cased to make the parent
                                // chart's display text. For example, type "surface" with parent
                                // "p1" gives "Surface: p1". CreateUserDefinedMonitorChartifNeeded
                                // then matches charts on this text.
                                parentName = type.Replace(type[0], Char.ToUpper(type[0])) + ": " + allVariables["parent"];
                            }
                            userChart = CreateUserDefinedMonitorChartifNeeded(context, var, parentName);

                            // If dimension is different, remove variable from chart and recreate
                            if (redimensionRequired)
                            {
                                // The old entry has to come off the chart before
                                // CreateChartVariable adds the same name again. Otherwise the
                                // chart would hold the variable twice.
                                userChart.RemoveVariable(context,var);
                            }

                            // Add the variable to the user monitor chart
                            CreateChartVariable.InvokeAndWait(context, userChart.GetDataReference(), var, var, var);

                            // Set the title of Y axis
                            userChart.DisplayText = (parentName == null ? type.Replace(type[0], Char.ToUpper(type[0])) + ": " + var : parentName);
                            axisEntityY = context.Project.TryBind<AxisContinuousEntity>(userChart.AxisY);
                            // The Y axis entity may not be bound yet. In that case the title is
                            // skipped for this pass.
                            if (axisEntityY == null)
                            {
                                System.Console.WriteLine("yAxis not created yet");
                            }
                            else
                            {
                                axisEntityY.Title = quantity;
                                // The dimension goes in square brackets only when it is present,
                                // for example "pressure[Pa]".
                                if (!string.IsNullOrWhiteSpace(dimension))
                                    axisEntityY.Title += "[" + dimension + "]";
                            }
                            // Set the x-axis type
                            if (allVariables.ContainsKey("x-axis"))
                            {
                                axisEntityX = context.Project.TryBind<AxisContinuousEntity>(userChart.AxisX);
                                flowTime = allVariables["x-axis"].Substring(1);
                                // Only the three known words change the X axis. Any other value
                                // leaves the chart's current quantity as it is.
                                if (String.Compare(flowTime, "flow-time") == 0)
                                    axisEntityX.QuantityName = XAxisQuantity.FlowTime;
                                else
                                    if (String.Compare(flowTime, "time-step") == 0)
                                        axisEntityX.QuantityName = XAxisQuantity.TimeStep;
                                    else
                                        if (String.Compare(flowTime, "iteration") == 0)
                                            axisEntityX.QuantityName = XAxisQuantity.Iteration;
                            }
                        }
                    }
                }

            }

        }
    }
}
