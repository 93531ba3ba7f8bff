/*
 * Creates a Fluent parameter as a dynamic data object and registers it with the parameter manager.
 * Execute first skips IDs that the parameters query already reports, then finds the owning
 * container through the solution object or, failing that, the setup object. The value's unit picks
 * a quantity name for the value spec. The object is filled while holding a write lock on the
 * container, then handed to the parameter manager.
 */
using System;

using Melviren.Core.Commands;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Units;

using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.References;
using Melviren.Core.DataSpecs.StandardSpecs;

namespace Melviren.Fluent.Commands
{
    [Command("CreateParameter", Namespace = "Fluent")]
    [Doc("Create Fluent Parameter in Fluent Addin")]
    public class CreateParameterCommand : ICommand
    {
        [Parameter]
        [Doc("The readable name of the parameter")]
        public string Name;

        [Parameter]
        [Doc("Unique Parameter Id assigned by Fluent")]
        public string ParameterID;

        [Parameter]
        [Doc("Wthere the parameter is Input or Output")]
        public string Access;

        [Parameter]
        [Doc("Type of parameter (Double, profile )" )]
        public Data.FluentParameterType Type;

        [Parameter]
        [Doc("Initial value of Parameter. Note that the units should SI (or rather such that no conversion is required \r\n when sending the value to FLUENT")]
        public Quantity Value;

        [Parameter]
        [Doc("Create a parameter for Fluent Setup object" )]
        public DataContainerReference Container;

        public void Execute(CommandContext context)
        {
            // Duplicate IDs are a silent no-op: nothing is created or registered when the query's
            // keys already hold ParameterID.
            if(Query.GetParametersQuery.InvokeAndWait(context, Container).ContainsKey(ParameterID))
            {
                //already exists
                return;
            }

            ParameterAdapterTypeSpec parameterSpec = null;
            Data.SetupData setupData = null;
            Data.SolutionData solutionData = Utilities.GetFluentSolutionObject(Container, context);
            string quantityName = null;

            // With no solution object the setup is looked up directly; otherwise it comes from the
            // solution, and the solution's container then owns the new parameter.
            if (solutionData == null)
            {
                setupData = Utilities.GetFluentSetupObject(Container, context);
            }
            else
            {
                setupData = solutionData.GetSetupObject(context);
            }

            DataObjectContainer dataObjectContainer = solutionData != null ? solutionData.Container : setupData.Container;

            System.String[] quanNamesForUnit;
            // Only the first quantity name listed for the unit is used; an unknown unit throws a
            // UnitsManagerException that is caught here, leaving quantityName null.
            try
            {
                quanNamesForUnit = UnitsManager.GetQuantityNamesForUnit(this.Value.Unit);
                if (quanNamesForUnit.Length > 0)
                {
                    quantityName = quanNamesForUnit[0];
                }
            }
            catch (Melviren.Core.Units.UnitsManagerException e)
            {
            }
            parameterSpec = Utilities.CreateParameterTypeSpec(dataObjectContainer, quantityName);

            DataObject dataObject;

            Melviren.Core.DataModel.DataObjects.DynamicDataObject dynamicDataObject = null;

            using (context.ContainerWriteLock(Container))
            {
                {
                    dynamicDataObject = new DynamicDataObject(parameterSpec, "FluentParameter", dataObjectContainer);
                    dataObject = dynamicDataObject;
                    // A null quantityName falls back to Dimensionless, for example when the unit
                    // matched no quantity.
                    if (quantityName != null)
                    {
                        parameterSpec.SetValueSpecProperty("QuantityName", quantityName);
                    }
                    else
                    {
                        parameterSpec.SetValueSpecProperty("QuantityName", "Dimensionless");
                    }

                    // Value and CachedValue both start out as the same quantity.
                    dataObject.SetProperty("Value", Value);
                    dataObject.SetProperty("CachedValue", Value);

                    dataObject.SetProperty("ParameterId", this.ParameterID);
                    dataObject.SetProperty("Access", this.Access);
                    dataObject.SetProperty("ParameterName", this.Name);
                    dataObject.SetProperty("FluentUnits", this.Value.Unit);
                }
            }
            // The output flag is true only when Access equals exactly "output"; the comparison is
            // case-sensitive, so "Output" or "OUTPUT" registers the parameter as an input.
            Melviren.ParameterManager.Commands.CreateParameterCommand.InvokeAndWait(context, dataObject.GetDataReference(), "Value", Access == "output", null, this.Name);
        }
    }
}
