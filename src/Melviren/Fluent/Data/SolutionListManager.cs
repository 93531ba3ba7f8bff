/*
 * Keeps the list of saved Fluent solution points, each with a case file and optionally a data
 * file. Points are keyed by iteration number as a decimal string, and the manager tracks which
 * point is current, with -1 meaning none. Registering case and data files creates, rebinds or
 * moves points; registering at an earlier iteration throws away every point. MaxAllowed, when
 * positive, caps how many points are kept. Readers return file references, Location strings or a
 * Scheme list of all points, and most changes print the list to the console before and after.
 */
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataSpecs;
using Melviren.Core.Commands;
using Melviren.Core.Commands.Standard;
using Melviren.Core.FileManagement.Commands;
using Melviren.Core.FileManagement.Queries;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Text;

namespace Melviren.Fluent.Data
{
    [DataEntity()]
    public class SolutionListManager
    {
        #region Member variables

        /// <summary>
        /// Keys are iteration numbers in decimal form, and several methods parse them back with
        /// Int32.Parse, so every key must be a valid integer string.
        /// </summary>
        private Dictionary<string, SolutionPoint> _solutionPoints;
        /// <summary>
        /// Either -1 or a key present in _solutionPoints, since the readers index the dictionary
        /// directly with it.
        /// </summary>
        private int _currentPoint; //iteration/time step at which current solution exists
        #endregion

        #region Properties
        [Spec(Access = SpecAccess.OutOnly)] //prevent UI from setting it directly in Dev-mode
        public Dictionary<string, SolutionPoint> SolutionPoints
        {
            get { return _solutionPoints; }
            set { _solutionPoints = value; }
        }

        [Spec(Access = SpecAccess.OutOnly)] //prevent UI from setting it directly in Dev-mode
        public int CurrentPoint
        {
            get { return _currentPoint; }
            set { _currentPoint = value; }
        }
        #endregion

        /// <summary>
        /// Zero or negative means no limit; RestrictToMaxAllowed trims only when this is positive.
        /// </summary>
        public int MaxAllowed; //max allowed number of files

        public SolutionListManager()
        {
            _solutionPoints = new Dictionary<string, SolutionPoint>();
            _currentPoint = -1;
            MaxAllowed = 0;
        }
        /// <summary>
        /// The path is first resolved to a registered file reference, so a path that was never
        /// registered is never matched.
        /// </summary>
        public bool IsCaseFileRegistered(ICommandContext context, string caseFile)
        {

            return FindCaseFile(context, caseFile) != null;
        }
        public bool IsDataFileRegistered(ICommandContext context, string dataFile)
        {
            return FindDataFile(context, dataFile) != null;
        }

        private SolutionPoint FindCaseFile(IQueryContext context, string caseFile)
        {
            DataReference fileRef = GetRegisteredFileQuery.InvokeAndWait(context, caseFile);
            if (fileRef == null)
                return null;
            return FindCaseFile(context, fileRef);
        }

        /// <summary>
        /// Linear scan that returns the first point whose case file is the same reference, or null.
        /// </summary>
        private SolutionPoint FindCaseFile(IQueryContext context, DataReference caseFileRef)
        {
            foreach (KeyValuePair<String, SolutionPoint> entry in _solutionPoints)
            {
                if (entry.Value.CaseFile == caseFileRef) //DataReferences are cached and unique.
                    return entry.Value;
            }
            return null;
        }

        private SolutionPoint FindDataFile(IQueryContext context, string dataFile)
        {
            DataReference fileRef = GetRegisteredFileQuery.InvokeAndWait(context, dataFile);
            if (fileRef == null)
                return null;
            return FindDataFile(context, fileRef);
        }

        private SolutionPoint FindDataFile(IQueryContext context, DataReference dataFileRef)
        {
            foreach (KeyValuePair<String, SolutionPoint> entry in _solutionPoints)
            {
                if (entry.Value.DataFile == dataFileRef) //DataReferences are cached and unique.
                    return entry.Value;
            }
            return null;
        }

        /// <summary>
        /// Keeps the MaxAllowed highest iterations and clears and removes the rest. Each dropped
        /// point gets ClearAll(context, true), the same flag ClearAllPoints passes as deleteFiles.
        /// Example: with MaxAllowed 2 and keys 10, 20 and 30, the keys sort to 30, 20, 10, and only
        /// 10 is dropped.
        /// </summary>
        private void RestrictToMaxAllowed(ICommandContext context)
        {
            if ((MaxAllowed > 0) && (_solutionPoints.Count > MaxAllowed))
            {
                //Delete everything greater than max allowed iteration.
                //Sort keyset
                List<Int32> keys = new List<Int32>();
                foreach (KeyValuePair<String, SolutionPoint> pointPair in _solutionPoints)
                {
                    keys.Add(Int32.Parse(pointPair.Key));
                }
                // Keys are sorted as numbers rather than strings, so 100 ranks above 20; after the
                // reverse, every index from MaxAllowed onward is an older iteration.
                keys.Sort(); //Ascending order
                keys.Reverse(); //Descending order

                for (int ii = MaxAllowed; ii < keys.Count; ii++)
                {
                    _solutionPoints[keys[ii].ToString()].ClearAll(context, true);
                    _solutionPoints.Remove(keys[ii].ToString());
                }
            }
        }

        #region API

  
        /// <summary>
        /// Indexes the dictionary directly, so a current point that is not -1 must still be a key.
        /// </summary>
        public SolutionPoint GetCurrentPoint()
        {
            if (_currentPoint == -1)
                return null;
            else
                return _solutionPoints[_currentPoint.ToString()];

        }
        public int GetCurrentSolutionPointID()
        {
            return _currentPoint;
        }

        /// <summary>
        /// Returns the manager's own dictionary, so changes made by callers change this manager.
        /// </summary>
        public Dictionary<string, SolutionPoint> GetSolutionPoints()
        {
            return _solutionPoints;
        }

        public void ClearAllPoints(CommandContext context, bool deleteFiles)
        {
            PrintSolutionPoints("Before ClearAllPoints");
            foreach (SolutionPoint solPoint in _solutionPoints.Values)
            {
                solPoint.ClearAll(context, deleteFiles);
            }
            _solutionPoints.Clear();
            _currentPoint = -1;
            PrintSolutionPoints("After ClearAllPoints");
        }
        /// <summary>
        /// Removes every point with a higher iteration than the current one, keeping its files;
        /// with no current point it clears everything. Keys are collected first because a
        /// Dictionary cannot be changed while it is being enumerated.
        /// </summary>
        public void ClearPostCurrentFiles(CommandContext context)
        {
            PrintSolutionPoints("Before ClearPostCurrentFiles");
            if (_currentPoint == -1)
            {
                ClearAllPoints(context, false);
                return;
            }
            //Clear Post _currentPoint Files
            List<String> toBeRemoved = new List<string>();
            foreach (KeyValuePair<String, SolutionPoint> entry in _solutionPoints)
            {
                int iteration = Int32.Parse(entry.Key);
                if ((iteration) > _currentPoint)
                {
                    entry.Value.ClearAll(context, false);
                    toBeRemoved.Add(entry.Key);
                }
            }
            foreach (String key in toBeRemoved)
                _solutionPoints.Remove(key);
            PrintSolutionPoints("After ClearPostCurrentFiles");
        }


        /// <summary>
        /// Asks each point to repair its file references and removes the points that report
        /// failure. The current point then becomes the highest remaining iteration, or -1 if none
        /// remain, whichever point was current before.
        /// </summary>
        public void FixFileReferenceOnDPChange(CommandContext context)
        {
            List<string> toBeRemoved = new List<string>();

            foreach (string key in _solutionPoints.Keys)
            {
                if (!_solutionPoints[key].FixFileReferenceOnDPChange(context))
                {
                    toBeRemoved.Add(key);
                }
            }
            foreach (string key in toBeRemoved)
                _solutionPoints.Remove(key);

            //Fix CurrentPoint variable
            if (_solutionPoints.Count > 0)
            {
                //Sort keyset
                List<Int32> keys = new List<Int32>();
                foreach (String key in _solutionPoints.Keys)
                {
                    keys.Add(Int32.Parse(key));
                }
                keys.Sort(); //Ascending order
                _currentPoint = keys[keys.Count - 1];
            }
            else
            {
                _solutionPoints.Clear();
                _currentPoint = -1;
            }
        }

        /// <summary>
        /// Does nothing when there is no current point and refuses to delete the current one; an
        /// unknown iteration only prints a message.
        /// </summary>
        public void DeleteSolutionPoint(ICommandContext context, int iteration, bool deleteFiles)
        {
            PrintSolutionPoints("Before DeleteSolutionPoint");
            if (_currentPoint == -1)
            {
                return;
            }
            if (_currentPoint == iteration)
            {
                System.Console.WriteLine(" Can't delete current solution point\n");
                return;
            }
            if (_solutionPoints.ContainsKey(iteration.ToString()))
            {
                _solutionPoints[iteration.ToString()].ClearAll(context, deleteFiles);
                _solutionPoints.Remove(iteration.ToString());
            }
            else
                System.Console.WriteLine(" No solution data available for Iteration " + iteration);
        }

        public void Duplicate(ICommandContext context, string systemName, string destDir)
        {
        }
        #endregion

        #region Task System Writable Function API
        /// <summary>
        /// Passing -1 clears the current point. Any other iteration must already be a key, or an
        /// ApplicationException is thrown before anything changes. The container is then signalled
        /// as modified at Detail usage under a write lock.
        /// </summary>
        public void SetCurrentSolutionPoint(CommandContext context, int iter, DataContainerReference solutionContainer)
        {
            PrintSolutionPoints("Before SetCurrentSolutionPoint");
            if (iter != -1)
            {
                SolutionPoint point = null;
                _solutionPoints.TryGetValue(iter.ToString(), out point);
                if(point == null)
                    throw new System.ApplicationException("Unable to set current solution point");
            }
            _currentPoint = iter;
            using (context.ContainerWriteLock(solutionContainer))
            {
                context.Project.SignalModified(solutionContainer, SpecUsage.Detail);
            }
            PrintSolutionPoints("After SetCurrentSolutionPoint");
        }

        /// <summary>
        /// Makes current the point whose case file is this exact reference. With no match it throws
        /// if points exist, but leaves the current point alone if the list is empty. A match
        /// returns early, so the closing print does not run.
        /// </summary>
        public void SetCurrentCaseFile(DataReference caseFileRef)
        {
            PrintSolutionPoints("Before SetCurrentCaseFile");
            foreach (KeyValuePair<String, SolutionPoint> entry in _solutionPoints)
            {
                if (entry.Value.CaseFile == caseFileRef) //DataReferences are cached and unique.
                {
                    _currentPoint = Int32.Parse(entry.Key);
                    return;
                }
            }
            if (_solutionPoints.Count > 0)
                throw new System.ApplicationException("Cannot read a case file that is not registered.");
            PrintSolutionPoints("After SetCurrentCaseFile");
        }

        /// <summary>
        /// Same matching and empty-list rule as SetCurrentCaseFile, applied to data files.
        /// </summary>
        public void SetCurrentDataFile(DataReference dataFileRef)
        {
            PrintSolutionPoints("Before SetCurrentDataFile");
            foreach (KeyValuePair<String, SolutionPoint> entry in _solutionPoints)
            {
                if (entry.Value.DataFile == dataFileRef) //DataReferences are cached and unique.
                {
                    _currentPoint = Int32.Parse(entry.Key);
                    return;
                }
            }
            if (_solutionPoints.Count > 0)
                throw new System.ApplicationException("Cannot read a data file that is not registered.");
            PrintSolutionPoints("After SetCurrentDataFile");
        }

        /// <summary>
        /// Chooses one of three paths by comparing iter with the current point. An earlier
        /// iteration first clears every point, keeping its files. The current iteration clears that
        /// point and rebinds it to the new case file. Otherwise later points are dropped and a new
        /// point, seeded from the current point when there is one, is added and made current, then
        /// MaxAllowed is applied.
        /// </summary>
        public void RegisterCaseFile(CommandContext context, string caseFile, int iter, double flowTime, int timeStep)
        {
            PrintSolutionPoints("Before RegisterCaseFile");
            if (_currentPoint > iter)
            {
                // ClearAllPoints leaves _currentPoint at -1, so for any iter of 0 or more the
                // new-point branch below runs with a fresh SolutionPoint.
                ClearAllPoints(context, false);
            }


            if (_currentPoint == iter)
            {
                //CAS file becomes "current"
                //-Clear old case file and data file
                //-Rebind point to new case file.
                //-NOTE: Files are auto-saved on iteration boundary, thus 
                // data of files associated with a point becomes invalid when
                // the point is iterated upon again.
                _solutionPoints[iter.ToString()].ClearAll(context, false);

                _solutionPoints[iter.ToString()].SetCaseFile(context, caseFile);
                _solutionPoints[iter.ToString()].TimeStep = timeStep;
                _solutionPoints[iter.ToString()].FlowTime = flowTime;
                // A negative time step marks the point as steady; zero or more marks it unsteady.
                if (timeStep < 0)
                    _solutionPoints[iter.ToString()].Unsteady = false;
                else
                    _solutionPoints[iter.ToString()].Unsteady = true;
            }
            else
            {
                //New solution point becomes current
                //- New solution point needs to be initialized with data contained in
                //the old current point
                ClearPostCurrentFiles(context);
                SolutionPoint newPoint = null;
                if (_currentPoint == -1)
                    newPoint = new SolutionPoint();
                else
                    newPoint = new SolutionPoint(context, _solutionPoints[_currentPoint.ToString()]);

                // The point is cleared with its files kept before the new case file is bound,
                // whether it was freshly made or built from the current point.
                newPoint.ClearAll(context, false);
                newPoint.SetCaseFile(context, caseFile);
                newPoint.TimeStep = timeStep;
                newPoint.FlowTime = flowTime;
                if (timeStep < 0)
                    newPoint.Unsteady = false;
                else
                    newPoint.Unsteady = true;
                // Indexer assignment replaces any point already stored under this key instead of
                // throwing.
                _solutionPoints[iter.ToString()] = newPoint;

                if (_currentPoint != -1)
                {
                    //Steady cases files are disposable:
                    //If transient case is duplicated into a new design point,
                    //then unregister all the steady file types from the old point.
                    int old = _currentPoint;
                    // The previously current point is still in the dictionary: its iteration is
                    // below iter, and ClearPostCurrentFiles removed only higher ones.
                    SolutionPoint oldPoint = _solutionPoints[old.ToString()];
                    // Only when the previous point was steady are its case file (if it differs
                    // from the new one) and its data file (if any) marked to be skipped when a
                    // design point is duplicated.
                    if (!oldPoint.Unsteady)
                    {
                        if (!oldPoint.CaseFile.Equals(newPoint.CaseFile))
                            SkipFileForDesignPointDuplicationCommand.InvokeAndWait(context as Melviren.Core.Commands.ICommandContext, oldPoint.CaseFile);

                        if (oldPoint.DataFile != null)
                            SkipFileForDesignPointDuplicationCommand.InvokeAndWait(context as Melviren.Core.Commands.ICommandContext, oldPoint.DataFile);
                    }
                }
                // After ClearPostCurrentFiles the new key is the highest, so RestrictToMaxAllowed
                // never drops the point just made current.
                _currentPoint = iter;
                RestrictToMaxAllowed(context);
            }
            PrintSolutionPoints("After RegisterCaseFile");
        }


        /// <summary>
        /// Console diagnostics that read CaseFile.Name without a null check, so every point is
        /// expected to have a case file.
        /// </summary>
        public void PrintSolutionPoints(string where)
        {
            Console.WriteLine(where);
            foreach (KeyValuePair<String, SolutionPoint> entry in _solutionPoints)
            {
                DataReference dataFileRef = entry.Value.DataFile;
                if (dataFileRef != null)
                    Console.WriteLine("    Key: {0}, CaseFile: {1}, DataFile: {2}",
                        entry.Key, entry.Value.CaseFile.Name, entry.Value.DataFile.Name);
                else
                    Console.WriteLine("    Key: {0}, CaseFile: {1}, DataFile: null",
                        entry.Key, entry.Value.CaseFile.Name);
            }
            Console.WriteLine("    CurrentPoint: {0}", _currentPoint);
        }
        /// <summary>
        /// Builds a Scheme-style list of all points in ascending numeric iteration order. Numbers
        /// use the invariant culture, so flow times always have a dot as the decimal separator. A
        /// missing data file is written as the quoted string "#f", not a bare #f. Example: one
        /// steady point at iteration 5 with flow time 0.5 and time step -1 gives (list  (list 5
        /// (cons 'unsteady? #f) (cons 'flow-time 0.5) (cons 'time-step -1) (cons 'case-file "path")
        /// (cons 'data-file "#f"))).
        /// </summary>
        public string GetSolutionPointsSchemeString(CommandContext context)
        {
            List<Int32> keys = new List<Int32>();
            StringBuilder output = new StringBuilder();
            output.Append("(list ");
            string tmp = "#f";
            foreach (String key in _solutionPoints.Keys)
            {
                keys.Add(Int32.Parse(key)); //sort numerically
            }
            keys.Sort(); //Ascending order

            foreach (Int32 key in keys)
            {
                SolutionPoint point = _solutionPoints[key.ToString()];
                string dataFile = "#f";
                string caseFile = "#f";
                using (context.ContainerReadLock(point.CaseFile.Container))
                {
                    caseFile = (string)context.Project.GetProperty(point.CaseFile, "Location");
                }
                if (point.DataFile != null)
                {
                    using (context.ContainerReadLock(point.DataFile.Container))
                    {
                        dataFile = (string)context.Project.GetProperty(point.DataFile, "Location");
                    }
                }
                if (point.Unsteady)
                    tmp = "#t";
                else
                    tmp = "#f";
                output.AppendFormat(CultureInfo.InvariantCulture, " (list {0} (cons 'unsteady? {1}) (cons 'flow-time {2}) (cons 'time-step {3}) (cons 'case-file \"{4}\") (cons 'data-file \"{5}\"))",
                    key, tmp, point.FlowTime, point.TimeStep, caseFile, dataFile);
            }
            output.Append(")"); //terminate the list
            return output.ToString();
        }
        /// <summary>
        /// Requires a current point and throws for an iteration earlier than it. At the current
        /// iteration the data file is bound to that point. At a later iteration, a current point
        /// with no data file is moved to the new key along with the data file. A current point that
        /// already has one is kept, later points are dropped, and a new point seeded from it is
        /// added before MaxAllowed is applied.
        /// </summary>
        public void RegisterDataFile(CommandContext context, string dataFile, int iter, double flowTime, int timeStep)
        {
            PrintSolutionPoints("Before RegisterDataFile");
            if (_currentPoint == -1)
            {
                throw new System.ApplicationException("You need to save a case file before you save a data file");
            }
            if (_currentPoint > iter)
            {
                //Should not happen -
                throw new System.ApplicationException("The solution point manager seems to be corrupt!");
            }

            if (_currentPoint == iter)
            {
                // This branch leaves Unsteady as it was, unlike the two branches below.
                _solutionPoints[_currentPoint.ToString()].SetDataFile(context, dataFile);
                _solutionPoints[_currentPoint.ToString()].TimeStep = timeStep;
                _solutionPoints[_currentPoint.ToString()].FlowTime = flowTime;

            }
            else
            {
                if (_solutionPoints[_currentPoint.ToString()].DataFile == null)
                {
                    SolutionPoint point = _solutionPoints[_currentPoint.ToString()];
                    point.SetDataFile(context, dataFile);
                    point.TimeStep = timeStep;
                    point.FlowTime = flowTime;
                    // The point moves to the new key together with its earlier case file. Example:
                    // current point 10 holding only a case file, with data saved at 15, leaves a
                    // single point keyed "15", and 15 becomes current.
                    _solutionPoints.Remove(_currentPoint.ToString());
                    _solutionPoints[iter.ToString()] = point;
                    _currentPoint = iter;
                    if (timeStep < 0)
                        point.Unsteady = false;
                    else
                        point.Unsteady = true;
                }
                else
                {
                    // Later points are dropped first; as in RegisterCaseFile, the new key is then
                    // the highest, so RestrictToMaxAllowed keeps it.
                    ClearPostCurrentFiles(context);
                    SolutionPoint newPoint = new SolutionPoint(context, _solutionPoints[_currentPoint.ToString()]);
                    newPoint.SetDataFile(context, dataFile);
                    newPoint.TimeStep = timeStep;
                    newPoint.FlowTime = flowTime;
                    if (timeStep < 0)
                        newPoint.Unsteady = false;
                    else
                        newPoint.Unsteady = true;
                    _solutionPoints[iter.ToString()] = newPoint;
                    _currentPoint = iter;
                    RestrictToMaxAllowed(context);
                }
            }
            PrintSolutionPoints("After RegisterDataFile");
        }

        /// <summary>
        /// Stores the given point under iter, replacing any point already there, and makes it
        /// current without dropping later points or applying MaxAllowed.
        /// </summary>
        public void RegisterSolutionPoint(SolutionPoint point, int iter, double flowTime, int timeStep)
        {
            PrintSolutionPoints("Before RegisterSolutionPoint");
            _solutionPoints[iter.ToString()] = point;
            _currentPoint = iter;
            PrintSolutionPoints("After RegisterSolutionPoint");
        }
        #endregion

        #region Task System Readable Function API
        /// <summary>
        /// Returns null when there is no current point or when the current case file reference is
        /// no longer alive.
        /// </summary>
        public DataReference GetCurrentCaseFileRef()
        {
            if (_currentPoint == -1)
                return null;
            DataReference caseFile = _solutionPoints[_currentPoint.ToString()].CaseFile;
            if (!caseFile.IsAlive)
                return null; //deleted
            return caseFile;
        }

        /// <summary>
        /// Unlike the case-file reader, this does not check IsAlive, and it returns null when the
        /// current point has no data file.
        /// </summary>
        public DataReference GetCurrentDataFileRef()
        {
            if (_currentPoint == -1)
                return null;
            return _solutionPoints[_currentPoint.ToString()].DataFile;
        }

        public string GetCurrentCaseFile(IQueryContext context)
        {
            if (_currentPoint == -1)
                return null;
            return (string)GetEntityPropertyQuery.InvokeAndWait(context, _solutionPoints[_currentPoint.ToString()].CaseFile, "Location");
        }

        public string GetCurrentDataFile(IQueryContext context)
        {
            if (_currentPoint == -1)
                return null;
            return (string)GetEntityPropertyQuery.InvokeAndWait(context, _solutionPoints[_currentPoint.ToString()].DataFile, "Location");
        }

        /// <summary>
        /// Returns null for an unknown iteration; otherwise it blocks on the Location query for
        /// that point's case file.
        /// </summary>
        public string GetCaseFile(IQueryContext context, int iteration)
        {
            if (_solutionPoints.ContainsKey(iteration.ToString()))
                return (string)GetEntityPropertyQuery.InvokeAndWait(context, _solutionPoints[iteration.ToString()].CaseFile, "Location");
            else
                return null;
        }

        public string GetDataFile(IQueryContext context, int iteration)
        {
            if (_solutionPoints.ContainsKey(iteration.ToString()))
                return (string)GetEntityPropertyQuery.InvokeAndWait(context, _solutionPoints[iteration.ToString()].DataFile, "Location");
            else
                return null;
        }

        /// <summary>
        /// True when iteration equals the highest key, or when there are no points at all. Example:
        /// keys 5, 10 and 40 give true only for 40.
        /// </summary>
        internal bool IsFinalSolution(int iteration)
        {
            List<Int32> keys = new List<Int32>();
            if(_solutionPoints.Count > 0)
            { 
                foreach (String key in _solutionPoints.Keys)
                {
                    keys.Add(Int32.Parse(key));
                }
                keys.Sort(); //Ascending order
                return (iteration == keys[keys.Count - 1]);
            }
            else
                return true;
        }
        #endregion

    }
}
