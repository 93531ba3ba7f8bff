/*
 * Copies parameterization from SourceContainer to DestinationContainer. Each source entity
 * property driven by a parameter is matched to the first destination entity of the same type. A
 * new parameter is then created on that entity's property, using the original's IsOutput flag and
 * the source entity's DisplayText.
 */
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.ParameterManager.Commands;
using Melviren.ParameterManager.Queries;
using Melviren.Utilities;
using Melviren.ParameterManager;

namespace Melviren.Fluent.Commands
{
    [CommandAttribute("DuplicateParameters")]
    public class DuplicateParametersCommand : ICommand
    {

        [ParameterAttribute()]
        public DataContainerReference SourceContainer;
        [ParameterAttribute()]
        public DataContainerReference DestinationContainer;

        public void Execute(CommandContext context)
        {
            DataReferenceSet parSet = GetParametersForContainerQuery.InvokeAndWait(context, SourceContainer);

            // Each parameter is handled on its own, and a parameter that drives no properties
            // creates nothing.
            foreach (var parRef in parSet)
            {
                var dps = GetParameterizedEntityPropertiesQuery.InvokeAndWait(context, parRef, SourceContainer);
                bool isOutput;
                using (context.ContainerReadLock(parRef.Container))
                {
                    // IsOutput is read once per parameter and reused for every property that
                    // parameter drives.
                    isOutput = (bool)context.Project.GetProperty(parRef, "IsOutput");
                }

                foreach (var dp in dps)
                {
                    DataReference dpEntRef = dp.Key;
                    // Only the first property name listed for an entity is used; for example, a
                    // list of ["Value", "Other"] yields a parameter on "Value" only.
                    string dpPropName = dp.Value[0];

                    // Find an entity of the same type in the destination container
                    string dpType = dpEntRef.Type;
                    DataReference targetParRef;
                    using (context.ContainerReadLock(DestinationContainer))
                    {
                        // When the destination holds several entities of this type, the first one
                        // returned always receives the parameter.
                        targetParRef = ListOps.First(context.Project.GetDataReferencesByType(DestinationContainer, dpType));
                    }

                    string displayName;
                    using (context.ContainerReadLock(dpEntRef.Container))
                    {
                        // The display name comes from the source entity, not from the destination
                        // entity.
                        displayName = (string)context.Project.GetProperty(dpEntRef, "DisplayText");
                    }

                    //Invoke the CreateParameterCommand
                    CreateParameterCommand.InvokeAndWait(context, targetParRef, dpPropName, isOutput, null, displayName);
                }
            }
        }
    }
}
