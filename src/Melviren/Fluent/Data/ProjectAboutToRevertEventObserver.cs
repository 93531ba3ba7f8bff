/*
 * When the project is about to revert, stops the Fluent application of every setup container. For
 * each container the first SetupData reference is found under a read lock, bound to IFluentApp,
 * checked for being busy and then stopped.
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
    class ProjectAboutToRevertEventObserver : IEventFilter, IEventObserver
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
                        // The busy check runs before StopFluent. If it throws ApplicationBusy,
                        // that exception is rethrown below and ends the loop, so later containers
                        // are not stopped.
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
                // Any other exception is only written to the console, and it also ends the loop
                // over containers.
                Console.WriteLine(e.ToString());
            }
        }

        public bool IsMatch(IEvent eventInfo)
        {
            // Matches on the event name alone, whatever the topic.
            if (eventInfo.Name.Equals("ProjectAboutToRevert"))
                return true;
            return false;
        }

        #endregion
    }
}
