/*
 * Handles the string-keyed event and command dictionaries that arrive from the solver process, and
 * keeps the data model's parameters, coupling participant and compatibility flag in step with
 * them. Parameter events create, delete, update or prune parameter objects, choosing between this
 * setup container and the solution container by the event's Access value. Input parameters carry
 * both a Value and a CachedValue: the refresh methods compare or copy the two, and
 * UpdateFluentParameters sends the cached values to the communicator. Command handlers set
 * IsCommandFromApplication for as long as a command runs, and CheckIfFluentBusy returns early
 * while it is set. Parameter creation and refresh turn the parameter observer off before their
 * writes and back on afterwards, each time under a write lock on the container.
 */
namespace Melmedex.Fluent.Data
{
    using Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants;
    using Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.BaseClasses;
    using static Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.SystemCouplingDataTransferProvider;
    using Melmedex.Core.DataModel;
    using Melmedex.Core.DataModel.DataObjects;
    using Melmedex.Core.DataModel.ProjectSystem;
    using Melmedex.Core.Commands;
    using Melmedex.Core.Commands.Standard;
    using Melmedex.Core.Messaging;
    using Melmedex.Core.Units;
    using Melmedex.Fluent.Commands;
    using Melmedex.Fluent.Common;
    using Melmedex.Fluent.Cortex;
    using Melmedex.Fluent.Query;
    using Melmedex.ProjectSchematic.Queries;
    using System;
    using System.Collections.Generic;
    using System.Globalization;
    using System.IO;
    using System.Linq;
    using System.Reflection;
    using Melmedex.Utilities;
    
    /// <summary>
    /// Represents Setup Data Entity. Requests Communicator for operations to be performed on Solver.
    /// </summary>
    public partial class SetupData : SourceDataObject, IFluentApp, Melmedex.Fluent.Cortex.ICortexDrivenApp
    {
        #region Event handlers

        /// <summary>
        /// Handles parameter events from Fluent.
        /// </summary>
        public void HandleParameterEvent(Dictionary<string, string> eventInfo, IFullContext context)
        {
            // The indexer throws KeyNotFoundException when EventType is absent, and an EventType
            // that matches none of the branches below does nothing.
            string type = eventInfo["EventType"];
            // A create adds a data-model parameter only when its ParameterId is not already in the
            // target container, so a repeated create event for the same id has no effect.
            if (type == "ParameterCreate")
            {
                double fluentValue = 0;
                Quantity units;
                string fluentUnits = null;
                string quantityName = null;

                // Create an Fluent.Data.FluentParameter
                string access = eventInfo["Access"];
                // Only the exact string "output" counts as an output parameter; any other Access
                // value is handled as an input.
                bool isOutput = (access == "output");
                // Every parameter created here is typed as a double, whatever the event carries.
                FluentParameterType paramType = FluentParameterType.eFluentParameterDouble;
                // Check if the parameter is coming from a TgridDataObject or the SetupData
                TGridData tgridData = GetTGridDataObject(context);
                if(tgridData != null)
                {
                    // get the state of the tgrid system
                    DataReference tgridDataReference = ListOperations.TryFirst(GetComponentsForContainerQuery.InvokeAndWait(context, tgridData.Container.ContainerReference, false));                
                    var _tstate = GetComponentStateQuery.InvokeAndWait(context, tgridDataReference).State;
                }
                
                // The value is parsed with the invariant culture, so "1.5" reads the same on any
                // locale; a missing Value key throws KeyNotFoundException and a non-numeric one
                // throws FormatException.
                fluentValue = Convert.ToDouble(eventInfo["Value"], CultureInfo.InvariantCulture);
                // FluentUnits and QuantityName are optional; when absent they stay null and are
                // passed to the unit mapping as null.
                eventInfo.TryGetValue("FluentUnits", out fluentUnits);
                eventInfo.TryGetValue("QuantityName", out quantityName);
                // The solver's unit string is mapped to the data model's unit name, with the
                // quantity name as a hint, before the Quantity is built from the value.
                fluentUnits = Utilities.FluentToWBUnits(fluentUnits, quantityName);
                units = new Quantity(fluentValue, fluentUnits);
                
                // The duplicate check looks in the solution container for outputs and in this
                // setup container otherwise, keyed by ParameterId.
                Dictionary<string, DataReference> existingParameters = GetParametersQuery.InvokeAndWait(context, isOutput ? GetSolutionReference(context).Container : this.Container.ContainerReference);
                if (!existingParameters.ContainsKey(eventInfo["ParameterId"]))
                {
                    // The parameter observer is switched off under a write lock on this container,
                    // so the create command below runs while the observer is inactive.
                    using (context.ContainerWriteLock(this.Container.ContainerReference))
                    {
                        _parameterObserver.DeActivate();
                    }
                    // DeActivateObserver and ActivateObservers bracket the creation together with
                    // the parameter observer toggles around it.
                    DeActivateObserver(context);
                    // The target container is the solution container for outputs; for inputs it is
                    // the TGridData container when the editor is open and the communicator reports
                    // a TGrid cell, and this container otherwise. The TGrid branch relies on
                    // tgridData having been found above.
                    CreateParameterInvoker.InvokeAndWait(context, eventInfo["ParameterName"], eventInfo["ParameterId"], access, paramType, units, isOutput ? GetSolutionReference(context).Container : (IsEditorOpen(context) && (GetCommunicator(context).GetCellType() == CellType.TGrid) ? tgridData.Container.ContainerReference : this.Container.ContainerReference));
                    using (context.ContainerWriteLock(this.Container.ContainerReference))
                    {
                        _parameterObserver.Activate();
                    }

                    // Once setup is complete, outputs already generated must be reminted to
                    // reflect the new parameter, so the container is signalled under its write
                    // lock.
                    if (IsSetupComplete(context))
                    {
                        using (context.ContainerWriteLock(this.Container.ContainerReference))
                        {
                            // Signal that the already generated outputs need to be reminted.
                            this.Container.SignalOutputsGenerated();
                        }
                    }
                    ActivateObservers(context);
                }
            }
            else if (type == "ParameterDelete")
            {
                string access = eventInfo["Access"];
                bool isOutput = (access == "output");

                // Output parameters are deleted from the solution container and all others from
                // this setup container, matching where creation put them.
                DataContainerReference container = isOutput ? GetSolutionReference(context).Container : this.Container.ContainerReference;
                // Delete the parameter on the data model, and address any dependencies that will result.
                DeleteParameterCommand.InvokeAndWait(context, eventInfo["ParameterId"], container);
            }
            else if (type == "ParameterRename")
            {

            }
            else if (type == "ParameterUpdate")
            {
                // The value and units are parsed and mapped in the same way as for
                // ParameterCreate.
                double updatedValue = Convert.ToDouble(eventInfo["Value"], CultureInfo.InvariantCulture);
                string fluentUnits = null;
                string quantityName = null;
                eventInfo.TryGetValue("FluentUnits", out fluentUnits);
                eventInfo.TryGetValue("QuantityName", out quantityName);
                fluentUnits = Utilities.FluentToWBUnits(fluentUnits, quantityName);
                Quantity units = new Quantity(updatedValue, fluentUnits);

                string access = (eventInfo["Access"]);
                // Only output parameters take the updated value here; updates to input parameters
                // are not written by this branch.
                if (access == "output")
                {
                    UpdateOutputParameterCommand.InvokeAndWait(context, eventInfo["ParameterId"], units, GetSolutionReference(context).Container);
                }
            }
            else if (type == "ParameterChange")
            {
                // Do nothing as value access is ok with Lazy Mapping
            }
            else if (type == "ParameterSync")
            {
                // The indexer throws when ParameterList is absent, so the null check only covers a
                // key that is present with a null value.
                string currentParamsStr = eventInfo["ParameterList"];
                if (currentParamsStr != null)
                {
                    // Get the dictionary of FluentParameter DataObjects
                    Dictionary<string, DataReference> knownParameters = GetParametersQuery.InvokeAndWait(context, this.Container.ContainerReference);
                    List<string> currentParams = new List<string>();
                    // The list is split on single spaces and each entry trimmed; consecutive
                    // spaces yield empty entries, which only add "" to the list.
                    string[] currentParamsStrList = currentParamsStr.Split(new char[] { ' ' });
                    foreach (string name in currentParamsStrList)
                    {
                        currentParams.Add(name.Trim());
                    }
                    // delete the FLUENT data objects that dont exist in the current Fluent paramater set
                    foreach (string name in knownParameters.Keys)
                    {
                        if (!currentParams.Contains(name))
                        {                            
                            DeleteParameterCommand.InvokeAndWait(context, name, this.Container.ContainerReference);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Only providers with at least one data connection are acted on: for each one, the
        /// existing participants are removed, a new participant is built from the event data, and
        /// the provider's TransferDataObject is pointed at it. Providers with no connections are
        /// left untouched.
        /// </summary>
        private void HandleFsiCouplingEvent(Dictionary<string, string> eventInfo, IFullContext context)
        {
            IEnumerable<SystemCouplingSetupDataTransferProvider> sysCouplingSetupDataTransferProviders = this.Container.GetDataObjectsByType<SystemCouplingSetupDataTransferProvider>();
            foreach (SystemCouplingSetupDataTransferProvider testProvider in sysCouplingSetupDataTransferProviders)
            {
                if (testProvider.DataConnections.Count != 0)
                {
                    SetupData.RemoveOldCouplingParticipants(context, this.Container);
                    SystemCouplingParticipant systemCouplingParticipant = CreateCouplingParticipant(context, this.Container, eventInfo);
                    testProvider.TransferDataObject = systemCouplingParticipant.GetDataReference();
                } 
            }
        }

        private static void RemoveOldCouplingParticipants(IFullContext context, Melmedex.Core.DataModel.DataObjects.DataObjectContainer container)
        {
            // Any existing participants are collected first; when there are none, nothing is
            // locked or deleted.
            IEnumerable<SystemCouplingParticipant> cParticipants = container.GetDataObjectsByType<SystemCouplingParticipant>();
            if(!ListOperations.IsEmpty(cParticipants))
            {
                // The participants are copied into a separate list so that deleting them does not
                // happen while the container's query result is still being enumerated.
                List<SystemCouplingParticipant> deleteList = new List<SystemCouplingParticipant>();
                foreach (SystemCouplingParticipant cp in cParticipants)
                {
                    deleteList.Add(cp);
                }
                using (context.ContainerWriteLock(container.ContainerReference))
                {
                    // CurrentContext.Use binds the context for the deletions. Each participant's
                    // contained objects are removed before the participant itself.
                    using (CurrentContext.Use(context))
                    {
                        foreach (SystemCouplingParticipant cp in deleteList)
                        {
                            cp.DeleteContainedDataObjects();
                            container.DeleteDataObject(cp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reads a flat key scheme: interface-count and variable-count, then variable-{i}-name,
        /// display-name, quantity and tensor-type, and interface-{i}-name, var_provided,
        /// var_consumed and topology_dimension. Example: variable-count "2" reads the variable-0-*
        /// and variable-1-* keys. Any missing key throws KeyNotFoundException.
        /// </summary>
        private SystemCouplingParticipant CreateCouplingParticipant(IFullContext context, Melmedex.Core.DataModel.DataObjects.DataObjectContainer container, Dictionary<string, string> mpcData)
        {
            int nCouplingInterfaces = 0;
            int nVariables = 0;
            int count2 = 0;
            nCouplingInterfaces = Int32.Parse(mpcData["interface-count"], CultureInfo.InvariantCulture);
            nVariables = Int32.Parse(mpcData["variable-count"], CultureInfo.InvariantCulture);
            List<Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingVariable> vars = new List<Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingVariable>(nVariables);
            Dictionary<string, Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingVariable> varNames = new Dictionary<string, Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingVariable>();
            List<Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingRegion> covar = new List<Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingRegion>(nCouplingInterfaces);
            // bool.Parse accepts "true" or "false" in any letter case; any other text throws
            // FormatException.
            bool isTransient = bool.Parse(mpcData["is-transient"]);
            string unitsString = mpcData["fluent-unit-system"];
            // The unit system defaults to SI; only the exact string "MKS" selects MKS.
            UnitSystemType unitSystem = UnitSystemType.SI;
            if(unitsString == "MKS"){
                unitSystem = UnitSystemType.MKS; 
            }
            UnitSystemBaseUnitsType baseUnits  = new UnitSystemBaseUnitsType(unitSystem);

            // The participant is named after the solution object's container.
            string solverName = GetSolutionObject(context).Container.ContainerReference.Name;

            // All variables, regions and the participant are built under a single write lock on
            // the container.
            using (context.ContainerWriteLock(container.ContainerReference))
            {
                while (count2<nVariables)
                {
                    Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingVariable variable = null;
                    string pref = "variable-" + count2 + "-";
                    string name = mpcData[pref + "name"];
                    string displayName = mpcData[pref + "display-name"];
                    string physicalType = mpcData[pref + "quantity"];
                    // An unknown quantity name stops the whole build with an
                    // InvalidOperationException that names both the quantity and the variable.
                    if(!UnitsManager.IsValidQuantityName(physicalType))
                    {
                         throw new InvalidOperationException(String.Format(CultureInfo.InvariantCulture, "Invalid PhysicalType [{0}] for variable [{1}]", physicalType, name));
                    }
                    string variableShape = mpcData[pref + "tensor-type"];
                    // Only "scalar" gives a SCALAR variable; any other tensor-type text, including
                    // a misspelling, becomes VECTOR.
                    if (variableShape == "scalar")
                    {
                        variable = new Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingVariable(name, displayName, physicalType, Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.DataTypeEnumeration.SCALAR, container);
                    }
                    else
                    {
                        variable = new Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingVariable(name, displayName, physicalType, Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.DataTypeEnumeration.VECTOR, container);
                    }
                    vars.Add(variable);
                    // varNames is keyed by variable name, so a duplicate name replaces the lookup
                    // entry while both variables stay in vars.
                    varNames[name] = variable;
                    count2++;
                }
                count2 = 0;
                while(count2<nCouplingInterfaces)
                {
                    string partStr = "interface-" +  count2 + "-";
                    string boundary = mpcData[partStr + "name"];
                    string provided_str =  mpcData[partStr + "var_provided"];
                    string[] provided_list = null;
                    List<Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingVariable> q_list = new List<Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingVariable>();
                    // The indexer above throws when the key is absent, so this check only skips a
                    // null value. Entries are comma separated, empty entries are dropped and each
                    // name is trimmed. Example: "force, displacement" looks up "force" and
                    // "displacement"; a name not defined as a variable throws
                    // KeyNotFoundException.
                    if (provided_str != null)
                    {
                        provided_list = provided_str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string provided in provided_list)
                        {
                            string providedTrimmed = provided.Trim();
                            q_list.Add(varNames[providedTrimmed]);
                        }
                    }
                    string consumed_str = mpcData[partStr + "var_consumed"];
                    string[] consumed_list = null;
                    List < Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingVariable > vc_list = new List<Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingVariable>();
                    // Consumed variables are parsed under the same rules as the provided list.
                    if (consumed_str != null)
                    {
                        consumed_list = consumed_str.Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (string consumed in consumed_list)
                        {
                            string consumedTrimmed = consumed.Trim();
                            vc_list.Add(varNames[consumedTrimmed]);
                        }
                    }
                    // The integer is cast straight to TopologyType with no range check, and the
                    // region uses the boundary name as both its name and its display name.
                    int topology_dimension = Int32.Parse(mpcData[partStr + "topology_dimension"], CultureInfo.InvariantCulture);
                    TopologyType topology_type = (TopologyType)topology_dimension;
                    Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingRegion reg = new Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingRegion(boundary, boundary, topology_type, q_list, vc_list, container);
                    covar.Add(reg);
                    
                    count2++;
                }
                SystemCouplingParticipant part = null;
                // A transient event builds a transient participant and any other event a steady
                // one; both receive the same arguments.
                if (isTransient)
                {
                    using (CurrentContext.Use(context))
                    {
                        part = new Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingTransientCoSimulationParticipant(solverName, Melmedex.Addins.Infrastructure.Utilities.FormatUtilities.FormatSystemDisplayName(container.ContainerReference), unitSystem, baseUnits, covar, vars, true, container);
                        
                    }
                }
                else
                {
                    using (CurrentContext.Use(context))
                    {
                        part = new Melmedex.Addins.Infrastructure.SystemCouplingDataTransfer.Participants.ConcreteClasses.SystemCouplingSteadyCoSimulationParticipant(solverName, Melmedex.Addins.Infrastructure.Utilities.FormatUtilities.FormatSystemDisplayName(container.ContainerReference), unitSystem, baseUnits, covar, vars, true, container);
                    }
                }
                return part;
            }
        }


        /// <summary>
        /// Handles  mesh compatibility events from Fluent.
        /// </summary>
        private void HandleModelCompatibilityUpdateEvent(Dictionary<string, string> eventInfo, IFullContext context)
        {
            // The model counts as compatible only when is-compatible is true and no
            // failed-mesh-operations key is present. Example: is-compatible "true" together with a
            // failed-mesh-operations entry gives false.
            bool isCompatible = bool.Parse(eventInfo["is-compatible"]);
            string failedMeshOperations = null;
            bool hasFailedMeshOperations = eventInfo.TryGetValue("failed-mesh-operations", out failedMeshOperations);
            bool isModelInfoCompatible = isCompatible && !hasFailedMeshOperations;
            using (context.ContainerWriteLock(this.Container.ContainerReference))
            {
                // The property is written only when the computed flag differs from the stored one,
                // which avoids a write when nothing changed.
                if (isModelInfoCompatible != UserData.ModelInfoCompatible)
                {
                    // The computed flag is stored only when working in the base design point
                    // directory. Other design points store the raw compatibility flag.
                    if (context.Project.FileManager.DesignPointWorkDirectoryName == context.Project.FileManager.BaseDesignPointDirectoryName)
                    {
                        SetProperty("ModelInfoCompatible", isModelInfoCompatible);
                    }
                    else
                    {
                        SetProperty("ModelInfoCompatible", isCompatible);
                    }
                }
            }
            if (!isModelInfoCompatible)
            {
                // The title and the detail text are built up from each failure present; when both
                // kinds occur, both sets of text are appended.
                string error = "";
                string eventInfoStr = "";
                if (!isCompatible)
                {
                    error = error + "Model information is incompatible with incoming mesh.";
                    string missing_name_list = null;
                    if (eventInfo.TryGetValue("missing-zones", out missing_name_list))
                    {
                        eventInfoStr = eventInfoStr + "Following zones were missing in the mesh:\n" + missing_name_list + "\n";
                    }
                    string new_name_list = null;
                    if (eventInfo.TryGetValue("new-zones", out new_name_list))
                    {
                        eventInfoStr = eventInfoStr + "Following new zones were found in the mesh:\n" + new_name_list + "\n";
                    }
                }
                if (failedMeshOperations != null)
                {
                    error += "Fluent failed to apply some mesh operations";
                    eventInfoStr += "Following mesh operations failed while applying in FLUENT:\n" + failedMeshOperations + "\n";
                }
                // The default severity is Warning; it becomes Error only in batch mode with the
                // stored flag false. The stored flag can differ from isModelInfoCompatible outside
                // the base design point, where the raw flag is kept.
                MessageType messages = MessageType.Warning;
                if (IsInBatchMode(context) && !(this.ModelInfoCompatible))
                {
                    messages = MessageType.Error;
                }
                if (messages.Equals(MessageType.Error))
                {
                    CommonUtilities.PublishStandardError("Fluent Setup", error, eventInfoStr);
                }
                else
                {
                    // Outside the error path, a false stored flag publishes an Error-typed message
                    // with title and detail kept apart; otherwise a Warning is published with the
                    // detail appended to the title.
                    if (!this.ModelInfoCompatible)
                    {
                        CommonUtilities.PublishStandardMessage(MessageType.Error, "Incompatible Setup", this.Name, error, eventInfoStr, "", "", messages);
                    }
                    else
                    {
                        CommonUtilities.PublishStandardMessage(MessageType.Warning, "Incompatible Setup", this.Name, error + eventInfoStr, "", "", "", messages);
                    }
                }
            }
        }
        #endregion

        #region Paramter handling functions

        /// <summary>
        /// Reads CachedValue or Value. A Quantity is converted into the parameter's FluentUnits;
        /// any other value is unboxed as a double and throws InvalidCastException if it is not one.
        /// </summary>
        private static double GetParameterValue(IQueryContext context, DataReference fluentParamRef, bool cachedValue)
        {
            string name = cachedValue ? "CachedValue" : "Value";
            object val = GetEntityPropertyQuery.InvokeAndWait(context, fluentParamRef, name);
            Quantity qty = val as Quantity;
            if (qty != null)
            {
                string units = (string)GetEntityPropertyQuery.InvokeAndWait(context, fluentParamRef, "FluentUnits");
                return qty.GetConvertedValue(units);
            }
            else
            {
                return (double)val;
            }
        }

        /// <summary>
        /// Refresh unit for parameters marked with incorrect quantity from Fluent.
        /// </summary>
        /// <param name="context"></param>
        /// <returns>True if any refresh was done</returns>
        public bool RefreshFluentParameters(IFullContext context)
        {
            return RefreshFluentParameters(context, this.Container.ContainerReference);
        }

        /// <summary>
        /// Refresh unit for parameters marked with incorrect quantity from Fluent.
        /// </summary>
        /// <param name="context"></param>
        /// <returns>True if any refresh was done</returns>
        public bool RefreshFluentParameters(IFullContext context, DataContainerReference containerReference)
        {
            // For each input parameter whose Value differs from its CachedValue, copies Value into
            // CachedValue and returns true if any copy was made. The parameter observer stays off
            // for the whole loop.
            bool needsParameterRefresh = false;
            Dictionary<string, DataReference> parameters = GetParametersQuery.InvokeAndWait(context, containerReference);
            using (context.ContainerWriteLock(containerReference))
            {
                _parameterObserver.DeActivate();
            }

            foreach (string key in parameters.Keys)
            {
                DataReference paramRef = parameters[key];
                string access = (GetEntityPropertyQuery.InvokeAndWait(context, paramRef, "Access")).ToString();
                if (access == "input")
                {
                    double editableValue = GetParameterValue(context, paramRef, false);
                    double cachedValue = GetParameterValue(context, paramRef, true);
                    // This check is exact inequality, unlike the relative tolerance in
                    // IsParamRefreshRequired. Example: 1.0 against 1.0000001 is copied here, while
                    // IsParamRefreshRequired reports no refresh.
                    if (editableValue != cachedValue)
                    {
                        using (context.ContainerWriteLock(paramRef.Container))
                        {
                            // The raw property object is copied, Quantity and units included, not
                            // the converted double used for the comparison.
                            object val = context.Project.GetProperty(paramRef, "Value");
                            context.Project.SetProperty(paramRef, "CachedValue", val);
                            needsParameterRefresh = true;
                        }
                    }
                }
            }

            using (context.ContainerWriteLock(containerReference))
            {
                _parameterObserver.Activate();
            }
            return needsParameterRefresh;
        }

        /// <summary>
        /// Check if any Fluent parameter value differs from different values
        /// </summary>
        /// <param name="context"></param>
        /// <returns>True if the Value and cachedValue is different</returns>
        public bool IsParamRefreshRequired(IQueryContext context)
        {
            return IsParamRefreshRequired(context, this.Container.ContainerReference);
        }

        /// <summary>
        /// Check if any Fluent parameter value differs from different values
        /// </summary>
        /// <param name="context"></param>
        /// <param name="containerReference"></param>
        /// <returns>True if the Value and cachedValue is different</returns>
        public bool IsParamRefreshRequired(IQueryContext context, DataContainerReference containerReference)
        {
            // Returns true at the first input parameter whose values differ by more than one
            // millionth of the cached value. Example: cached 100 gives a threshold of 1e-4, so
            // 100.00005 passes and 100.001 returns true; with cached 0, any nonzero difference
            // returns true.
            Dictionary<string, DataReference> parameters = GetParametersQuery.InvokeAndWait(context, containerReference);
            foreach (string key in parameters.Keys)
            {
                DataReference paramRef = parameters[key];
                string access = (GetEntityPropertyQuery.InvokeAndWait(context, paramRef, "Access")).ToString();
                if (access == "input")
                {
                    double editableValue = GetParameterValue(context, paramRef, false);
                    double cachedValue = GetParameterValue(context, paramRef, true);
                    if (Math.Abs(editableValue - cachedValue) > Math.Abs(cachedValue*1e-6))
                    {
                        return true;
                    }
                }
            }
            return false;
        }

        #endregion

        #region Update Fluent parameters before solution

        /// <summary>
        /// Update values of parameters in Fluent from Workbench
        /// </summary>
        /// <param name="context"></param>
        public void UpdateFluentParameters(IQueryContext context)
        {
            UpdateFluentParameters(context, this.Container.ContainerReference);
        }

        /// <summary>
        /// Update values of parameters in Fluent from Workbench
        /// </summary>
        /// <param name="context"></param>
        public void UpdateFluentParameters(IQueryContext context, DataContainerReference containerReference)
        {
            // The whole pass runs under the application lock. For each input parameter, the
            // CachedValue rather than the Value is converted to FluentUnits and sent to the
            // communicator by parameter name and id; outputs are skipped.
            using (IReadWriteLock applicationLock = GetApplicationLock(context))
            {
                Dictionary<string, DataReference> parameters = GetParametersQuery.InvokeAndWait(context, containerReference);

                foreach (string key in parameters.Keys)
                {
                    DataReference paramRef = parameters[key];
                    string access = (GetEntityPropertyQuery.InvokeAndWait(context, paramRef, "Access")).ToString();
                    if (access == "input")
                    {
                        object val = GetEntityPropertyQuery.InvokeAndWait(context, paramRef, "CachedValue");
                        double newValue;
                        Quantity valueQty = val as Quantity;
                        if (valueQty != null)
                        {
                            string units = (string)GetEntityPropertyQuery.InvokeAndWait(context, paramRef, "FluentUnits");
                            newValue = valueQty.GetConvertedValue(units);
                        }
                        else
                        {
                            newValue = (double)val;
                        }

                        string parameterName = (string)GetEntityPropertyQuery.InvokeAndWait(context, paramRef, "ParameterName");
                        this.GetCommunicator(context).SetInputParameterValue(parameterName, key, newValue);
                    }
                }
            }
        }

        #endregion

        #region Command handling functions


        /// <summary>
        /// Handles command messages from middleware
        /// </summary>
        /// <param name="command">Command to be performed</param>
        public void HandleCommandMessage(IFullContext context, string command, Dictionary<string, string> info)
        {
            // IsCommandFromApplication is set for the whole command and reset in the finally block
            // even when the command fails; CheckIfFluentBusy returns early while it is set.
            try
            {
                using (context.ContainerWriteLock(this.Container.ContainerReference))
                {
                    IsCommandFromApplication = true;
                }
                try
                {
                    // The name is first parsed, ignoring case, as a setup command for this object.
                    // An ArgumentException from the parse, or from the setup invoker itself, falls
                    // through to the solution-command attempt.
                    SetupFluentCommand sfCmd = (SetupFluentCommand)Enum.Parse(typeof(SetupFluentCommand), command, true);
                    HandleCommandRequestInvoker.InvokeAndWait(context, base.GetDataReference(), sfCmd, info);
                }
                catch (ArgumentException)
                {
                    // The fallback parses the name as a solution command and sends it to the
                    // solution object; if this parse also fails, the outer catch rethrows it as
                    // CortexInvalidWBCommandException.
                    SolutionFluentCommand sCmd = (SolutionFluentCommand)Enum.Parse(typeof(SolutionFluentCommand), command, true);
                    HandleSolutionCommandRequestInvoker.InvokeAndWait(context, GetSolutionReference(context), sCmd, info);
                }
            }
            catch (ArgumentException e)
            {
                throw new CortexInvalidWBCommandException(command, e.InnerException);
            }
            finally
            {
                using (context.ContainerWriteLock(this.Container.ContainerReference))
                {
                    IsCommandFromApplication = false;
                }
            }
        }

        /// <summary>
        /// Handles command messages sent for editor commands (open file-switch/close)
        /// </summary>
        /// <param name="context"></param>
        /// <param name="command"></param>
        /// <param name="currentMode">Should be one of Mesh,Solution, Results</param>
        /// <param name="info">Dictionary of data associated with the command</param>
        public void HandleEditorCommandMessage(IFullContext context, string command, string currentMode, Dictionary<string, string> info)
        {
            try
            {
                using (context.ContainerWriteLock(this.Container.ContainerReference))
                {
                    IsCommandFromApplication = true;
                }
                // An unrecognised editor command name is rethrown by the catch below as
                // CortexInvalidWBCommandException, after which the finally block resets the flag.
                EditorCommandName edCmd = (EditorCommandName)Enum.Parse(typeof(EditorCommandName), command, true);

                SourceDataObject dataObject = null;
                // "Mesh" targets the TGridData object and "Solution" the solution object; any
                // other mode, including "Results", targets this setup object. If the chosen object
                // is null, GetDataReference throws NullReferenceException, which the catch does
                // not wrap.
                if (currentMode == "Mesh")
                {
                    dataObject = GetTGridDataObject(context);
                }
                else if (currentMode == "Solution")
                {
                    dataObject = GetSolutionObject(context);
                }
                else
                {
                    dataObject = this;
                }
                HandleEditorCommandInvoker.InvokeAndWait(context, dataObject.GetDataReference(), edCmd);
            }
            catch (ArgumentException e)
            {
                throw new CortexInvalidWBCommandException(command, e.InnerException);
            }
            finally
            {
                using (context.ContainerWriteLock(this.Container.ContainerReference))
                {
                    IsCommandFromApplication = false;
                }
            }
        }

        #endregion

        #region Misc functions

        /// <summary>
        /// Releases Fluent's lock on the AnalysisFiles DataRepository.
        /// </summary>
        /// <param name="context">Querycontext</param>
        /// <param name="saveName">Name of the wbdb file to which the session is saved back.</param>
        public void ReleaseAddinDirectory(IQueryContext context, string saveName)
        {
            // Change the directory of Fluent to the system temp folder to release our lock
            // on the AnalysisFile's DataModelRepository
            if (IsEditorOpen(context))
            {
                // Moves the editor's working directory out of the project folder while holding the
                // application lock. Only cancelled commands and an unavailable communicator are
                // swallowed; other exceptions propagate.
                try
                {
                    using (IReadWriteLock applicationLock = GetApplicationLock(context))
                    {
                        string directory = Path.GetTempPath();
                        // Path.GetTempPath returns a path ending in a separator, so
                        // GetDirectoryName removes only that separator: "C:\Temp\" becomes
                        // "C:\Temp", the temp folder itself.
                        string parentPath = Path.GetDirectoryName(directory);
                        this.GetCommunicator(context).ChangeDirectory(parentPath);
                    }
                }
                catch (CommandCancelledException) { }
                catch (CortexNotAvailableException) { }
            }
        }

        /// <summary>
        /// Makes the Fluent Communicator save the session.
        /// </summary>
        /// <param name="context"></param>
        public void Save(IQueryContext context)
        {
            if (IsEditorOpen(context))
            {
                try
                {
                    // In file connection mode the directory is left unchanged; otherwise the
                    // editor is moved to the working directory before saving. Both steps run under
                    // the application lock.
                    bool isCxFile = (GetCommunicator(context).ConnectionMode == CommunicatorMode.File);
                    using (this.GetApplicationLock(context))
                    {
                        if (!isCxFile)
                        {
                            GetCommunicator(context).ChangeDirectory(GetWorkingDirectory(context));
                        }
                        GetCommunicator(context).Save();
                    }
                }
                catch (CommandCancelledException) { }
                catch (CortexNotAvailableException) { }
            }
        }

        /// <summary>
        /// Reads solution into Fluent.
        /// </summary>
        /// <param name="context"></param>
        /// <param name="iteration"></param>
        public void LoadSolutionPoint(IFullContext context, int iteration)
        {
            // When there is no solution object, nothing is loaded and no error is raised.
            SolutionData data = GetSolutionObject(context);
            if (data != null)
            {
                data.LoadSolutionPoint(context, iteration);
            }
        }

        /// <summary>
        /// Throws a UserReadableFailureException if Fluent SetupData is busy
        /// </summary>
        /// <param name="context"></param>
        /// <remarks>Used to check if the external client is busy</remarks>
        public void CheckIfFluentBusy(IQueryContext context)
        {
            // The default form also refuses the operation while a modal dialog is open.
            CheckIfFluentBusy(context, true);
        }

        /// <summary>
        /// Same as CheckIfFluentBusy(context) but with an addition option to specify whether the
        /// check should be performed even if a modal dialog is open. In some cases this check can
        /// interfere with operation when one is interacting with the the GUI - so it is provided
        /// un-chcked for those times when a check is not needed as it could become an unstated
        /// block for operation.
        /// </summary>
        /// <param name="context"> The containing context of the call</param>
        /// <param name="checkIfModalDialogOpen">If true checks for open dialogs in Fluent and does not
        ///  permit the operation if true</param>
        public void CheckIfFluentBusy(IQueryContext context,
            bool checkIfModalDialogOpen)
        {
            // doesnt matter if its this data or a separate datamodel - lock is applied at the process
            using (context.ContainerReadLock(this.Container.ContainerReference))
            {
                //we only want to force the check of the app (editor) state,
                //not the project state, which must be independent of communications
                //with the client editor.
                if (IsCommandFromApplication)
                    return;
                // Events coming from the application skip the check in the same way as commands
                // do.
                if (IsEventFromApplication)
                    return;

                // Without a communicator there is nothing to check and the call returns without
                // error.
                if (_communicator != null)
                {
                    // The busy test comes first; the dialog test runs only when asked for and only
                    // while a licence is available.
                    if (_communicator.IsEditorBusy)
                    {
                        throw new UserReadableFailureException("The FLUENT Application is currently busy. Please try" +
                                                               " this operation again after some time.");
                    }
                    if (checkIfModalDialogOpen && _communicator.IsLicenseAvailable &&
                        _communicator.IsModalDialogOpen)
                    {
                        throw new UserReadableFailureException(
                            "A dialog is open in the FLUENT Application. Please close the dialog before trying this operation.");
                    }
                }
            }
        }

        #endregion
    }
}
