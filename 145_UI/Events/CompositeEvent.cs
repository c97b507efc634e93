using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Server.Installer.Events
{
    /// <summary>
    /// Provides a mechanism for component communication based on message
    /// passing. The publisher and subscribers do not have any reference to each
    /// other, only having a reference to the event class.
    /// </summary>
    /// <typeparam name="TPayload">The type of the payload for the event.</typeparam>
    public class CompositeEvent<TPayload> : EventBase
    {
        /// <summary>
        /// Subscribes the specified action with a weak reference. Actions will be executed on the same
        /// thread that calls Publish.
        /// </summary>
        /// <param name="action">The action to subscribe.</param>
        /// <returns>A <see cref="SubscriptionToken"/> used to unsubscribe the action.</returns>
        public SubscriptionToken Subscribe(System.Action<TPayload> action)
        {
            return Subscribe(action, ThreadOption.PublisherThread);
        }

        /// <summary>
        /// Subscribes the specified action with a weak reference.
        /// </summary>
        /// <param name="action">The action to be executed when the event is published.</param>
        /// <param name="threadOption">Specifies on which thread to receive the delegate callback.</param>
        /// <returns>A <see cref="SubscriptionToken"/> used to unsubscribe the action.</returns>
        public SubscriptionToken Subscribe(System.Action<TPayload> action, ThreadOption threadOption)
        {
            return Subscribe(action, threadOption, false);
        }


        /// <summary>
        /// Subscribes the specified action. Actions will be executed on the same thread that calls Publish.
        /// </summary>
        /// <param name="action">The action to subscribe.</param>
        /// <param name="keepSubscriberReferenceAlive">When <see langword="true"/> stores a strong reference to the delegate, 
        /// otherwise stores a weak reference.</param>
        /// <returns>A <see cref="SubscriptionToken"/> used to unsubscribe the action.</returns>
        public SubscriptionToken Subscribe(System.Action<TPayload> action, bool keepSubscriberReferenceAlive)
        {
            return Subscribe(action, ThreadOption.PublisherThread, keepSubscriberReferenceAlive);
        }

        /// <summary>
        /// Subscribes the specified action.
        /// </summary>
        /// <param name="action">The action.</param>
        /// <param name="threadOption">Specifies on which thread receive the delegate callback.</param>
        /// <param name="keepSubscriberReferenceAlive">When <see langword="true"/> stores a strong reference to the delegate, 
        /// otherwise stores a weak reference.</param>
        /// <returns>A <see cref="SubscriptionToken"/> used to unsubscribe the action.</returns>
        public SubscriptionToken Subscribe(System.Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive)
        {
            return Subscribe(action, threadOption, keepSubscriberReferenceAlive, (TPayload tPayload) => true);
        }

        /// <summary>
        /// Subscribes the specified action.
        /// </summary>
        /// <param name="action">The action to be executed when the event is published.</param>
        /// <param name="threadOption">Indicates on which thread the action delegate should be executed.</param>
        /// <param name="keepSubscriberReferenceAlive">When <see langword="true"/> stores a strong reference to the delegate, 
        /// otherwise stores a weak reference.</param>
        /// <param name="filter">Filter to evaluate if the subscriber should receive the event.</param>
        /// <returns>A <see cref="SubscriptionToken"/> used to unsubscribe the action.</returns>
        public virtual SubscriptionToken Subscribe(System.Action<TPayload> action, ThreadOption threadOption, bool keepSubscriberReferenceAlive, System.Predicate<TPayload> filter)
        {
            IDelegateReference actionReference = new DelegateReference(action, keepSubscriberReferenceAlive);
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
                    subscription = new CompositeEventSubscription<TPayload>(actionReference, filterReference, SynchronizationContext.Current);
                    break;
                default:
                    subscription = new EventSubscription<TPayload>(actionReference, filterReference);
                    break;
            }

            return InternalSubscribe(subscription);
        }


        /// <summary>
        /// Publishes the event, calling all the subscribers.
        /// </summary>
        /// <param name="payload">The payload to use when invoking the subscriber actions.</param>
        public virtual void Publish(TPayload payload)
        {
            InternalPublish(payload);
        }

        /// <summary>
        /// Removes the first subscription whose action matches the given subscriber.
        /// </summary>
        /// <param name="subscriber">The action.</param>
        public virtual void Unsubscribe(System.Action<TPayload> subscriber)
        {
            lock (Subscriptions)
            {
                IEventSubscription subscription = Subscriptions.Cast<EventSubscription<TPayload>>().FirstOrDefault(evt => evt.Action == subscriber);
                if (subscription != null)
                {
                    Subscriptions.Remove(subscription);
                }
            }
        }

        /// <summary>
        /// Checks if the specified subscriber is already subscribed.
        /// </summary>
        /// <param name="subscriber">The action.</param>
        /// <returns><see langword="true"/> if it is already subscribed, <see langword="false"/> if it is not.</returns>
        public virtual bool Contains(System.Action<TPayload> subscriber)
        {
            IEventSubscription subscription;
            lock (Subscriptions)
            {
                subscription = Subscriptions.Cast<EventSubscription<TPayload>>().FirstOrDefault(evt => evt.Action == subscriber);
            }
            return subscription != null;
        }
    }
}
