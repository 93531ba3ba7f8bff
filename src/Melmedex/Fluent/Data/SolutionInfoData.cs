/*
 * Tracks a solver's progress: named residuals, iteration, flow time, time step and an unsteady
 * flag, plus a nested setup object whose mesh and model data are exposed through three forwarding
 * properties. Incoming string dictionaries are dispatched on their "EventName" entry. Grid-check
 * events go to the setup object, while status updates clear this state and refill it from the
 * entries. The copy constructor builds a new residual dictionary and a new setup object from the
 * source's.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataSpecs;

namespace Melmedex.Fluent.Data
{
    [DataEntity(IsParameterizable = false)]
    public class SolutionInfoData : DataEntityBase
    {
        [Spec]
        public Dictionary<string, double> Residuals;

        [Spec]
        public int CurrentIteration;

        [Spec]
        public double CurrentFlowTime;

        [Spec]
        public long CurrentTimeStep;

        [Spec]
        public bool UnsteadyFlow;

        [Spec]
        public SetupInfoData NewSetupInfo;

        [Spec(Access = SpecAccess.DoNotDisplay)]
        public MeshInfoData MeshInfo
        {
            // Forwards to NewSetupInfo, which both constructors set, so these accessors rely on it
            // staying non-null.
            get => NewSetupInfo.MeshInfo;
            set => NewSetupInfo.MeshInfo = value;
        }

        [Spec(Access = SpecAccess.DoNotDisplay)]
        public Dictionary<string, bool> ModelInfo
        {
            get => NewSetupInfo.ModelInfo;
            set => NewSetupInfo.ModelInfo = value;
        }

        [Spec(Access = SpecAccess.DoNotDisplay)]
        public Dictionary<string, string> ModelSummary
        {
            get => NewSetupInfo.ModelSummary;
            set => NewSetupInfo.ModelSummary = value;
        }

        private void Reset()
        {
            // A value of -1 means that no update has supplied this value yet. Clearing the
            // residuals stops names from an earlier update from lingering.
            CurrentIteration = -1;
            CurrentFlowTime = -1;
            CurrentTimeStep = -1;
            UnsteadyFlow = false;
            Residuals.Clear();
        }

        public SolutionInfoData()
        {
            Residuals = new Dictionary<string, double>();
            NewSetupInfo = new SetupInfoData();
            // Must come after Residuals is created, because Reset calls Clear on it.
            Reset();
        }

        public SolutionInfoData(SolutionInfoData data)
        {
            CurrentIteration = data.CurrentIteration;
            CurrentFlowTime = data.CurrentFlowTime;
            CurrentTimeStep = data.CurrentTimeStep;
            UnsteadyFlow = data.UnsteadyFlow;
            Residuals = new Dictionary<string, double>(data.Residuals);
            NewSetupInfo = new SetupInfoData(data.NewSetupInfo);
        }

        /// <summary>
        /// Handle the solution status data
        /// </summary>
        public void HandleSolutionStatusData(IFullContext context, Dictionary<string, string> solutionInfo)
        {
            if (!solutionInfo.ContainsKey("EventName"))
            {
                return;
            }
            string eventName = solutionInfo["EventName"];
            if (eventName == "SolutionGridCheck")
            {
                NewSetupInfo.HandleGridInfoData(context, solutionInfo);
            }
            else if (eventName == "SolutionStatusUpdate")
            {
                // Each status update replaces the whole state, so any field absent from the
                // message falls back to -1 or false.
                Reset();
                foreach (var key in solutionInfo.Keys)
                {
                    if (key.StartsWith("Residual-", StringComparison.Ordinal))
                    {
                        // For example, the key "Residual-continuity" is stored under "continuity".
                        // The invariant culture expects a dot decimal, as in "1.5e-3", and a
                        // non-numeric value throws, leaving the state partly filled.
                        string resName = key.Substring("Residual-".Length);
                        Residuals[resName] = Convert.ToDouble(solutionInfo[key], CultureInfo.InvariantCulture);
                    }
                    else
                    {
                        string fieldName = key;
                        // Other keys, "EventName" included, are applied only when IsField returns
                        // true, and their raw string is passed on.
                        if (IsField(fieldName))
                        {
                            SetProperty(context, fieldName, solutionInfo[key]);
                        }
                    }
                }
            }
        }
    }
}
