// Stand-in for Prism's event aggregator (Microsoft.Practices.Composite.Events / .Presentation.Events).
// A UIThread subscriber is called through the synchronization context of the thread it subscribed from (a WPF UI thread's
// dispatcher), others on the publisher's thread.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Microsoft.Practices.Composite.Events
{
    public abstract class EventBase
    {
    }

    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase, new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase, new()
        {
            lock (events)
            {
                EventBase e;
                if (!events.TryGetValue(typeof(TEventType), out e))
                {
                    e = new TEventType();
                    events[typeof(TEventType)] = e;
                }
                return (TEventType)e;
            }
        }
    }
}

namespace Microsoft.Practices.Composite.Presentation.Events
{
    using Microsoft.Practices.Composite.Events;

    public enum ThreadOption
    {
        PublisherThread,
        UIThread,
        BackgroundThread
    }

    public class CompositePresentationEvent<TPayload> : EventBase
    {
        private readonly List<Tuple<Action<TPayload>, SynchronizationContext>> subscribers = new List<Tuple<Action<TPayload>, SynchronizationContext>>();

        public void Subscribe(Action<TPayload> action)
        {
            Subscribe(action, ThreadOption.PublisherThread, false);
        }

        public void Subscribe(Action<TPayload> action, bool keepSubscriberReferenceAlive)
        {
            Subscribe(action, ThreadOption.PublisherThread, keepSubscriberReferenceAlive);
        }

        public void Subscribe(Action<TPayload> action, ThreadOption threadOption)
        {
            Subscribe(action, threadOption, false);
        }

        /// <summary>
        /// keepSubscriberReferenceAlive is ignored, so actions are held strongly (Prism holds them
        /// weakly when it is false), and BackgroundThread runs on the publisher's thread, not a
        /// pool thread as in Prism.
        /// </summary>
        public void Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            lock (subscribers)
            {
                // With no current synchronization context, a UIThread subscriber runs on the
                // publisher's thread.
                subscribers.Add(Tuple.Create(action, ThreadOption.UIThread == threadOption ? SynchronizationContext.Current : null));
            }
        }

        public void Publish(TPayload payload)
        {
            Tuple<Action<TPayload>, SynchronizationContext>[] current;
            lock (subscribers)
            {
                current = subscribers.ToArray();
            }
            foreach (var subscriber in current)
            {
                if (null == subscriber.Item2)
                    subscriber.Item1(payload);
                else
                    subscriber.Item2.Post(state => subscriber.Item1(payload), null);
            }
        }
    }
}
