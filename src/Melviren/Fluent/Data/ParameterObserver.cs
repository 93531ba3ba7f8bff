/*
 * Asks the observed setup to handle source changes when an EntityModified event reports a
 * parameter adapter in the setup's container whose Value property is used as an output. Only the
 * first adapter reference from that container is checked.
 */
using System;
using System.Collections.Generic;

using Melviren.Core;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.DataModel.DataObjects;
using Melviren.Core.DataModel.ProjectSystem;
using Melviren.Core.Events;
using Melviren.Core.DataSpecs;

using Melviren.Utilities;

namespace Melviren.Fluent.Data
{
    class ParameterObserver : ObserverBase
    {
        public ParameterObserver(SetupData setup)
            : base(setup)
        {
        }

        protected override bool IsMatch(CommandContext context, StandardDataEvent dataEvent)
        {
            if (dataEvent.Name == "EntityModified")
            {
                IDataReferenceSet references = dataEvent.GetDataEntities();
                if (references == null)
                    return false;
                foreach (DataReference reference in references)
                {
                    // Containers are compared by Name, and the type test is a prefix match, so any
                    // type whose name begins with ParameterAdapter qualifies.
                    if (reference.Container.Name == _setup.Container.Name && reference.Type.StartsWith("ParameterAdapter"))
                    {
                        // Only the first matching adapter decides; a PropertyChangeUsages
                        // without a "Value" key counts as no match.
                        Dictionary<string, SpecUsage> properties = (Dictionary<string, SpecUsage>)dataEvent.GetData("PropertyChangeUsages");
                        SpecUsage valueUsage;
                        if (properties.TryGetValue("Value", out valueUsage) && valueUsage == SpecUsage.Output)
                            return true;
                        else
                            return false;
                    }
                }
            }
            return false;
        }

        protected override void Receive(CommandContext context, StandardDataEvent dataEvent)
        {
            // The arguments are false, true here; UpstreamChangedObserver passes true, false.
            _setup.HandleSourceChanges(context, false, true);
        }
    }
}
