using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.DataSpecs;
using Melviren.Core.DiskRevision;
using Melviren.Core.Locale;
using Melviren.Core.Units;
using System.Collections.Generic;
using System.Linq;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Fluent.Query;

// ReSharper disable once CheckNamespace
namespace Melviren.Fluent.Commands
{
    /// <summary>
    /// Update Fluent Parameter in Fluent Addin
    /// Updated values are coming from Fluent application
    /// </summary>
    [Command("UpdateOutputParameter")]
    public partial class UpdateOutputParameterCommand
    {
        /// <summary>Unique Parameter Id assigned by Fluent</summary>
        [Parameter]
        public string ParameterID;

        /// <summary>Initial value of Parameter</summary>
        [Parameter]
        public Quantity Value;

        /// <summary>Update a Fluent parameter Value</summary>
        [Parameter]
        public DataContainerReference Container;

        public void Execute(CommandContext context)
        {
            Dictionary<string, DataReference> allParams = GetParametersQuery.InvokeAndWait(context, Container);
            // An ID the solver reports that is unknown to the container is ignored silently rather
            // than treated as an error.
            if (!allParams.ContainsKey(ParameterID)) return;
            DataReference parameterReference = allParams[ParameterID];
            DynamicDataObject parameter;
            // Writing to the parameter requires the write lock on the container that owns the
            // parameter, which may differ from Container.
            using (context.ContainerWriteLock(parameterReference.Container))
            {
                parameter = context.Project.Bind<DynamicDataObject>(parameterReference);
                // The quantity is stored as-is, so its unit is whatever the solver sent.
                parameter.SetProperty("Value", Value); // Update value after operation
            }
        }
    }
}
