/*
 * Keeps the Fluent application title in step with the DisplayText of the system that owns the
 * observed setup. IsMatch accepts EntityModified events that list that system, looking up the
 * system's reference once and caching it. Receive then reads DisplayText under a read lock and
 * passes it to UpdateAppTitle.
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
using Melviren.Fluent.Query;

namespace Melviren.Fluent.Data
{
    class SystemRenamedObserver : ObserverBase
    {
        /// <summary>
        /// Cached on the first EntityModified event and not refreshed afterwards.
        /// </summary>
        DataReference _system = null;
        public SystemRenamedObserver(SetupData setup)
            : base(setup)
        {
        }

        protected override bool IsMatch(CommandContext context, StandardDataEvent dataEvent)
        {
            if (dataEvent.Name == "EntityModified")
            {
                if (_system == null)
                    _system = Utilities.GetSystemReferenceFromContainerReference(_setup.Container.ContainerReference, context);
                foreach (DataReference edid in dataEvent.GetDataEntities())
                {
                    if (edid == _system)
                        return true;
                }
            }
            return false;
        }

        protected override void Receive(CommandContext context, StandardDataEvent eventInfo)
        {
            DataReference name = eventInfo.GetData("Entity") as DataReference;
            if (name == null)
                return;
            if (name.Type != "System")
                return;
            String[] data = eventInfo.GetData("Properties") as String[];
            // Changes to other properties of the system are ignored. Only an event whose
            // Properties list includes DisplayText updates the title.
            if (!ListOps.Contains<string>("DisplayText", data))
                return;
            string text = "";
            using (context.ContainerReadLock(name.Container))
            {
                text = context.Project.GetProperty(name, "DisplayText") as string;
            }
            UpdateAppTitle.InvokeAndWait(context, _setup.Container.ContainerReference, "", text);
        }
    }
}
