/*
 * A typed event built on the Prism-style EventBase. Every Subscribe overload funnels into the
 * four-argument virtual one. By default the action runs on the publisher thread, the reference is
 * not kept alive, and the filter accepts all payloads. That overload wraps the action and filter
 * in delegate references, picks a subscription class from the thread option and registers it
 * through InternalSubscribe. Publish hands the payload to InternalPublish. Unsubscribe and
 * Contains search the shared Subscriptions list under a lock, matching on action equality.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Api.Eventing
{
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

        public SubscriptionToken Subscribe(
            Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            // The anonymous filter returns true for every payload, so no publication is filtered
            // out for these overloads.
            return Subscribe(action, threadOption, keepSubscriberReferenceAlive, delegate { return true; });
        }

        public virtual SubscriptionToken Subscribe(
            Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, Predicate<TPayload> filter)
        {
            var actionReference = new DelegateReference(action, keepSubscriberReferenceAlive);
            // The filter gets the same keep-alive setting as the action, so both references follow
            // the same lifetime.
            IDelegateReference filterReference = new DelegateReference(filter, keepSubscriberReferenceAlive);

            EventSubscription<TPayload> subscription;
            switch (threadOption)
            {
                case ThreadOption.PublisherThread:
                    subscription = new EventSubscription<TPayload>(actionReference, filterReference);
                    break;
                case ThreadOption.BackgroundThread:
                    subscription = new BackgroundEventSubscription<TPayload>(actionReference, filterReference);
                    break;
                case ThreadOption.SubscriberAffinityThread:
                    // SynchronizationContext.Current is captured on the subscribing thread at this
                    // moment. On a thread with no context it is null, and the action then runs
                    // inline when the event is published.
                    subscription = new CompositeEventSubscription<TPayload>(actionReference, filterReference, SynchronizationContext.Current);
                    break;
                default:
                    // Any unrecognised ThreadOption value behaves like PublisherThread.
                    subscription = new EventSubscription<TPayload>(actionReference, filterReference);
                    break;
            }

            return base.InternalSubscribe(subscription);
        }

        public virtual void Publish(TPayload payload)
        {
            base.InternalPublish(payload);
        }

        public virtual void Unsubscribe(Action<TPayload> subscriber)
        {
            // The lock is taken on Subscriptions itself so the search and the removal happen as
            // one step against other locked access to the list.
            lock (Subscriptions)
            {
                // Only the first subscription whose action equals the given delegate is removed,
                // so a delegate subscribed twice needs two calls. Cast throws if the list holds an
                // entry that is not an EventSubscription<TPayload>.
                IEventSubscription subscription = Subscriptions.Cast<EventSubscription<TPayload>>().FirstOrDefault(evt => evt.Action == subscriber);
                if (subscription != null)
                {
                    Subscriptions.Remove(subscription);
                }
            }
        }

        public virtual bool Contains(Action<TPayload> subscriber)
        {
            IEventSubscription subscription;

            lock (Subscriptions)
            {
                subscription = Subscriptions.Cast<EventSubscription<TPayload>>().FirstOrDefault(evt => evt.Action == subscriber);
            }

            // The answer is a snapshot taken under the lock and can be stale once the lock is
            // released.
            return subscription != null;
        }
    }
}
