/*
 * Before the project is saved, releases the add-in directory of every Fluent setup container. The
 * first SetupData reference of each container is found under a read lock and resolved to a
 * SetupData object through its container. That object is then checked for being busy and asked to
 * release its directory, with null as the second argument.
 */
using System;

using Melviren.Core;

using Melviren.Utilities;

using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.Events;
using Melviren.Core.DataSpecs;
using Melviren.Core.DataModel.ProjectSystem;

using Melviren.Fluent.Data;
using Melviren.ProjectSchematic;

namespace Melviren.Fluent.Data
{
    /// <summary>
    ///  -Data Observers 
    /// </summary>
    class ProjectAboutToSaveEventObserver : IEventFilter, IEventObserver
    {
        #region IEventObserver Members

        public void Receive(IEvent eventInfo)
        {
            CommandContext context = (CommandContext)eventInfo.GetData("CommandContext");
            try
            {
                DataReference name;
                SetupData iSetup;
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
                        iSetup = Utilities.GetFluentSetupObject(name.Container, context);

                        // An ApplicationBusy from this check is rethrown to the sender and stops
                        // the loop. Other exceptions are written to the console and also end the
                        // loop.
                        iSetup.CheckIfFluentBusy(context);
                        iSetup.ReleaseAddinDirectory(context, null);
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
            // Matches on the event name alone, whatever the topic.
            if (eventInfo.Name.Equals("ProjectAboutToSave"))
                return true;
            return false;
        }

        #endregion
    }


}
