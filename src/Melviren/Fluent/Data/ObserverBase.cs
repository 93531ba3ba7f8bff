/*
 * Base for observers bound to one SetupData and filtered by StandardTopicFilter on Data. Activate
 * and DeActivate subscribe and unsubscribe the instance with the framework event manager, and a
 * flag makes repeated calls do nothing. The public IsMatch accepts only StandardDataEvent. For an
 * EntitiesDeleted event that lists the setup's reference, or whose entities cannot be enumerated,
 * it marks the observer for disposal and accepts the event; Receive then disposes instead of
 * delegating. In every other case both methods take the CommandContext from the event and pass it
 * to the abstract overloads that subclasses implement.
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

namespace Melviren.Fluent.Data
{
    public abstract class ObserverBase : StandardTopicFilter, IEventObserver
    {
        protected SetupData _setup;
        /// <summary>
        /// Set by IsMatch when the setup was deleted. The next Receive reads it, unsubscribes and
        /// drops the setup.
        /// </summary>
        private bool _needToDispose;
        private bool _active;
        protected ObserverBase(SetupData setup)
            : base("Data")
        {
            _setup = setup;
            _active = false;
        }

        ~ObserverBase()
        {
            Dispose();
        }

        /// <summary>
        /// After _setup is cleared, IsMatch rejects every event, so the observer does nothing even
        /// if an event still reaches it.
        /// </summary>
        private void Dispose()
        {
            if (_setup != null)
            {
                DeActivate();
                _setup = null;
            }
        }

        public void Activate()
        {
            if (!_active)
            {
                EventManager.FrameworkInstance.Subscribe(this, this);
                _active = true;
            }
        }

        public void DeActivate()
        {
            if (_active)
            {
                EventManager.FrameworkInstance.Unsubscribe(this);
                _active = false;
            }
        }

        public override bool IsMatch(IEvent eventInfo)
        {
            if (_setup == null)
                return false;
            if (!base.IsMatch(eventInfo))
                return false;
            StandardDataEvent dataEvent = eventInfo as StandardDataEvent;
            if (dataEvent == null)
                return false;

            if (dataEvent.Name == "EntitiesDeleted")
            {
                try
                {
                    foreach (DataReference deletedItem in dataEvent.GetDataEntities())
                    {
                        if (_setup.GetDataReference() == deletedItem)
                        {
                            _needToDispose = true;
                            return true;
                        }
                    }
                }
                catch
                {
                    // If enumerating the deleted entities throws, the observer treats its setup as
                    // gone.
                    _needToDispose = true;
                    return true;
                }
            }

            CommandContext context = (CommandContext)dataEvent.GetData("CommandContext");
            return this.IsMatch(context, dataEvent);
        }

        public void Receive(IEvent eventInfo)
        {
            if (_needToDispose)
            {
                Dispose();
                return;
            }
            StandardDataEvent dataEvent = eventInfo as StandardDataEvent;
            CommandContext context = (CommandContext)dataEvent.GetData("CommandContext");
            this.Receive(context, dataEvent);
        }

        protected abstract void Receive(CommandContext context, StandardDataEvent dataEvent);
        protected abstract bool IsMatch(CommandContext context, StandardDataEvent dataEvent);
    }
}
