using System;
using System.Linq;
using System.Threading;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Composite.WinForms.Events
{
    /// <summary>
    /// An event passed between components through the event aggregator: the publisher and subscribers
    /// only know the event class.
    /// </summary>
    /// <typeparam name="TPayload">The type of the payload for the event.</typeparam>
    public class CompositeEvent<TPayload> : EventBase
    {
        public SubscriptionToken Subscribe(Action<TPayload> action)
        {
            return Subscribe(action, ThreadOption.PublisherThread);
        }

        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption)
        {
            return Subscribe(action, threadOption, false);
        }

        public SubscriptionToken Subscribe(Action<TPayload> action, bool keepSubscriberReferenceAlive)
        {
            return Subscribe(action, ThreadOption.PublisherThread, keepSubscriberReferenceAlive);
        }

        public SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            return Subscribe(action, threadOption, keepSubscriberReferenceAlive, payload => true);
        }

        /// <summary>
        /// Subscribes the action; it runs on the thread that <paramref name="threadOption"/> names when a published
        /// payload passes the filter. Without <paramref name="keepSubscriberReferenceAlive"/> the subscriber is held weakly.
        /// </summary>
        public virtual SubscriptionToken Subscribe(Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter)
        {
            IDelegateReference actionReference = new DelegateReference(action, keepSubscriberReferenceAlive);
            IDelegateReference filterReference = new DelegateReference(filter, keepSubscriberReferenceAlive);
            EventSubscription<TPayload> subscription;

            switch (threadOption)
            {
                case ThreadOption.BackgroundThread:
                    subscription = new BackgroundEventSubscription<TPayload>(actionReference, filterReference);
                    break;
                case ThreadOption.SubscriberAffinityThread:
                    subscription = new SubscriberThreadEventSubscription(actionReference, filterReference, SynchronizationContext.Current);
                    break;
                default:
                    subscription = new EventSubscription<TPayload>(actionReference, filterReference);
                    break;
            }

            return InternalSubscribe(subscription);
        }

        public virtual void Publish(TPayload payload)
        {
            InternalPublish(payload);
        }

        /// <summary>
        /// Removes the first subscription whose action is the given subscriber.
        /// </summary>
        public virtual void Unsubscribe(Action<TPayload> subscriber)
        {
            lock (Subscriptions)
            {
                var subscription = Subscriptions.Cast<EventSubscription<TPayload>>().FirstOrDefault(evt => evt.Action == subscriber);
                if (subscription != null)
                {
                    Subscriptions.Remove(subscription);
                }
            }
        }

        public virtual bool Contains(Action<TPayload> subscriber)
        {
            lock (Subscriptions)
            {
                return Subscriptions.Cast<EventSubscription<TPayload>>().Any(evt => evt.Action == subscriber);
            }
        }

        /// <summary>
        /// Runs the action on the subscriber's (UI) thread through the synchronisation context it subscribed on.
        /// </summary>
        private class SubscriberThreadEventSubscription : EventSubscription<TPayload>
        {
            private readonly SynchronizationContext m_Context;

            public SubscriberThreadEventSubscription(IDelegateReference actionReference, IDelegateReference filterReference, SynchronizationContext context)
                : base(actionReference, filterReference)
            {
                m_Context = context;
            }

            public override void InvokeAction(Action<TPayload> action, TPayload argument)
            {
                if (m_Context == null)
                {
                    action(argument);
                    return;
                }

                m_Context.Post(state => action(argument), null);
            }
        }
    }
}
