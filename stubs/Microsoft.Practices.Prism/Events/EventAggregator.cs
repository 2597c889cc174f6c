// Stand-in for Prism 4's event aggregator: IEventAggregator/EventAggregator hand out one shared
// instance per event type, and CompositePresentationEvent<T> delivers each published payload to
// its subscribers.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace Microsoft.Practices.Prism.Events
{
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : new();
    }

    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, object> events = new Dictionary<Type, object>();

        /// <summary>
        /// The single instance of the event type, created on first request.
        /// </summary>
        public TEventType GetEvent<TEventType>() where TEventType : new()
        {
            lock (events)
            {
                object existing;
                if (!events.TryGetValue(typeof(TEventType), out existing))
                {
                    existing = new TEventType();
                    events.Add(typeof(TEventType), existing);
                }
                return (TEventType)existing;
            }
        }
    }

    /// <summary>
    /// An event with a payload of type TPayload. Subscribers run on the publisher's thread, the
    /// latest subscriber first, as in Prism. A subscription holds its handler's target weakly, so it ends
    /// when the subscriber is collected.
    /// </summary>
    public class CompositePresentationEvent<TPayload>
    {
        private readonly List<Subscription> subscriptions = new List<Subscription>();

        public void Subscribe(Action<TPayload> action)
        {
            if (action == null)
            {
                throw new ArgumentNullException("action");
            }
            lock (subscriptions)
            {
                subscriptions.Add(new Subscription(action));
            }
        }

        public void Publish(TPayload payload)
        {
            List<Action<TPayload>> live = new List<Action<TPayload>>();
            lock (subscriptions)
            {
                for (int i = subscriptions.Count - 1; i >= 0; i--)
                {
                    Action<TPayload> action = subscriptions[i].GetAction();
                    if (action == null)
                    {
                        subscriptions.RemoveAt(i);
                    }
                    else
                    {
                        live.Add(action);
                    }
                }
            }
            foreach (Action<TPayload> action in live)
            {
                action(payload);
            }
        }

        private sealed class Subscription
        {
            private readonly MethodInfo method;
            private readonly WeakReference target;
            private readonly Action<TPayload> staticAction;

            public Subscription(Action<TPayload> action)
            {
                if (action.Target == null)
                {
                    staticAction = action;
                }
                else
                {
                    method = action.Method;
                    target = new WeakReference(action.Target);
                }
            }

            /// <summary>
            /// The handler, or null once its target has been collected.
            /// </summary>
            public Action<TPayload> GetAction()
            {
                if (staticAction != null)
                {
                    return staticAction;
                }
                object alive = target.Target;
                return alive == null
                    ? null
                    : (Action<TPayload>)Delegate.CreateDelegate(typeof(Action<TPayload>), alive, method);
            }
        }
    }
}
