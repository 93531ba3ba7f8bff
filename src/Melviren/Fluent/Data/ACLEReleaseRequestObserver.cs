/*
 * Forwards an event to every Fluent setup container in the project except the one whose system ID
 * equals the event's Source. For each remaining container it takes the first SetupData reference
 * found under a read lock, binds it to IFluentApp and calls HandleACLEReleaseRequest. Because the
 * try wraps the whole loop, any exception is written to the console and ends the loop, so later
 * containers are not handled.
 */
using System;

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
using Melviren.Fluent.Data;

namespace Melviren.Fluent.Data
{
    class ACLEReleaseRequestObserver : IEventObserver
    {
        
        public void Receive(IEvent eventInfo)
        {
            CommandContext context = (CommandContext)eventInfo.GetData("CommandContext");
            try
            {
                DataReference name;
                string systemID;
                IFluentApp iSetup;
                foreach (DataContainerReference dcr in context.Project.GetContainersByType("Melviren.Fluent.Addin:SetupContainer"))
                {
                    name = null;
                    systemID = GetSystemIDForContainer.InvokeAndWait(context, dcr);
                    // The event's Source is compared with each container's system ID, and the
                    // matching container is skipped.
                    if (systemID == eventInfo.Source)
                        continue;
                    using (context.ContainerReadLock(dcr))
                    {
                        foreach (DataReference dr in context.Project.GetDataReferencesByType(dcr, "SetupData"))
                        {
                            name = dr;
                            break;
                        }
                    }
                    if (name != null)
                    {
                        iSetup = context.Project.Bind<IFluentApp>(name);
                        iSetup.HandleACLEReleaseRequest(context);
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }
    }
}
