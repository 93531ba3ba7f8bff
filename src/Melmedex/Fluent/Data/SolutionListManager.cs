/*
 * Keeps the history of solver solution points for one solution container, each point pairing a
 * registered case file and data file with its time step, flow time, crank angle and unsteady flag.
 * Points live in a dictionary keyed by iteration numbers written as invariant-culture strings, and
 * _currentIteration names the active one, with -1 meaning none. RegisterCaseFile and
 * RegisterDataFile add, re-key or replace points as files are written, and they move later points
 * into _oldSolutionPoints through ClearPostCurrentFiles. RestrictToMaxAllowed then caps the list
 * size. The remaining methods report file names to skip for design point duplication or archiving,
 * and render points as Scheme list strings for the solver side.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Melmedex.Core.Commands;
using Melmedex.Core.Commands.Standard;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.FileManagement;
using Melmedex.Core.FileManagement.Queries;
using Melmedex.Core.FileManagement.Commands;
using Melmedex.Fluent.Common;
using Melmedex.Core.DataModel.ProjectSystem;
using System.Collections.ObjectModel;
using Melmedex.Core.DataModel.DataObjects;
using ParameterSpecs=Melmedex.ProjectSchematic.Data;

namespace Melmedex.Fluent.Data
{
    /// <summary>
    /// Marked as a data entity that is not parameterizable. Its three fields are the only state,
    /// and the Spec-annotated properties expose the same instances that the methods mutate.
    /// </summary>
    [DataEntity(IsParameterizable = false)]
    public class SolutionListManager
    {
        #region Fields
                
        /// <summary>
        /// Every sort, comparison and trim parses these keys back to int with the invariant
        /// culture. A key that is not an integer string makes int.Parse throw in
        /// RestrictToMaxAllowed, ClearPostCurrentFiles, the Scheme builders and IsFinalSolution.
        /// </summary>
        private Dictionary<string, SolutionPoint> _solutionPoints = null;
        /// <summary>
        /// When this is not -1, GetCurrentPoint, the Register methods and the current-file getters
        /// index the dictionary with it directly. It must therefore name an existing key, or those
        /// lookups throw KeyNotFoundException.
        /// </summary>
        private int _currentIteration = -1;

        /// <summary>
        /// Holds points displaced from the active list. Their files stay listed as skipped for
        /// duplication and archiving until ClearOldSolutionPoint disposes of them.
        /// </summary>
        private List<SolutionPoint> _oldSolutionPoints = null;

        #endregion

        #region Properties

        /// <summary>
        /// The getter hands out the live dictionary, and the setter replaces it wholesale. Callers
        /// share state with every method here, and changes through either route are seen
        /// immediately.
        /// </summary>
        [Spec(Access=SpecAccess.Restricted)]
        public Dictionary<string, SolutionPoint> SolutionPoints
        {
            get { return this._solutionPoints; }
            set { this._solutionPoints = value; }
        }

        /// <summary>
        /// Same field as GetCurrentSolutionPointId. Setting it here skips the existence check that
        /// SetCurrentSolutionPoint performs.
        /// </summary>
        [Spec(Access = SpecAccess.Restricted)]
        public int CurrentPoint
        {
            get { return this._currentIteration; }
            set { this._currentIteration = value; }
        }

        [Spec(Access = SpecAccess.Restricted)]
        public List<SolutionPoint> OldSolutionPoints
        {
            get { return this._oldSolutionPoints; }
            set { this._oldSolutionPoints = value; }
        }

        /// <summary>
        /// A value of zero or less turns trimming off in RestrictToMaxAllowed. A positive value
        /// keeps only that many of the highest iterations.
        /// </summary>
        public int MaxAllowed
        {
            get; set;
        }
        #endregion Properties

        #region Constructor
        /// <summary>
        /// Starts empty with no current point and no size cap, so RegisterCaseFile's first call
        /// creates a fresh SolutionPoint.
        /// </summary>
        public SolutionListManager()
        {
            this._solutionPoints = new Dictionary<string, SolutionPoint>();

            this._oldSolutionPoints = new List<SolutionPoint>();
            this._currentIteration = -1;
            MaxAllowed = 0;
        }

        #endregion Constructors

        #region Private Methods

        /// <summary>
        /// Resolves a path to its registered DataReference first. An unregistered path yields null
        /// without scanning the points.
        /// </summary>
        private SolutionPoint FindCaseFile(IQueryContext context, string caseFile)
        {
            DataReference file = GetRegisteredFileQuery.InvokeAndWait(context, caseFile);
            if (file == null)
                return null;
            return FindCaseFile(context, file);
        }

        /// <summary>
        /// Compares references with ==, not paths, and returns the first matching active point in
        /// dictionary enumeration order. Old points are not searched.
        /// </summary>
        private SolutionPoint FindCaseFile(IQueryContext context, DataReference caseFileRef)
        {
            foreach (KeyValuePair<string, SolutionPoint> pair in this._solutionPoints)
            {
                if (pair.Value.CaseFile == caseFileRef)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Data-file counterpart of the path overload above. It returns null when the path is not
        /// registered.
        /// </summary>
        private SolutionPoint FindDataFile(IQueryContext context, string dataFile)
        {
            DataReference file = GetRegisteredFileQuery.InvokeAndWait(context, dataFile);
            if (file == null)
                return null;

            return FindDataFile(context, file);
        }

        /// <summary>
        /// Same linear scan as the case-file version, but matching on DataFile.
        /// </summary>
        private SolutionPoint FindDataFile(IQueryContext context, DataReference dataFileRef)
        {
            foreach (KeyValuePair<string, SolutionPoint> pair in this._solutionPoints)
            {
                if (pair.Value.DataFile == dataFileRef)
                {
                    return pair.Value;
                }
            }

            return null;
        }

        /// <summary>
        /// Keeps the MaxAllowed highest iterations. Example with MaxAllowed 2 and keys
        /// "3","7","12": the keys become [3,7,12] after the numeric sort and [12,7,3] after the
        /// reverse, so the loop starting at index 2 removes only 3. Sorting as strings would have
        /// put "12" before "3".
        /// </summary>
        private void RestrictToMaxAllowed(IProtectedContext context)
        {
            if ((MaxAllowed > 0) && (_solutionPoints.Count > MaxAllowed))
            {
                List<int> keys = new List<int>();
                foreach (string sltnPointIndex in _solutionPoints.Keys)
                {
                    keys.Add(int.Parse(sltnPointIndex, System.Globalization.CultureInfo.InvariantCulture));
                }

                keys.Sort();
                keys.Reverse();
                for (int i = MaxAllowed; i < keys.Count; i++)
                {
                    // Files of a trimmed point are cleared with deletion before the entry leaves
                    // the dictionary. Trimmed points do not go to _oldSolutionPoints.
                    _solutionPoints[keys[i].ToString(System.Globalization.CultureInfo.InvariantCulture)].ClearAll(context, true);
                    this._solutionPoints.Remove(keys[i].ToString(System.Globalization.CultureInfo.InvariantCulture));
                }
            }
        }

        #endregion Private Methods

        #region Public Methods

        /// <summary>
        /// Returns null when there is no current point. It throws if _currentIteration names a
        /// missing key.
        /// </summary>
        public SolutionPoint GetCurrentPoint()
        {
            if (_currentIteration == -1)
                return null;
            return _solutionPoints[_currentIteration.ToString(System.Globalization.CultureInfo.InvariantCulture)];
        }

        public int GetCurrentSolutionPointId()
        {
            return _currentIteration;
        }

        /// <summary>
        /// Returns the live dictionary, not a copy.
        /// </summary>
        public Dictionary<string, SolutionPoint> GetSolutionPoints()
        {
            return this._solutionPoints;
        }

        /// <summary>
        /// Moves the current point to a new iteration key while updating its timing. Example: with
        /// current 10 and a call with 15, the point at "10" gets the new time step and flow time
        /// and is stored at "15", then "10" is removed and current becomes 15. With the same
        /// iteration, the point is just updated in place.
        /// </summary>
        public void UpdateCurrentSolutionPoint(int currentIteration,float currentFlowTime,int currentTimeStep)
        {
            SolutionPoint sol = _solutionPoints[_currentIteration.ToString(System.Globalization.CultureInfo.InvariantCulture)];
            sol.TimeStep = currentTimeStep;
            sol.FlowTime = currentFlowTime;
            // The point is stored under the new key before the old key is removed, so the entry is
            // never absent from the dictionary in between.
            _solutionPoints[currentIteration.ToString(System.Globalization.CultureInfo.InvariantCulture)] = sol;
            if (_currentIteration != currentIteration)
            {
                _solutionPoints.Remove(_currentIteration.ToString(System.Globalization.CultureInfo.InvariantCulture));
                _currentIteration = currentIteration;
            }
        }

        /// <summary>
        /// When design points are updated sequentially with a geometry update first, returns the data files
        /// registered to the data container that are not yet in the given list, so they can be skipped too.
        /// </summary>
        public List<string> GetRestartDataFileIfPossible(IQueryContext context, DataContainerReference dataContainer, List<string> files)
        {
            // Acts only when the design point update settings have "Geometry" as the first
            // PreRSMUpdate entry and a Sequential UpdateOrder. In every other case the list stays
            // empty.
            bool isGeometryUpdate = false;
            List<string> dataFiles = new List<string>();
            try
            {
                DataReference sett = ProjectSchematic.Queries.GetDesignPointUpdateSettingsQuery.InvokeAndWait(context);
                string str = ((string[])GetEntityPropertyQuery.InvokeAndWait(context, sett, "PreRSMUpdate"))[0];
                ParameterSpecs.DesignPointUpdateOrder order = (ParameterSpecs.DesignPointUpdateOrder)GetEntityPropertyQuery.InvokeAndWait(context, sett, "UpdateOrder");

                isGeometryUpdate = str == "Geometry" && order == ParameterSpecs.DesignPointUpdateOrder.Sequential;
                if (isGeometryUpdate)
                {
                    // Walks every file registered to the container. It keeps those that
                    // FileTypeManager classifies as Data and that the caller's list does not
                    // already hold.
                    DataReferenceSet dataFileRef = GetFilesForContainerQuery.InvokeAndWait(context, dataContainer);
                    foreach (DataReference fileref in dataFileRef)
                    {
                        string fileName = (string)GetEntityPropertyQuery.InvokeAndWait(context, fileref, "Location");
                        FileType aType = FileTypeManager.Instance.GetFileType(context, fileName);
                        if ((aType == FileType.Data) && (!files.Contains(fileName)))
                        {
                            dataFiles.Add(fileName);
                        }
                    }
                }
            }
            catch (Exception ex)
            { //just to make sure any exeption that are not surfaced are not crashing anything else.
            }
            return dataFiles;
        }

        /// <summary>
        /// To determine all the file names, which should be skipped for DesignPoint Duplication for current solution point
        /// </summary>
        public List<string> FilesToSkipForDesignPointDuplication(IQueryContext context, SolutionData sol)
        {
            // Builds file paths only when the solution container or its setup container has
            // parameters. Otherwise it returns an empty list.
            List<string> filesToSkipForDesignPointDuplication = new List<string>();
            string fileName = "";
            DataReference restartData = null;
            DataReference currentdataFile = null;
            Dictionary<string, List<Guid>> dataConnections = new Dictionary<string, List<Guid>>();

            // The setup may be null, and then only the solution's own parameters decide whether
            // work is done.
            SetupData setup = sol.GetSetupObject(context);

            // Modified the function call to use Parameter Manager
            DataReferenceSet solutionParams = ParameterManager.Queries.GetAllParametersForContainerQuery.InvokeAndWait(context, sol.Container.ContainerReference);

            DataReferenceSet setupParams = null;

            // Modified the function call to use Parameter Manager
            if (setup != null)
                setupParams = ParameterManager.Queries.GetAllParametersForContainerQuery.InvokeAndWait(context, setup.Container.ContainerReference);

            if ((solutionParams != null && solutionParams.Count > 0) ||
                (setupParams != null && setupParams.Count > 0))
            {
                // Restart reference and data connections are read under the solution container's
                // read lock. The file queries after the block run without it.
                using (context.ContainerReadLock(sol.Container.ContainerReference))
                {
                    restartData = sol.RestartDataReference;
                    dataConnections = sol.DataConnections;
                }

                // check if this solution has any old solution points
                // if it does, find the files for each of them and skip
                // these files too
                foreach (SolutionPoint sprevious in _oldSolutionPoints)
                {
                    // Old points contribute only files whose references are non-null and still
                    // alive. This lets stale references be skipped without a query.
                    if (sprevious.CaseFile != null && sprevious.CaseFile.IsAlive)
                    {
                        fileName = (string)GetEntityPropertyQuery.InvokeAndWait(context, sprevious.CaseFile, "Location");
                        filesToSkipForDesignPointDuplication.Add(fileName);
                    }

                    if (sprevious.DataFile != null && sprevious.DataFile.IsAlive)
                    {
                        fileName = (string)GetEntityPropertyQuery.InvokeAndWait(context, sprevious.DataFile, "Location");
                        filesToSkipForDesignPointDuplication.Add(fileName);
                    }
                }

                foreach (KeyValuePair<string, SolutionPoint> pair in _solutionPoints)
                {
                    // A case file shared by several points is added once. The data file is
                    // appended without that check.
                    fileName = (string)GetEntityPropertyQuery.InvokeAndWait(context, pair.Value.CaseFile, "Location");
                    if (!filesToSkipForDesignPointDuplication.Contains(fileName))
                        filesToSkipForDesignPointDuplication.Add(fileName);

                    fileName = (string)GetEntityPropertyQuery.InvokeAndWait(context, pair.Value.DataFile, "Location");
                    filesToSkipForDesignPointDuplication.Add(fileName);
                }

                // The restart data file is listed only if it is still among the currently
                // registered files.
                if (restartData != null && restartData.IsAlive)
                {
                    DataReferenceSet registeredFiles = GetCurrentRegisteredFilesQuery.InvokeAndWait(context);
                    bool currentFileRegistered = registeredFiles.Contains(restartData);
                    if (currentFileRegistered)
                    {
                        fileName = (string)GetEntityPropertyQuery.InvokeAndWait(context, restartData, "Location");
                        filesToSkipForDesignPointDuplication.Add(fileName);
                    }
                }

                if (currentdataFile != null && currentdataFile.IsAlive)
                {
                    DataReferenceSet registeredFiles = GetCurrentRegisteredFilesQuery.InvokeAndWait(context);
                    bool currentFileRegistered = registeredFiles.Contains(currentdataFile);
                    if (currentFileRegistered)
                    {
                        fileName = (string)GetEntityPropertyQuery.InvokeAndWait(context, currentdataFile, "Location");
                        filesToSkipForDesignPointDuplication.Add(fileName);
                    }
                }

                // The monitor file is looked for in the directory of the first listed path. It is
                // added only if it exists on disk.
                if (filesToSkipForDesignPointDuplication.Count > 0)
                {
                    string solutionMonitorFile = System.IO.Path.Combine(System.IO.Path.GetDirectoryName(filesToSkipForDesignPointDuplication[0]), "SolutionMonitor.gz");
                    if (System.IO.File.Exists(solutionMonitorFile))
                        filesToSkipForDesignPointDuplication.Add(solutionMonitorFile);
                }

                // Passing the list built so far means restart data files already named above are
                // not added twice.
                var dataFiles = GetRestartDataFileIfPossible(context, sol.Container.ContainerReference, filesToSkipForDesignPointDuplication);
                if (dataFiles.Count > 0)
                    filesToSkipForDesignPointDuplication.AddRange(dataFiles);

                //if this is frozen design point, then we will have atleast one current datafile and case file,
                //of which datafile has to be skipped.
                string currentDataFileName = GetCurrentDataFile(context);
                // Runs after every addition, so the current data file is removed by RemoveAll even
                // if several steps listed it, and it is kept for duplication.
                if (!String.IsNullOrEmpty(currentDataFileName))
                    filesToSkipForDesignPointDuplication.RemoveAll(f => f == currentDataFileName);

                //Incase of CoSimulation component we need to preserve the input case file
                if (dataConnections != null && dataConnections.ContainsKey("FluentCase") && !String.IsNullOrEmpty(GetCurrentCaseFile(context)))
                    filesToSkipForDesignPointDuplication.Remove(GetCurrentCaseFile(context));
            }
            return filesToSkipForDesignPointDuplication;
        }

        /// <summary>
        /// Returns all the file names that needs to be skipped for archving for current solution point
        /// </summary>
        public List<string> FilesToSkipForProjectArchive(IQueryContext context, FileCategory fileKind)
        {
            // The list starts with the files of all old points, null references excepted. Unlike
            // the duplication list, liveness is not checked here.
            List<string> filesToSkipForProjectArchive = new List<string>();
            string fileName ="";

            // check if this solution has any old solution points
            // if it does, find the files for each of them and skip
            // these files too

            foreach (SolutionPoint sprevious in _oldSolutionPoints)
            {
                if (sprevious.CaseFile != null)
                {
                    fileName = (string)GetEntityPropertyQuery.InvokeAndWait(context, sprevious.CaseFile, "Location");
                    filesToSkipForProjectArchive.Add(fileName);
                }

                if (sprevious.DataFile != null)
                {
                    fileName = (string)GetEntityPropertyQuery.InvokeAndWait(context, sprevious.DataFile, "Location");
                    filesToSkipForProjectArchive.Add(fileName);
                }
            }

            // for all the solution points that we can restart from
            // we need to make sure the case and data files are not skipped
            // while archiving.
            foreach (KeyValuePair<string, SolutionPoint> pair in _solutionPoints)
            {
                // The while loops strip every occurrence of an active point's file. An old point
                // may share a file with an active one and may have added it more than once, and
                // List.Remove drops only one copy per call.
                fileName = (string)GetEntityPropertyQuery.InvokeAndWait(context, pair.Value.CaseFile, "Location");
                if (filesToSkipForProjectArchive.Contains(fileName))
                {
                    while (filesToSkipForProjectArchive.Contains(fileName))
                    {
                        filesToSkipForProjectArchive.Remove(fileName);
                    }
                }
                fileName = (string)GetEntityPropertyQuery.InvokeAndWait(context, pair.Value.DataFile, "Location");
                if (filesToSkipForProjectArchive.Contains(fileName))
                {
                    while (filesToSkipForProjectArchive.Contains(fileName))
                    {
                        filesToSkipForProjectArchive.Remove(fileName);
                    }
                }
            }

            // The CaseData bit test requires all bits of FileCategory.CaseData to be set in
            // fileKind. When that holds, the active points' case and data files are put back in
            // the skip list. Example: an old point and an active point sharing A.cas leave A.cas
            // out of the list after the loop above, but in it when CaseData is requested.
            if ((fileKind & FileCategory.CaseData) == FileCategory.CaseData)
            {
                foreach (KeyValuePair<string, SolutionPoint> pair in _solutionPoints)
                {
                    fileName = (string)GetEntityPropertyQuery.InvokeAndWait(context, pair.Value.CaseFile, "Location");
                    filesToSkipForProjectArchive.Add(fileName);
                    fileName = (string)GetEntityPropertyQuery.InvokeAndWait(context, pair.Value.DataFile, "Location");
                    filesToSkipForProjectArchive.Add(fileName);
                }
            }

            return filesToSkipForProjectArchive;
        }

        /// <summary>
        /// Detaches each present file of the point from the container. A point with neither file
        /// does nothing.
        /// </summary>
        public static void DissociatewithContainer(IProtectedContext context, SolutionPoint solPoint, DataContainerReference dataContRef)
        {
            if (solPoint.CaseFile != null)
            {
                SourceDataObject.DisAssociateFileWithContainer(context, solPoint.CaseFile, dataContRef);
            }
            if (solPoint.DataFile != null)
            {
                SourceDataObject.DisAssociateFileWithContainer(context, solPoint.DataFile, dataContRef);
            }
        }

        /// <summary>
        /// Detaches, clears with deletion and finally forgets every old point. The list is emptied
        /// after the loop because it cannot be modified while being enumerated.
        /// </summary>
        public void ClearOldSolutionPoint(IProtectedContext context, DataContainerReference dataContRef)
        {
            foreach (SolutionPoint sprevious in _oldSolutionPoints)
            {
                DissociatewithContainer(context, sprevious, dataContRef);
                sprevious.ClearAll(context, true);
            }
            _oldSolutionPoints.Clear();
        }

        /// <summary>
        /// Clears all the solution points that are been recorded.
        /// </summary>
        public void ClearAllPoints(IProtectedContext context, bool deleteFiles, DataContainerReference dataContRef)
        {
            // The "ClearOldSolutions" preference forces deletion even when the caller passed
            // false.
            PrintSolutionPoints("Before ClearAllPoints");
            bool clearPrevious = (bool)Melmedex.Core.Preference.Queries.GetPreferenceValueQuery.InvokeAndWait(context, "ClearOldSolutions");
            if (clearPrevious)
            {
                deleteFiles = true;
            }

            // Without deletion, each point is detached and its dependencies dropped, then kept in
            // _oldSolutionPoints so its files are still reported by the skip-list methods.
            if (deleteFiles == false)
            {
                foreach (SolutionPoint sol in _solutionPoints.Values)
                {
                    DissociatewithContainer(context, sol, dataContRef);
                    sol.DeleteAllDependency(context);
                    _oldSolutionPoints.Add(sol);
                }
            }
            else
            {
                // With deletion, active points are cleared and the old points are purged as well,
                // so no earlier history survives.
                foreach (SolutionPoint sol in _solutionPoints.Values)
                {
                    DissociatewithContainer(context, sol, dataContRef);
                    sol.ClearAll(context, deleteFiles);
                }
                ClearOldSolutionPoint(context, dataContRef);
            }

            // Both branches end with no active points and no current iteration.
            _solutionPoints.Clear();
            this._currentIteration = -1;

            PrintSolutionPoints("After ClearAllPoints");
        }

        /// <summary>
        /// Moves every point with an iteration above the current one into the old list. Example:
        /// with current 20 and keys 10, 20 and 30, only 30 is detached and moved. Moved points are
        /// not cleared here.
        /// </summary>
        public void ClearPostCurrentFiles(IProtectedContext context, DataContainerReference dataContRef)
        {
            PrintSolutionPoints("Before ClearPostCurrentFiles");
            if (_currentIteration == -1)
            {
                // With no current point, every point counts as later, so this delegates to
                // ClearAllPoints without deletion. The preference can still force deletion there.
                ClearAllPoints(context, false, dataContRef);
                return;
            }

            List<string> keysToRemove = new List<string>();
            foreach (KeyValuePair<string, SolutionPoint> pair in _solutionPoints)
            {
                if (int.Parse(pair.Key, System.Globalization.CultureInfo.InvariantCulture) > _currentIteration)
                {
                    DissociatewithContainer(context, pair.Value, dataContRef);
                    _oldSolutionPoints.Add(pair.Value);
                    keysToRemove.Add(pair.Key);
                }
            }

            // Keys are collected first and removed after the loop, because removing from a
            // Dictionary during its enumeration throws.
            foreach (string key in keysToRemove)
                this._solutionPoints.Remove(key);

            PrintSolutionPoints("After ClearPostCurrentFiles");
        }
        
        /// <summary>
        /// Remove the entries that do not point to any valid solution file.
        /// </summary>
        public void RemoveInvalidSolutionPoints(IQueryContext context)
        {
            // A point stays only if both its case and data references are non-null and registered.
            // The data file is queried only when the case file passes.
            List<string> invalidIterations = new List<string>();
            foreach (string iterations in _solutionPoints.Keys)
            {
                bool isCaseDataAlive;
                DataReference caseRef = _solutionPoints[iterations].CaseFile;
                DataReference dataRef = _solutionPoints[iterations].DataFile;
                isCaseDataAlive = (caseRef != null) && IsFileRegisteredQuery.InvokeAndWait(context, caseRef, null);
                if (isCaseDataAlive)
                {
                    isCaseDataAlive = (dataRef != null) && IsFileRegisteredQuery.InvokeAndWait(context, dataRef, null);
                }

                if (!isCaseDataAlive)
                    invalidIterations.Add(iterations);
            }

            foreach (string invalidIteration in invalidIterations)
                _solutionPoints.Remove(invalidIteration);

            if (_solutionPoints.Count > 0)
            {
                // A surviving current point is kept. Otherwise current moves to the highest
                // remaining iteration. Example: with remaining keys 5, 40 and 12 and a current 33
                // that was removed, current becomes 40.
                if ((_currentIteration == -1) || (!_solutionPoints.ContainsKey(_currentIteration.ToString())))
                {
                    List<int> keys = new List<int>();
                    foreach (string sltnPointIndex in _solutionPoints.Keys)
                    {
                        keys.Add(int.Parse(sltnPointIndex, System.Globalization.CultureInfo.InvariantCulture));
                    }

                    keys.Sort();
                    _currentIteration = keys[keys.Count - 1];
                }
            }
            else
            {
                // Nothing survived, so the state is reset to the empty form used elsewhere, with
                // current at -1.
                _solutionPoints.Clear();
                _currentIteration = -1;
            }
        }

        /// <summary>
        /// for some cases we want to update the solution point list it contains reference to solution files/od that are not the ones just copied
        /// we need to find out these files and update the file reference in the solutionpoint. We are also checking if we have a datafile for 
        /// the non-current solution all current solution are needed to for restart, and a datafile alone is of no use.
        /// </summary>
        public void FixFileReferenceOnDPChange(IQueryContext context, ReadOnlyCollection<DataReference> fileReferencesToRemap, string targetDesignPointDirectoryName)
        {
            // Each point remaps its own references to the target design point directory. A point
            // that reports false is dropped.
            List<string> invalidIterations = new List<string>();
            foreach (string iterations in _solutionPoints.Keys)
            {
                if (_solutionPoints[iterations].FixFileReferenceOnDPChange(context, fileReferencesToRemap, targetDesignPointDirectoryName) == false)
                    invalidIterations.Add(iterations);
            }

            foreach (string invalidIteration in invalidIterations)
                _solutionPoints.Remove(invalidIteration);

            // Unlike RemoveInvalidSolutionPoints, current is always reset to the highest remaining
            // iteration, even if the previous current point survived.
            if (_solutionPoints.Count > 0)
            {
                List<int> keys = new List<int>();
                foreach (string sltnPointIndex in _solutionPoints.Keys)
                {
                    keys.Add(int.Parse(sltnPointIndex, System.Globalization.CultureInfo.InvariantCulture));
                }

                keys.Sort();
                _currentIteration = keys[keys.Count - 1];
            }
            else
            {
                _solutionPoints.Clear();
                _currentIteration = -1;
            }
        }

        /// <summary>
        /// Does nothing when there is no current point. The current point itself cannot be deleted.
        /// A missing iteration is only reported on the console.
        /// </summary>
        public void DeleteSolutionPoint(IProtectedContext context, int iteration, bool deleteFiles)
        {
            PrintSolutionPoints("Before DeleteSolutionPoint");
            if (_currentIteration == -1)
            {
                return;
            }

            if (_currentIteration == iteration)
            {
                Console.WriteLine(" Can't delete current solution point\n");
                return;
            }

            if (_solutionPoints.ContainsKey(iteration.ToString(System.Globalization.CultureInfo.InvariantCulture)))
            {
                // Files are cleared before the entry is removed, and deleteFiles decides whether
                // they are deleted.
                _solutionPoints[iteration.ToString(System.Globalization.CultureInfo.InvariantCulture)].ClearAll(context, deleteFiles);
                this._solutionPoints.Remove(iteration.ToString(System.Globalization.CultureInfo.InvariantCulture));
            }
            else
            {
                Console.WriteLine(" No solution data available for Iteration " + iteration);
            }
        }

        public void Duplicate(IProtectedContext context, string systemName, string destinationDirectory)
        {
        }

        /// <summary>
        /// True only when the path is registered and an active point refers to that exact
        /// reference.
        /// </summary>
        public bool IsCaseFileRegistered(IQueryContext context, string caseFile)
        {
            return FindCaseFile(context, caseFile) != null;
        }

        /// <summary>
        /// Same test as IsCaseFileRegistered, but for data files.
        /// </summary>
        public bool IsDataFileRegistered(IQueryContext context, string dataFile)
        {
            return FindDataFile(context, dataFile) != null;
        }



        /// <summary>
        /// Any value other than -1 must be an existing key, or InvalidOperationException is thrown
        /// and current stays unchanged. Passing -1 clears the current point.
        /// </summary>
        public void SetCurrentSolutionPoint(IFullContext context, int iterations, DataContainerReference solutionContainer)
        {
            PrintSolutionPoints("Before SetCurrentSolutionPoint");
            if (iterations != -1)
            {
                SolutionPoint sltPoint = null;
                _solutionPoints.TryGetValue(iterations.ToString(System.Globalization.CultureInfo.InvariantCulture), out sltPoint);
                if (sltPoint == null)
                {
                    throw new InvalidOperationException("Unable to set current solution point");
                }
            }
            _currentIteration = iterations;

            // The project is signalled as modified under a write lock on every successful call,
            // even when the iteration did not change.
            using (context.ContainerWriteLock(solutionContainer))
            {
                context.Project.SignalModified(solutionContainer);
            }
            PrintSolutionPoints("After SetCurrentSolutionPoint");
        }

        /// <summary>
        /// The first point whose case reference matches becomes current, and the early return skips
        /// the trailing print call. With no match, a non-empty list throws, while an empty list
        /// leaves current untouched.
        /// </summary>
        public void SetCurrentCaseFile(DataReference caseFileRef)
        {
            PrintSolutionPoints("Before SetCurrentCaseFile");
            foreach (KeyValuePair<string, SolutionPoint> pair in this._solutionPoints)
            {
                if (pair.Value.CaseFile == caseFileRef)
                {
                    _currentIteration = int.Parse(pair.Key, System.Globalization.CultureInfo.InvariantCulture);
                    return;
                }
            }
            if (this._solutionPoints.Count > 0)
                throw new InvalidOperationException("Cannot read a case file that is not registered.");
            PrintSolutionPoints("After SetCurrentCaseFile");
        }

        /// <summary>
        /// set it to a data file that is already registered.
        /// Similar to the function in SetCurrentCaseFile()
        /// </summary>
        public void SetCurrentDataFile(DataReference dataFileRef)
        {
            PrintSolutionPoints("Before SetCurrentDataFile");
            foreach (KeyValuePair<string, SolutionPoint> pair in this._solutionPoints)
            {
                if (pair.Value.DataFile == dataFileRef)
                {
                    _currentIteration = int.Parse(pair.Key, System.Globalization.CultureInfo.InvariantCulture);
                    return;
                }
            }
            if (this._solutionPoints.Count > 0)
                throw new InvalidOperationException("Cannot read a data file that is not registered.");
            PrintSolutionPoints("After SetCurrentDataFile");
        }

        public void RegisterCaseFile(IProtectedContext context, string caseFile, int iterations, double flowTime, int timeStep, float crankAngle, bool unsteady, DataContainerReference dataContRef)
        {
            PrintSolutionPoints("Before RegisterCaseFile");
            //check if we are doing the initialization,we will clear all the current solution points if it is a fresh solution.
            if ( (_currentIteration > iterations) && (timeStep <= 0) )
            {
                ClearAllPoints(context, false, dataContRef);
            }

            // Same iteration as the current point: its old files are released without deletion and
            // replaced by the new case file in place.
            if (_currentIteration == iterations)
            {
                //save the case file for current iteration.
                //this may happen when we do a write case and then write data for the the same iteration.
                _solutionPoints[iterations.ToString(System.Globalization.CultureInfo.InvariantCulture)].ClearAll(context, false); //clear the old data file and case file
                _solutionPoints[iterations.ToString(System.Globalization.CultureInfo.InvariantCulture)].SetCaseFile(context, caseFile, null, dataContRef);
                _solutionPoints[iterations.ToString(System.Globalization.CultureInfo.InvariantCulture)].TimeStep = timeStep;
                _solutionPoints[iterations.ToString(System.Globalization.CultureInfo.InvariantCulture)].FlowTime = flowTime;
                _solutionPoints[iterations.ToString(System.Globalization.CultureInfo.InvariantCulture)].CrankAngle = crankAngle;
                // In this branch the unsteady flag comes from the time step's sign, with negative
                // meaning steady. The unsteady argument is not used here.
                if (timeStep < 0)
                {
                    _solutionPoints[iterations.ToString(System.Globalization.CultureInfo.InvariantCulture)].Unsteady = false;
                }
                else
                {
                    _solutionPoints[iterations.ToString(System.Globalization.CultureInfo.InvariantCulture)].Unsteady = true;
                }
            }
            else
            {
                // A new iteration first retires all points after the current one. The new point is
                // then either blank or copied from the current point.
                ClearPostCurrentFiles(context, dataContRef);
                SolutionPoint sltPoint = null;
                //the case does not exists. We need a new solution point for this.
                if(_currentIteration == -1)
                {
                    sltPoint = new SolutionPoint();    
                }
                else
                {
                    sltPoint = new SolutionPoint(context, _solutionPoints[_currentIteration.ToString(System.Globalization.CultureInfo.InvariantCulture)]);
                }
                
                // Clears whatever file references the copy brought along before the new case file
                // is attached.
                sltPoint.ClearAll(context, false); //clear old data file and case file if any
                sltPoint.SetCaseFile(context, caseFile, null, dataContRef);
                sltPoint.TimeStep = timeStep;
                sltPoint.FlowTime = flowTime;
                sltPoint.Unsteady = unsteady;
                sltPoint.CrankAngle = crankAngle;
                _solutionPoints[iterations.ToString(System.Globalization.CultureInfo.InvariantCulture)] = sltPoint;

                // When the previous current point is steady, its case file is marked to skip for
                // design point duplication if it differs from the new one. Its data file is marked
                // too when present. Example: with steady current 50, a case written at 80 marks
                // 50's files, and current becomes 80.
                if ( _currentIteration != -1 )
                {
                    int previousIteration = _currentIteration;
                    SolutionPoint prevSolutionPoint = _solutionPoints[previousIteration.ToString(System.Globalization.CultureInfo.InvariantCulture)];
                    if (!prevSolutionPoint.Unsteady)
                    {

                        if (!prevSolutionPoint.CaseFile.Equals(sltPoint.CaseFile))
                        {
                            SkipFileForDesignPointDuplicationCommand.InvokeAndWait(context, prevSolutionPoint.CaseFile);
                        }
                        if ((prevSolutionPoint.DataFile != null))
                        {
                            SkipFileForDesignPointDuplicationCommand.InvokeAndWait(context, prevSolutionPoint.DataFile);
                        }
                    }
                }

                // Current advances before trimming, so RestrictToMaxAllowed counts the new point
                // among those kept.
                _currentIteration = iterations;

                //Ensure that we keep our list restricted to the set maxsize
                RestrictToMaxAllowed(context);
            }
            PrintSolutionPoints("After RegisterCaseFile");
        }

        public void PrintSolutionPoints(string where)
        {
        }

        /// <summary>
        /// return scheme object for solutionpoints
        /// </summary>
        public string GetSolutionPointsSchemeString(IFullContext context)
        {
            // Iterations are sorted numerically so the Scheme list runs in solve order, e.g. 5,
            // 12, 40 rather than string order.
            List<int> keys = new List<int>();
            StringBuilder str = new StringBuilder();
            str.Append("(list ");
            string unsteady = "#f";
            foreach (string sltnPointIndex in _solutionPoints.Keys)
            {
                keys.Add(int.Parse(sltnPointIndex, System.Globalization.CultureInfo.InvariantCulture));
            }
            //sort the list to match the iterations
            keys.Sort();
            foreach (int key in keys)
            {
                SolutionPoint sltPoint = _solutionPoints[key.ToString(System.Globalization.CultureInfo.InvariantCulture)];
                // When a point has no data file, the text #f is written inside the quotes in place
                // of a path.
                string dataFile = "#f"; //if we do not have datafile explicitly assign it
                string caseFile = "#f"; //if we do not have casefile explicitly assign it
                // Each path is read under a read lock on the container that owns the file
                // reference. The case file is read without a null check.
                using (context.ContainerReadLock(sltPoint.CaseFile.Container))
                {
                    caseFile = (string)context.Project.GetProperty(sltPoint.CaseFile, "Location");
                }

                if (sltPoint.DataFile != null)
                {
                    using (context.ContainerReadLock(sltPoint.DataFile.Container))
                    {
                        dataFile = (string)context.Project.GetProperty(sltPoint.DataFile, "Location");
                    }
                }
                if (sltPoint.Unsteady) { unsteady = "#t"; } else { unsteady = "#f"; }
                // The invariant culture keeps numbers such as a flow time of 0.5 written with a
                // dot. Each point becomes one (list iteration (cons ...) ...) item inside the
                // outer (list ...), which is "(list )" when there are no points.
                str.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, " (list {0} (cons 'unsteady? {1}) (cons 'flow-time {2}) (cons 'time-step {3}) (cons 'case-file \"{4}\") (cons 'data-file \"{5}\") (cons 'crank-angle {6}))"
                    , key, unsteady, sltPoint.FlowTime, sltPoint.TimeStep, caseFile, dataFile, sltPoint.CrankAngle);
            }
            str.Append(")");
            return str.ToString();
        }

        /// <summary>
        /// return scheme object for one of the solution point
        /// </summary>
        public string GetOneSolutionPointSchemeString(IFullContext context, int iterations)
        {
            // Returns a single bare item with no outer list. When no points exist at all, it
            // returns "(list )".
            StringBuilder myStr = new StringBuilder();
            string unsteady = "#f";
            if (_solutionPoints.Count > 0)
            {
                // A missing iteration throws KeyNotFoundException here whenever any points exist.
                SolutionPoint sltPoint = _solutionPoints[iterations.ToString(System.Globalization.CultureInfo.InvariantCulture)];
                string dataFile = "#f"; //if we do not have datafile explicitly assign it
                string caseFile = "#f"; //if we do not have casefile explicitly assign it
                using (context.ContainerReadLock(sltPoint.CaseFile.Container))
                {
                    // This reads the FileName property, whereas the full-list version reads
                    // Location.
                    caseFile = (string)context.Project.GetProperty(sltPoint.CaseFile, "FileName");
                }

                if (sltPoint.DataFile != null)
                {
                    using (context.ContainerReadLock(sltPoint.DataFile.Container))
                    {
                        dataFile = (string)context.Project.GetProperty(sltPoint.DataFile, "FileName");
                    }
                }
                if (sltPoint.Unsteady) { unsteady = "#t"; } else { unsteady = "#f"; }
                myStr.AppendFormat(System.Globalization.CultureInfo.InvariantCulture, " (list {0} (cons 'unsteady? {1}) (cons 'flow-time {2}) (cons 'time-step {3}) (cons 'case-file \"{4}\") (cons 'data-file \"{5}\") (cons 'crank-angle {6}))"
                    , iterations, unsteady, sltPoint.FlowTime, sltPoint.TimeStep, caseFile, dataFile, sltPoint.CrankAngle);
            }
            else
            {
                myStr.Append("(list )");
            }
            return myStr.ToString();
        }

        public void RegisterDataFile(IProtectedContext context, string dataFile, DataReference repoFile, int iterations, double flowTime, int timeStep, float crankAngle, bool unsteady, DataContainerReference dataContRef)
        {
            PrintSolutionPoints("Before RegisterDataFile");
            // A data file needs an existing current point, which only a registered case file or
            // RegisterSolutionPoint provides.
            if (_currentIteration == -1)
            {
                throw new InvalidOperationException("You need to save a case file before you save a data file");
            }

            // An iteration below the current one is rejected outright. Unlike RegisterCaseFile,
            // there is no fresh-start path here.
            if (_currentIteration > iterations)
            {
                throw new InvalidOperationException("The solution point manager seems to be corrupt!");
            }

            // Same iteration: the data file and timing are attached to the current point in place.
            if (_currentIteration == iterations)
            {
                //save the data file for current iteration.
                _solutionPoints[_currentIteration.ToString(System.Globalization.CultureInfo.InvariantCulture)].SetDataFile(context, dataFile, repoFile, dataContRef);
                _solutionPoints[_currentIteration.ToString(System.Globalization.CultureInfo.InvariantCulture)].TimeStep = timeStep;
                _solutionPoints[_currentIteration.ToString(System.Globalization.CultureInfo.InvariantCulture)].FlowTime = flowTime;
                _solutionPoints[_currentIteration.ToString(System.Globalization.CultureInfo.InvariantCulture)].CrankAngle = crankAngle;
            }
            else if (_solutionPoints[_currentIteration.ToString(System.Globalization.CultureInfo.InvariantCulture)].DataFile == null)
            {
                //do this for current iteration
                SolutionPoint sltPoint = _solutionPoints[_currentIteration.ToString(System.Globalization.CultureInfo.InvariantCulture)];
                sltPoint.SetDataFile(context, dataFile, repoFile, dataContRef);
                sltPoint.TimeStep = timeStep;
                sltPoint.FlowTime = flowTime;
                sltPoint.CrankAngle = crankAngle;

                // The old key is removed before the new one is set, so the point ends up under
                // exactly one key.
                _solutionPoints.Remove(_currentIteration.ToString(System.Globalization.CultureInfo.InvariantCulture));
                _solutionPoints[iterations.ToString(System.Globalization.CultureInfo.InvariantCulture)] = sltPoint;
                _currentIteration = iterations;
                sltPoint.Unsteady = unsteady;
            }
            else
            {
                // The current point already has data, so later points are retired and a copy of
                // the current point is stored at the new iteration. Example: with current 15
                // holding data, data at 30 creates key "30" and current becomes 30.
                ClearPostCurrentFiles(context, dataContRef);
                SolutionPoint sltPoint = new SolutionPoint(context, _solutionPoints[_currentIteration.ToString(System.Globalization.CultureInfo.InvariantCulture)]);
                sltPoint.SetDataFile(context, dataFile, repoFile, dataContRef);
                sltPoint.TimeStep = timeStep;
                sltPoint.FlowTime = flowTime;
                sltPoint.Unsteady = unsteady;
                sltPoint.CrankAngle  = crankAngle;
                _solutionPoints[iterations.ToString(System.Globalization.CultureInfo.InvariantCulture)] = sltPoint;
                _currentIteration = iterations;

                //Ensure that we keep our list restricted to the set maxsize
                RestrictToMaxAllowed(context);
            }
            PrintSolutionPoints("After RegisterDataFile");
        }

        /// <summary>
        /// Stores the given point as is, overwriting any point at that key, and makes it current.
        /// It skips ClearPostCurrentFiles and trimming, and the flowTime and timeStep arguments are
        /// not written into the point.
        /// </summary>
        public void RegisterSolutionPoint(SolutionPoint point, int iterations, double flowTime, int timeStep)
        {
            PrintSolutionPoints("Before RegisterSolutionPoint");
            _solutionPoints[iterations.ToString(System.Globalization.CultureInfo.InvariantCulture)] = point;
            _currentIteration = iterations;
            PrintSolutionPoints("After RegisterSolutionPoint");
        }

        /// <summary>
        /// Returns null either when there is no current point or when its case reference is no
        /// longer alive.
        /// </summary>
        public DataReference GetCurrentCaseFileRef()
        {
            if (_currentIteration == -1)
            {
                return null;
            }
            DataReference caseFile = _solutionPoints[_currentIteration.ToString(System.Globalization.CultureInfo.InvariantCulture)].CaseFile;
            if (!caseFile.IsAlive)
                return null;

            return caseFile;
        }

        /// <summary>
        /// No liveness check here. The result may be null when only a case file has been saved.
        /// </summary>
        public DataReference GetCurrentDataFileRef()
        {
            if (_currentIteration == -1)
            {
                return null;
            }
            return this._solutionPoints[_currentIteration.ToString(System.Globalization.CultureInfo.InvariantCulture)].DataFile;
        }

        /// <summary>
        /// Returns the current case file's Location, or null when there is no current point.
        /// </summary>
        public string GetCurrentCaseFile(IQueryContext context)
        {
            if (_currentIteration == -1)
            {
                return null;
            }
            return (string)GetEntityPropertyQuery.InvokeAndWait(context, _solutionPoints[_currentIteration.ToString(System.Globalization.CultureInfo.InvariantCulture)].CaseFile, "Location");
        }

        /// <summary>
        /// Returns the current data file's Location, or null when there is no current point.
        /// </summary>
        public string GetCurrentDataFile(IQueryContext context)
        {
            if (_currentIteration == -1)
            {
                return null;
            }
            return (string)GetEntityPropertyQuery.InvokeAndWait(context, _solutionPoints[_currentIteration.ToString(System.Globalization.CultureInfo.InvariantCulture)].DataFile, "Location");
        }

        /// <summary>
        /// Returns null for an iteration that has no recorded point.
        /// </summary>
        public string GetCaseFile(IQueryContext context, int iteration)
        {
            if( _solutionPoints.ContainsKey(iteration.ToString(System.Globalization.CultureInfo.InvariantCulture))) 
                return (string)GetEntityPropertyQuery.InvokeAndWait(context, _solutionPoints[iteration.ToString(System.Globalization.CultureInfo.InvariantCulture)].CaseFile, "Location");

            return null;
        }

        /// <summary>
        /// Data-file counterpart of GetCaseFile, with null for unknown iterations.
        /// </summary>
        public string GetDataFile(IQueryContext context, int iteration)
        {
            if( _solutionPoints.ContainsKey(iteration.ToString(System.Globalization.CultureInfo.InvariantCulture)) )
                return (string)GetEntityPropertyQuery.InvokeAndWait(context, _solutionPoints[iteration.ToString(System.Globalization.CultureInfo.InvariantCulture)].DataFile, "Location");

            return null;
        }

        /// <summary>
        /// True when the iteration equals the highest recorded one, or when no points exist.
        /// Example: with keys 5, 12 and 40, 40 gives true and 12 gives false.
        /// </summary>
        internal bool IsFinalSolution(int iteration)
        {
            List<int> keys = new List<int>();
            if (_solutionPoints.Count > 0)
            {
                foreach (string sltnPointIndex in _solutionPoints.Keys)
                {
                    keys.Add(int.Parse(sltnPointIndex, System.Globalization.CultureInfo.InvariantCulture));
                }

                keys.Sort();

                if (iteration == keys[keys.Count - 1])
                    return true;
                else
                    return false;
            }
            return true;
        }

        #endregion Public Methods
    }
}
