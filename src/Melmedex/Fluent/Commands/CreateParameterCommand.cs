/*
 * Creates a Fluent parameter data object in a container unless one with the same ID already
 * exists, then registers it with the parameter manager. Execute checks the existing parameters and
 * picks the owning container from the solution, TGrid or setup object. It maps the value's unit to
 * a quantity name and builds a dynamic object under a write lock, filling its properties from the
 * arguments. A reference to that object and its "Value" member then goes to the parameter
 * manager's own create command.
 */
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.DataObjects;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.DataSpecs;
using Melmedex.Core.ProgressMonitoring;
using Melmedex.Core.Units;
using Melmedex.Fluent.Commands;
using Melmedex.Fluent.Data;
using Melmedex.Fluent.External;
using Melmedex.Fluent.Query;
using System;
using System.Collections.Generic;
using System.CodeDom.Compiler;
using System.Collections.ObjectModel;

namespace Melmedex.Fluent.Commands
{
    [Command("CreateParameter", Namespace = "Fluent")]
    public partial class CreateParameterCommand : ICommand
    {
        #region Arguments

        [Parameter]
        public string Name
        {
            get;
            set;
        }

        [Parameter]
        public string ParameterID
        {
            get;
            set;
        }

        [Parameter]
        public string Access
        {
            get;
            set;
        }

        [Parameter]
        public FluentParameterType Type
        {
            get;
            set;
        }

        [Parameter]
        public Quantity Value
        {
            get;
            set;
        }

        [Parameter]
        public DataContainerReference Container
        {
            get;
            set;
        }
        #endregion

        #region Execution
        public void Execute(IFullContext context)
        {         
            System.Collections.Generic.Dictionary<string, DataReference> dictionaryReference = GetParametersQuery.InvokeAndWait(context, Container);
            // A repeated ParameterID ends the command with nothing changed, so the existing
            // parameter keeps its current properties.
            if (dictionaryReference.ContainsKey(this.ParameterID))
            {
                return;
            }

            ParameterAdapterTypeSpec paramTypeSpec = null;
            SetupData fluentSetup = null;

            SolutionData fluentSolution = Utilities.GetFluentSolutionObject(Container, context);
            TGridData fluentTGrid = Utilities.GetFluentTGridObject(Container, context);
            string symbolicUnit = null;
            if (fluentSolution == null)
            {
                    fluentSetup = Utilities.GetFluentSetupObject(Container, context);           
            }
            else
            {
                    fluentSetup = fluentSolution.GetSetupObject(context);
            }
            
            // Precedence is solution, then TGrid, then setup. A TGrid's container is used only
            // when no solution is found, even though the setup object was already resolved.
            DataObjectContainer dataContainer = (fluentSolution != null ? fluentSolution.Container : (fluentTGrid!=null ? fluentTGrid.Container : fluentSetup.Container));
            
            try
            {
                // When the unit has no quantity names, or the lookup throws UnitsManagerException,
                // symbolicUnit stays null. When several names match, the first one listed is used.
                ReadOnlyCollection<string> parameterUnits = Melmedex.Core.Units.UnitsManager.GetQuantityNamesForUnit(this.Value.Unit);
                if (parameterUnits.Count > 0)
                {
                    symbolicUnit = parameterUnits[0];
                }
            }
            catch (UnitsManagerException)
            {}
            paramTypeSpec = Utilities.CreateParameterTypeSpec(dataContainer, symbolicUnit);
            
            DataObject parameter;
            DynamicDataObject dyDataObj = null;
            // The lock is taken on the Container argument, while the new object is created in
            // dataContainer resolved above.
            using (context.ContainerWriteLock(Container))
            {
                
                dyDataObj = new DynamicDataObject(paramTypeSpec, "FluentParameter", dataContainer);
                parameter = dyDataObj;
                if (symbolicUnit != null)
                {
                    paramTypeSpec.SetValueSpecProperty("QuantityName", symbolicUnit);
                }
                else
                {
                    // A unit with no known quantity is marked "Dimensionless" instead of leaving
                    // QuantityName unset.
                    paramTypeSpec.SetValueSpecProperty("QuantityName", "Dimensionless");
                }

                parameter.SetProperty("Value", Value);
                // The comparison with "output" is case-sensitive, so "Output" or a null Access
                // gives Input usage. The same test drives IsOutput and the later registration
                // flag.
                parameter.TypeSpec.GetMember("Value").Usage = (this.Access == "output" ? Melmedex.Core.DataSpecs.SpecUsage.Output : Melmedex.Core.DataSpecs.SpecUsage.Input);
                // CachedValue starts out equal to Value.
                parameter.SetProperty("CachedValue", Value);
                parameter.SetProperty("ParameterId", this.ParameterID);
                parameter.SetProperty("Access", this.Access);
                parameter.SetProperty("IsOutput", this.Access == "output");
                parameter.SetProperty("ParameterName", this.Name);
                parameter.SetProperty("FluentUnits", this.Value.Unit);
                
            }

            // This runs after the write lock is released, passing the output flag and display name
            // along with the reference.
            Melmedex.ParameterManager.Commands.CreateParameterCommand.InvokeAndWait (context, parameter.GetDataReference(), "Value", default(bool?), (this.Access == "output"),null,this.Name);
        }

        #endregion

    }
}
