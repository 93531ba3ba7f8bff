// Stand-in for the host framework's events (Melmedex.Core.Events and the add-in
// infrastructure's FrameworkEvents): delivers published events to the observers that subscribed.
// Not the real host.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Melmedex.Core.Commands;
using Melmedex.Core.DataModel;
using Melmedex.Core.DataModel.Attributes.ExtraDataAttributes;
using Melmedex.Core.DataModel.ProjectSystem.Events;

namespace Melmedex.Core.Events
{
    public interface IEvent
    {
        string Name { get; }
        string Topic { get; }
        string Source { get; }
        object GetData(string key);
    }

    public interface IEventFilter
    {
        bool IsMatch(IEvent eventInformation);
    }

    public interface IEventObserver
    {
        void Receive(IEvent eventInformation);
    }

    /// <summary>An event with a name, a topic and named data.</summary>
    public class StandardEvent : IEvent
    {
        private readonly Dictionary<string, object> _data = new Dictionary<string, object>();

        public StandardEvent(string topic, string name, string source = null)
        {
            Topic = topic;
            Name = name;
            Source = source;
        }

        public string Name { get; }
        public string Topic { get; }
        public string Source { get; }

        public StandardEvent With(string key, object value)
        {
            _data[key] = value;
            return this;
        }

        public object GetData(string key)
        {
            object value;
            return _data.TryGetValue(key, out value) ? value : null;
        }
    }

    /// <summary>An event of the Data topic about entities of the project.</summary>
    public class StandardDataEvent : StandardEvent
    {
        private readonly DataReferenceList _entities;

        public StandardDataEvent(string name, IEnumerable<DataReference> entities)
            : base("Data", name)
        {
            _entities = new DataReferenceList(entities ?? new DataReference[0]);
        }

        public IDataReferenceSet GetDataEntities()
        {
            return _entities;
        }

        private sealed class DataReferenceList : List<DataReference>, IDataReferenceSet
        {
            public DataReferenceList(IEnumerable<DataReference> entities) : base(entities)
            {
            }
        }
    }

    public class RequestAcleReleaseEvent : StandardEvent
    {
        public RequestAcleReleaseEvent(string source) : base("Project", "RequestAcleRelease", source)
        {
        }
    }

    /// <summary>Matches the events of one topic.</summary>
    public class StandardTopicFilter : IEventFilter
    {
        private readonly string _topic;

        public StandardTopicFilter(string topic)
        {
            _topic = topic;
        }

        public virtual bool IsMatch(IEvent eventInformation)
        {
            return eventInformation != null && eventInformation.Topic == _topic;
        }
    }

    /// <summary>Keeps the subscriptions and hands each published event to the matching observers.</summary>
    public class EventManager
    {
        private readonly List<KeyValuePair<IEventObserver, IEventFilter>> _subscriptions = new List<KeyValuePair<IEventObserver, IEventFilter>>();
        private readonly HashSet<IEventObserver> _suspended = new HashSet<IEventObserver>();

        public static EventManager FrameworkInstance { get; } = new EventManager();

        public void Subscribe(IEventObserver observer, IEventFilter filter)
        {
            _subscriptions.Add(new KeyValuePair<IEventObserver, IEventFilter>(observer, filter));
        }

        public void SubscribeTopic(IEventObserver observer, string topic)
        {
            Subscribe(observer, new StandardTopicFilter(topic));
        }

        public void Unsubscribe(IEventObserver observer)
        {
            _subscriptions.RemoveAll(s => ReferenceEquals(s.Key, observer));
            _suspended.Remove(observer);
        }

        public void Suspend(IEventObserver observer, SuspendBehavior behavior)
        {
            _suspended.Add(observer);
        }

        public void Resume(IEventObserver observer)
        {
            _suspended.Remove(observer);
        }

        public int SubscriptionCount { get { return _subscriptions.Count; } }

        public void PublishAndWait(IEvent eventInformation)
        {
            foreach (var subscription in _subscriptions.ToList())
            {
                if (_suspended.Contains(subscription.Key) || !_subscriptions.Contains(subscription))
                {
                    continue;
                }
                if (subscription.Value == null || subscription.Value.IsMatch(eventInformation))
                {
                    subscription.Key.Receive(eventInformation);
                }
            }
        }

        public void Publish(IEvent eventInformation)
        {
            PublishAndWait(eventInformation);
        }
    }
}

namespace Melmedex.Core.DataModel.ProjectSystem.Events
{
    public class SuspendBehavior
    {
        public static readonly SuspendBehavior DropEvents = new SuspendBehavior();
    }
}

namespace Melmedex.Addins.Infrastructure.Events
{
    using Melmedex.Core.Events;

    public class FrameworkEventArgs : EventArgs
    {
        public FrameworkEventArgs(IFullContext context, IEvent eventInformation)
        {
            Context = context;
            EventInformation = eventInformation;
        }

        public IFullContext Context { get; }
        public IEvent EventInformation { get; }
    }

    /// <summary>.NET events raised by the host for entity changes.</summary>
    public class FrameworkEvents
    {
        public static FrameworkEvents Instance { get; } = new FrameworkEvents();

        public event EventHandler<FrameworkEventArgs> EntityModified;

        internal void RaiseEntityModified(IFullContext context, IEvent eventInformation)
        {
            EntityModified?.Invoke(this, new FrameworkEventArgs(context, eventInformation));
        }
    }
}
