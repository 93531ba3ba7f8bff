using System;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.ProjectSystem;
using Melmedex.Core.Events;
using Melmedex.Fluent.Cortex;
using Melmedex.Fluent.External;
using Melmedex.Fluent.Query;
using Melmedex.ProjectSchematic.Queries;

namespace Melmedex.Fluent.Data
{
    /// <summary>
    /// Observer base class
    /// </summary>
    public abstract class ObserverBase : StandardTopicFilter, IEventObserver
    {
        /// <summary>
        /// This flag is set in IsMatch and acted on in Receive, which makes the observer dispose on
        /// the next event it receives instead of handling it.
        /// </summary>
        private bool _needToDispose;
        private bool _active;

        /// <summary>
        /// SetupData
        /// </summary>
        protected SetupData _setup { get; set; }

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="setup">SetupData</param>
        protected ObserverBase(SetupData setup)
            : base("Data")
        {
            _setup = setup;
            _active = false;
        }

        /// <summary>
        /// Clearing _setup makes every later IsMatch call return false, even if unsubscribing does
        /// not take effect at once.
        /// </summary>
        private void Dispose()
        {
            if (_setup != null)
            {
                DeActivate();
                _setup = null;
            }
        }
        /// <summary>
        /// Activate observer
        /// </summary>
        public void Activate()
        {
            // The _active flag keeps a second Activate call from subscribing twice, and a second
            // DeActivate call from unsubscribing twice.
            if (_active == false)
            {
                EventManager.FrameworkInstance.Subscribe(this, this);
                _active = true;
            }
        }
        /// <summary>
        /// Deactivate Observer
        /// </summary>
        public void DeActivate()
        {
            if (_active == true)
            {
                EventManager.FrameworkInstance.Unsubscribe(this);
                _active = false;
            }
        }
        /// <summary>
        /// To check if the events are interested
        /// </summary>
        /// <param name="eventInformation">parameter to test</param>
        /// <returns>matches the obj model event</returns>
        public override bool IsMatch(IEvent eventInformation)
        {
            if (_setup == null)
                return false;

            if (!base.IsMatch(eventInformation))
                return false;

            StandardDataEvent dataEvent = eventInformation as StandardDataEvent;
            if (dataEvent == null)
                return false;

            // Deleting the watched setup, or any error while reading the deleted entities, causes
            // a match so that Receive can dispose the observer.
            if (dataEvent.Name == "EntitiesDeleted")
            {
                try
                {
                    foreach (DataReference dr in dataEvent.GetDataEntities())
                    {
                        if (_setup.GetDataReference() == dr)
                        {
                            _needToDispose = true;
                            return true;
                        }
                    }
                }
                catch
                {
                    _needToDispose = true;
                    return true;
                }
            }

            // The cast throws if the event carries some other type as CommandContext.
            var dataEvent_CommandContext = (IFullContext)dataEvent.GetData("CommandContext");
            return IsMatch(dataEvent_CommandContext, dataEvent);
        }

        /// <summary>
        /// receive method
        /// </summary>
        /// <param name="eventInformation">obj model event</param>
        public void Receive(IEvent eventInformation)
        {
            // The dispose path returns before the context is read, so this event is never passed
            // to the subclass.
            if (_needToDispose)
            {
                Dispose();
                return;
            }
            StandardDataEvent dataEvent = eventInformation as StandardDataEvent;
            var context = (IFullContext)dataEvent.GetData("CommandContext");
            Receive(context, dataEvent);
        }

        /// <summary>
        /// receive method
        /// </summary>
        /// <param name="context">Command context object</param>
        /// <param name="dataEvent">obj model event</param>
        protected abstract void Receive(IFullContext context, StandardDataEvent dataEvent);

        /// <summary>
        /// To check if the events are interested
        /// </summary>
        /// <param name="context">Command context object</param>
        /// <param name="dataEvent">parameter to test</param>
        /// <returns>matches the obj model event</returns>
        protected abstract bool IsMatch(IFullContext context, StandardDataEvent dataEvent);
    }

    /// <summary>
    /// observer class for the system rename event
    /// </summary>
    class SystemRenamedObserver : ObserverBase
    {
        /// <summary>
        /// The system reference is looked up on the first EntityModified event and cached for as
        /// long as this observer lives.
        /// </summary>
        DataReference _system = null;
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="setup">current setup object</param>
        public SystemRenamedObserver(SetupData setup) : base(setup) { }

        /// <summary>
        /// Defines the system rename event trigger
        /// </summary>
        /// <param name="context">Command context object</param>
        /// <param name="dataEvent">event information</param>
        /// <returns>matches the obj model event</returns>
        protected override bool IsMatch(IFullContext context, StandardDataEvent dataEvent)
        {
            if (dataEvent.Name == "EntityModified")
            {
                if (_system == null)
                    _system = Utilities.GetSystemReferenceFromContainerReference(_setup.Container.ContainerReference, context);

                foreach (DataReference dataReference in dataEvent.GetDataEntities())
                {
                    if (dataReference == _system)
                        return true;
                }
            }
            return false;
        }
        /// <summary>
        /// receive method when the event occures
        /// </summary>
        /// <param name="context">Command context object</param>
        /// <param name="eventInfo">obj model event</param>
        protected override void Receive(IFullContext context, StandardDataEvent eventInfo)
        {
            // Entity is the Data Reference of the object modified, Property is the property modified
            DataReference dataReference = eventInfo.GetData("Entity") as DataReference;
            if (dataReference == null)
                return;

            // Only a change to a System entity's DisplayText renames the title; changes to other
            // properties are ignored.
            if (dataReference.Type != "System")
                return;

            System.Collections.ObjectModel.ReadOnlyCollection<string> eventProperties =
                eventInfo.GetData("Properties") as System.Collections.ObjectModel.ReadOnlyCollection<string>;

            // The line throws if Properties is missing or is not a ReadOnlyCollection.
            if (!eventProperties.Contains("DisplayText"))
                return;

            string newName;
            using (context.ContainerReadLock(dataReference.Container))
            {
                newName = context.Project.GetProperty(dataReference, "DisplayText") as string;
            }

            // rename should result in title update
            UpdateAppTitleInvoker.InvokeAndWait(context, _setup.Container.ContainerReference, "", newName);
        }
    }

    /// <summary>
    /// observer class for the upstream changed event
    /// </summary>
    class UpstreamChangedObserver : ObserverBase
    {
        /// <summary>
        /// constructor
        /// </summary>
        /// <param name="setup">current setup object</param>
        public UpstreamChangedObserver(SetupData setup) : base(setup) { }

        /// <summary>
        /// Defines the system change event trigger
        /// </summary>
        /// <param name="context">Command context object</param>
        /// <param name="dataEvent">event information</param>
        /// <returns>matches the obj model event</returns>
        protected override bool IsMatch(IFullContext context, StandardDataEvent dataEvent)
        {
            // Only ContainerOutputsGenerated events are considered, and any error while resolving
            // them is treated as no match.
            if (dataEvent.Name == "ContainerOutputsGenerated")
            {
                var container = (DataContainerReference)dataEvent.GetData("Container");
                try
                {
                    var system = Utilities.GetSystemReferenceFromContainerReference(_setup.Container.ContainerReference, context);

                    Melmedex.Core.Commands.Output<Melmedex.ProjectSchematic.SourceContainerDictionary> sourceContainers =
                        new Melmedex.Core.Commands.Output<Melmedex.ProjectSchematic.SourceContainerDictionary>();
                    var upstreamContainerRefCollection =
                        Melmedex.ProjectSchematic.Queries.GetModifiedUpstreamContainersQuery.InvokeAndWait(context, _setup.Container.ContainerReference, sourceContainers);

                    // A TGrid container under an FLTG system is left out of the upstream match;
                    // for such a system only Geometry outputs trigger a refresh.
                    if ((container.Type != "Melmedex.Fluent.Addin:TGridContainer" || system.BaseName != "FLTG") &&
                        (upstreamContainerRefCollection.Contains(container)))
                        return true;

                    // This part is here due to synchronization of events between Geometry and FMD
                    else if (system.BaseName == "FLTG" && container.BaseName == "Geometry")
                        return true;
                    else
                        return false;
                }
                catch
                {
                    return false;
                }
            }
            else
                return false;
        }
        /// <summary>
        /// receive method when the event occures
        /// </summary>
        /// <param name="context">Command context object</param>
        /// <param name="eventInfo">obj model event</param>
        protected override void Receive(IFullContext context, StandardDataEvent eventInfo)
        {
            var container = (DataContainerReference)eventInfo.GetData("Container");

            // Geometry changes go to the TGrid data, and only if one of its upstream connections
            // is in that container; every other container refreshes the setup.
            if (container.BaseName == "Geometry")
            {
                // Get TGridData object reference
                TGridData tGridData = _setup.GetTGridDataObject(context);
                if (tGridData == null)
                    return;

                // UpStream Container information
                System.Collections.Generic.List<Melmedex.Fluent.Common.UpstreamObject> upstreamContainers = null;
                using (context.ContainerReadLock(tGridData.Container.ContainerReference))
                {
                    upstreamContainers = tGridData.UpstreamConnectionObjects;
                }

                if (upstreamContainers == null || upstreamContainers.Count <= 0)
                    return;

                foreach (Melmedex.Fluent.Common.UpstreamObject uo in upstreamContainers)
                {
                    if (uo.UpstreamObjectReference == null)
                        continue;

                    //Check if the container is same as the upstream container
                    if (uo.UpstreamObjectReference.Container == container)
                    {
                        // Call the function handle source changes.
                        tGridData.HandleSourceChanges(context, true, false);
                        // The break means HandleSourceChanges runs at most once per event, even
                        // when several upstream objects share the container.
                        break;
                    }
                }
            }
            else
            {
                _setup.HandleSourceChanges(context, true, false);
            }
        }
    }
}
