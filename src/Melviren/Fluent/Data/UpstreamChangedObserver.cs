/*
 * Asks the observed setup to handle source changes when a ContainerOutputsGenerated event names a
 * container that GetModifiedUpstreamContainersQuery returns for the setup's own container. Receive
 * passes true, false to HandleSourceChanges.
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
using Melviren.ProjectSchematic;
using Melviren.ProjectSchematic.Queries;

namespace Melviren.Fluent.Data
{
    class UpstreamChangedObserver : ObserverBase
    {
        public UpstreamChangedObserver(SetupData setup)
            : base(setup)
        {
        }

        protected override bool IsMatch(CommandContext context, StandardDataEvent dataEvent)
        {
            if (dataEvent.Name == "ContainerOutputsGenerated")
            {
                DataContainerReference dcr = (DataContainerReference)dataEvent.GetData("Container");
                try
                {
                    // The query fills this output argument, but only the returned list is used.
                    Output<Dictionary<string, List<DataContainerReference>>> dummyOutput = new Output<Dictionary<string, List<DataContainerReference>>>();
                    List<DataContainerReference> valid = GetModifiedUpstreamContainersQuery.InvokeAndWait(context, _setup.Container.ContainerReference, dummyOutput);
                    if (valid.Contains(dcr))
                        return true;
                    return false;
                }
                catch
                {
                    // A failing query counts as no match, so the event is dropped.
                    return false;
                }
            }
            return false;
        }

        protected override void Receive(CommandContext context, StandardDataEvent eventInfo)
        {
            _setup.HandleSourceChanges(context, true, false);
        }
    }
}
