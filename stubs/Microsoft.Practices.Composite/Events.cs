// Stand-in for Microsoft.Practices.Composite.Events (Composite Application Library): the event aggregator and the
// subscription machinery that the product's own CompositeEvent<TPayload> classes are built on.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;

namespace Microsoft.Practices.Composite.Events
{
    public interface IEventAggregator
    {
        TEventType GetEvent<TEventType>() where TEventType : EventBase;
    }

    /// <summary>Holds one instance of each event type.</summary>
    public class EventAggregator : IEventAggregator
    {
        private readonly Dictionary<Type, EventBase> m_Events = new Dictionary<Type, EventBase>();

        public TEventType GetEvent<TEventType>() where TEventType : EventBase
        {
            lock (m_Events)
            {
                EventBase existing;
                if (!m_Events.TryGetValue(typeof(TEventType), out existing))
                {
                    existing = Activator.CreateInstance<TEventType>();
                    m_Events[typeof(TEventType)] = existing;
                }
                return (TEventType)existing;
            }
        }
    }

    /// <summary>Identifies a subscription, to unsubscribe it later.</summary>
    public class SubscriptionToken : IEquatable<SubscriptionToken>
    {
        private readonly Guid m_Token = Guid.NewGuid();

        public bool Equals(SubscriptionToken other) => other != null && m_Token == other.m_Token;

        public override bool Equals(object obj) => ReferenceEquals(this, obj) || Equals(obj as SubscriptionToken);

        public override int GetHashCode() => m_Token.GetHashCode();
    }

    public interface IDelegateReference
    {
        Delegate Target { get; }
    }

    /// <summary>Holds a delegate strongly, or weakly so that the subscriber can still be collected.</summary>
    public class DelegateReference : IDelegateReference
    {
        private readonly Delegate m_Delegate;
        private readonly WeakReference m_Target;
        private readonly MethodInfo m_Method;
        private readonly Type m_DelegateType;

        public DelegateReference(Delegate @delegate, bool keepReferenceAlive)
        {
            if (@delegate == null)
            {
                throw new ArgumentNullException(nameof(@delegate));
            }
            if (keepReferenceAlive || @delegate.Target == null)
            {
                m_Delegate = @delegate;
            }
            else
            {
                m_Target = new WeakReference(@delegate.Target);
                m_Method = @delegate.Method;
                m_DelegateType = @delegate.GetType();
            }
        }

        public Delegate Target
        {
            get
            {
                if (m_Delegate != null)
                {
                    return m_Delegate;
                }
                var target = m_Target.Target;
                return target == null ? null : Delegate.CreateDelegate(m_DelegateType, target, m_Method);
            }
        }
    }

    public interface IEventSubscription
    {
        SubscriptionToken SubscriptionToken { get; set; }

        /// <summary>The action to run on publish, or null once the subscriber is gone.</summary>
        Action<object[]> GetExecutionStrategy();
    }

    /// <summary>A subscriber's action and filter, run on the publisher's thread.</summary>
    public class EventSubscription<TPayload> : IEventSubscription
    {
        private readonly IDelegateReference m_ActionReference;
        private readonly IDelegateReference m_FilterReference;

        public EventSubscription(IDelegateReference actionReference, IDelegateReference filterReference)
        {
            if (!(actionReference?.Target is Action<TPayload>))
            {
                throw new ArgumentException("The action must be an Action<" + typeof(TPayload).Name + ">.", nameof(actionReference));
            }
            if (!(filterReference?.Target is Predicate<TPayload>))
            {
                throw new ArgumentException("The filter must be a Predicate<" + typeof(TPayload).Name + ">.", nameof(filterReference));
            }
            m_ActionReference = actionReference;
            m_FilterReference = filterReference;
        }

        public Action<TPayload> Action => (Action<TPayload>)m_ActionReference.Target;

        public Predicate<TPayload> Filter => (Predicate<TPayload>)m_FilterReference.Target;

        public SubscriptionToken SubscriptionToken { get; set; }

        public virtual Action<object[]> GetExecutionStrategy()
        {
            var action = Action;
            var filter = Filter;
            if (action == null || filter == null)
            {
                return null;
            }
            return arguments =>
            {
                var argument = arguments != null && arguments.Length > 0 && arguments[0] != null ? (TPayload)arguments[0] : default(TPayload);
                if (filter(argument))
                {
                    InvokeAction(action, argument);
                }
            };
        }

        public virtual void InvokeAction(Action<TPayload> action, TPayload argument)
        {
            action(argument);
        }
    }

    /// <summary>Runs the subscriber's action on a thread-pool thread.</summary>
    public class BackgroundEventSubscription<TPayload> : EventSubscription<TPayload>
    {
        public BackgroundEventSubscription(IDelegateReference actionReference, IDelegateReference filterReference)
            : base(actionReference, filterReference)
        {
        }

        public override void InvokeAction(Action<TPayload> action, TPayload argument)
        {
            ThreadPool.QueueUserWorkItem(state => action(argument));
        }
    }

    /// <summary>Base of every event: keeps the subscriptions and publishes to the live ones.</summary>
    public abstract class EventBase
    {
        private readonly List<IEventSubscription> m_Subscriptions = new List<IEventSubscription>();

        protected ICollection<IEventSubscription> Subscriptions => m_Subscriptions;

        protected virtual SubscriptionToken InternalSubscribe(IEventSubscription eventSubscription)
        {
            eventSubscription.SubscriptionToken = new SubscriptionToken();
            lock (Subscriptions)
            {
                Subscriptions.Add(eventSubscription);
            }
            return eventSubscription.SubscriptionToken;
        }

        protected virtual void InternalPublish(params object[] arguments)
        {
            foreach (var strategy in PruneAndReturnStrategies())
            {
                strategy(arguments);
            }
        }

        public virtual void Unsubscribe(SubscriptionToken token)
        {
            lock (Subscriptions)
            {
                var subscription = Subscriptions.FirstOrDefault(s => s.SubscriptionToken.Equals(token));
                if (subscription != null)
                {
                    Subscriptions.Remove(subscription);
                }
            }
        }

        public virtual bool Contains(SubscriptionToken token)
        {
            lock (Subscriptions)
            {
                return Subscriptions.Any(s => s.SubscriptionToken.Equals(token));
            }
        }

        private List<Action<object[]>> PruneAndReturnStrategies()
        {
            var strategies = new List<Action<object[]>>();
            lock (Subscriptions)
            {
                // This stub walks the subscriptions from first to last, so publishing runs the
                // live subscribers in the order they subscribed. The library's EventBase walks
                // them from last to first, so there the newest subscriber runs first. Both drop
                // the dead subscriptions as they find them.
                foreach (var subscription in Subscriptions.ToList())
                {
                    var strategy = subscription.GetExecutionStrategy();
                    if (strategy == null)
                    {
                        Subscriptions.Remove(subscription);
                    }
                    else
                    {
                        strategies.Add(strategy);
                    }
                }
            }
            return strategies;
        }
    }
}
