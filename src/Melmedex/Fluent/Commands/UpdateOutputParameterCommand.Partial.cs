/*
 * Writes an incoming quantity into a parameter that is looked up by ID among a container's
 * parameters. If the stored parameter has no Fluent units but the incoming value carries a unit,
 * the parameter is deleted and recreated on the Fluent setup object through a ParameterCreate
 * event described as a string dictionary. The setup object is found from the container directly,
 * otherwise through a solution object, otherwise through a TGrid object. After the value is
 * written under a write lock, a recreated parameter makes the solution container signal new
 * outputs and an update if the system was up to date beforehand.
 */
using Melmedex.Core.Commands;
using Melmedex.Fluent.Data;
using Melmedex.Fluent.Query;
using Melmedex.ProjectSchematic;
using Melmedex.ProjectSchematic.Queries;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Units;
using System.Collections.ObjectModel;
using operatorCollection = System.Collections.Generic.Dictionary<string, string>;

namespace Melmedex.Fluent.Commands
{
    /// <summary>
    /// Update Fluent Parameter in Fluent Addin
    /// Updated values are coming from Fluent application
    /// </summary>
    [Command("UpdateOutputParameter")]
    public partial class UpdateOutputParameterCommand : ICommand
    {
        [Parameter]
        public string ParameterID { get; set; }

        /// <summary>
        /// Initial value of Parameter
        /// </summary>
        [Parameter]
        public Quantity Value { get; set; }

        /// <summary>
        /// Update a Fluent parameter Value
        /// </summary>
        [Parameter]
        public DataContainerReference Container { get; set; }

        /// <summary>
        /// <para>Executes the command.</para>
        /// </summary>
        /// <param name="context"><para>The command context.</para></param>
        public void Execute(IFullContext context)
        {
            // Parameters are keyed by ID; an unknown ID ends the command with nothing changed.
            var parameters = GetParametersQuery.InvokeAndWait(context, Container);
            if (!parameters.ContainsKey(ParameterID))
            {
                return;
            }
            var origParameter = parameters[ParameterID];
            operatorCollection dict = new operatorCollection();

            // Read current data
            SetupData fluentSetupData = Utilities.GetFluentSetupObject(Container, context);
            // The three lookups form a fallback chain, and each one runs only while no setup
            // object has been found yet.
            if (fluentSetupData == null)
            {
                SolutionData fluentSolutionData = Utilities.GetFluentSolutionObject(Container, context);
                if (fluentSolutionData != null)
                {
                    fluentSetupData = fluentSolutionData.GetSetupObject(context);
                }
            }

            if (fluentSetupData == null)
            {
                TGridData fluentTGridData = Utilities.GetFluentTGridObject(Container, context);
                if (fluentTGridData != null)
                {
                    fluentSetupData = fluentTGridData.GetSetupDataObject(context);
                }
            }

            SolutionData fluentSolutionObject = fluentSetupData.GetSolutionObject(context);
            ReadOnlyCollection<DataReference> systems = GetComponentsForContainerQuery.InvokeAndWait(context, fluentSetupData.Container.ContainerReference, false);
            // The state is read before any parameter is deleted or created, so the later
            // invalidation check sees the system as it stood on entry; only the first component
            // returned is consulted.
            State state = GetSystemComponentStateQuery.InvokeAndWait(context, systems[0]).State;

            using (context.ContainerReadLock(origParameter.Container))
            {
                DynamicDataObject obj = context.Project.Bind<DynamicDataObject>(origParameter);

                // A read lock is held while the stored properties are read.
                string fluentUnits = (string)obj.GetProperty("FluentUnits");
                // For example, an incoming value in "m" on a parameter whose FluentUnits is empty
                // takes this branch; a parameter that already has FluentUnits, or a unitless
                // value, leaves the dictionary empty.
                if (string.IsNullOrEmpty(fluentUnits) && !string.IsNullOrEmpty(Value.Unit))
                {
                    // This is not a Fluent parameter, so we will need to make a copy of this parameter on the FluentSetupData
                    // if we want it to work.
                    string name = (string)obj.GetProperty("ParameterName");
                    string access = (string)obj.GetProperty("Access");

                    dict["Root"] = "event";
                    dict["EventName"] = "ParameterEvent";
                    dict["EventType"] = "ParameterCreate";
                    dict["ParameterName"] = name;
                    dict["ParameterId"] = this.ParameterID;
                    dict["FluentUnits"] = Value.Unit;
                    dict["Access"] = access;
                    // The number is turned into text with the current culture's default
                    // formatting.
                    dict["Value"] = Value.Value.ToString();
                }
            }

            // A non-empty dictionary serves as the flag that the parameter must be recreated.
            if (dict.Count > 0)
            {
                // Deleting first frees the ID so the create event can reuse the same ParameterId.
                DeleteParameterCommand.InvokeAndWait(context, ParameterID, Container);
                fluentSetupData.HandleParameterEvent(dict, context);
            }

            // The parameters are queried again because a recreated parameter is a different
            // object; if the ID is still absent, no value is written.
            var newParameters = GetParametersQuery.InvokeAndWait(context, Container);
            if (!newParameters.ContainsKey(ParameterID))
            {
                return;
            }
            var newParameter = newParameters[ParameterID];

            using (context.ContainerWriteLock(origParameter.Container))
            {
                DynamicDataObject obj = context.Project.Bind<DynamicDataObject>(newParameter);
                // The full Quantity, unit included, is stored as the parameter's Value.
                obj.SetProperty("Value", Value);
            }

            if (dict.Count > 0)
            {
                // When a new parameter is added after solution the full system needs to be invalidated.
                if (state == State.UpToDate)
                {
                    // The solution container is write-locked before its outputs-generated and
                    // updated signals are raised.
                    using (context.ContainerWriteLock(fluentSolutionObject.Container.ContainerReference))
                    {
                        fluentSolutionObject.Container.SignalOutputsGenerated();
                        fluentSolutionObject.Container.SignalUpdated();
                    }
                }
            }
        }
    }
}
