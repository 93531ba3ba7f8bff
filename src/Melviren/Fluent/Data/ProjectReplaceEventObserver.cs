/*
 * Before the project is replaced, stops the Fluent application in every setup container. For each
 * container it finds the first SetupData reference under a read lock, binds it to IFluentApp,
 * checks that it is not busy and then stops it.
 */
using System;

using Melviren.Utilities;

using Melviren.Core;
using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.Events;
using Melviren.Core.DataSpecs;
using Melviren.Core.DataModel.ProjectSystem;

using Melviren.Fluent.Data;

namespace Melviren.Fluent.Data
{
    /// <summary>
    ///  -Data Observers 
    /// </summary>
    class ProjectReplaceEventObserver : IEventFilter, IEventObserver
    {
        #region IEventObserver Members

        public void Receive(IEvent eventInfo)
        {
            CommandContext context = (CommandContext)eventInfo.GetData("CommandContext");
            try
            {
                DataReference name;
                IFluentApp iSetup;
                foreach (DataContainerReference dcr in context.Project.GetContainersByType("Melviren.Fluent.Addin:SetupContainer"))
                {
                    name = null;
                    // The read lock is released before the setup is bound and called, so it covers
                    // only the lookup.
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
                        // An ApplicationBusy from the busy check is rethrown and ends the loop
                        // before later containers are stopped. Any other exception is only written
                        // to the console.
                        iSetup.CheckIfFluentBusy(context);
                        iSetup.StopFluent(context);
                    }
                }
            }
            catch (ApplicationBusy)
            {
                throw;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.ToString());
            }
        }

        public bool IsMatch(IEvent eventInfo)
        {
            // Unlike the revert and save observers, this filter also requires the Project topic.
            if (eventInfo.Topic.Equals("Project") && eventInfo.Name.Equals("ProjectAboutToReplace"))
                return true;
            return false;
        }

        #endregion
    }
}
