/*
 * After the project is saved, backs up the add-in files of each Fluent setup whose editor is open.
 * For each setup container the first SetupData reference is found under a read lock and resolved
 * through its container. If the editor is open, the container's system ID and the setup's backup
 * file names are passed to the project's file manager under the name Fluent.
 */
using System;
using System.Collections.Generic;

using Melviren.Core;

using Melviren.Utilities;

using Melviren.Core.Commands;
using Melviren.Core.DataModel;
using Melviren.Core.Events;
using Melviren.Core.DataSpecs;
using Melviren.Core.DataModel.ProjectSystem;

using Melviren.Fluent.Data;
using Melviren.ProjectSchematic;
using Melviren.ProjectSchematic.Queries;

namespace Melviren.Fluent.Data
{
    /// <summary>
    ///  -Data Observers 
    /// </summary>
    class ProjectSaveEventObserver : IEventFilter, IEventObserver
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
                        // Only setups with an open editor get a backup; the others are skipped.
                        if (iSetup.IsEditorOpen(context))
                        {
                           
                            string systemID = GetSystemIDForContainer.InvokeAndWait(context, iSetup.Container.ContainerReference);
                            List<string> addinFiles = iSetup.GetBackupAddinFileNames(context);
                            context.Project.FileManager.BackupAddInFiles(systemID, "Fluent", addinFiles);
                        }
                    }
                }
            }
          
            catch (Exception e)
            {
                // Unlike the about-to-save observer, this one does not rethrow ApplicationBusy.
                // Every exception is written to the console and ends the loop over containers.
                Console.WriteLine(e.ToString());
            }
        }

        public bool IsMatch(IEvent eventInfo)
        {
            // Matches the ProjectSaved name on any topic.
            if (eventInfo.Name.Equals("ProjectSaved"))
                return true;
            return false;
        }

        #endregion
    }
}
