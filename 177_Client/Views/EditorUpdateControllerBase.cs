/*
 * Keeps weak references to presenters and uses that list to turn a derived class's event
 * subscription on and off. SubscribeToEvents runs when the list goes from empty to one entry, and
 * UnsubscribeFromEvents runs when a removal or a prune leaves it empty. Because the references are
 * weak, a presenter that is garbage collected without calling UnSubscribe is dropped by the next
 * PruneList, which runs at the start of both Subscribe and UnSubscribe. Derived classes read the
 * presenters that are still alive through GetSubscribedPresenters.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;

namespace CYRETIX.Sequoia.Client.Infrastructure.Views
{
    public abstract class EditorUpdateControllerBase<TPresenter> : IEditorUpdateController<TPresenter>
        where TPresenter : class
    {
        protected abstract void SubscribeToEvents();
        protected abstract void UnsubscribeFromEvents();

        /// <summary>
        /// WeakReference entries keep the list from holding presenters alive, and a collected
        /// presenter's entry reports IsAlive false until it is pruned.
        /// </summary>
        private readonly IList<WeakReference> m_Subscribers = new List<WeakReference>();
        protected ISubscriptionService SubscriptionService { get; private set; }

        protected EditorUpdateControllerBase(ISubscriptionService subscriptionService)
        {
            SubscriptionService = subscriptionService;
        }

        public void Subscribe(TPresenter presenter)
        {
            // Pruning first matters here: if every earlier presenter was collected, PruneList
            // unsubscribes and empties the list, so the Add below makes Count 1 and events are
            // subscribed again.
            PruneList();
            // Duplicates are matched by reference on Target, so registering the same presenter
            // twice gives one entry and one subscription.
            if (m_Subscribers.Any(p => p.Target == presenter))
            {
                // If the subscriber already exists return
                return;
            }
            m_Subscribers.Add(new WeakReference(presenter));

            if (m_Subscribers.Count == 1)
            {
                // If the subscriber is the first subscriber then subscribe to the events
                SubscribeToEvents();
            }
        }

        public void UnSubscribe(TPresenter presenter)
        {
            PruneList();
            if (m_Subscribers.Count == 0)
            {
                return;
            }
            // ToArray takes a snapshot of the matches so that removing them from the list does not
            // break the enumeration.
            foreach (WeakReference subscriber in m_Subscribers.Where(p => p.Target == presenter).ToArray())
            {
                m_Subscribers.Remove(subscriber);
            }

            if (m_Subscribers.Count == 0)
            {
                // If the subscriber is the last subscriber then unsubscribe from the events
                UnsubscribeFromEvents();
            }
        }

        protected IList<TPresenter> GetSubscribedPresenters()
        {
            // Entries whose target has been collected are skipped, so the result can be shorter
            // than the stored list until the next prune.
            return m_Subscribers.Where(p => p.IsAlive).Select(p => p.Target).Cast<TPresenter>().ToList();
        }

        private void PruneList()
        {
            if (m_Subscribers.Count == 0)
            {
                return;
            }
            foreach (WeakReference subscriber in m_Subscribers.Where(p => p.IsAlive == false).ToArray())
            {
                m_Subscribers.Remove(subscriber);
            }

            if (m_Subscribers.Count == 0)
            {
                // If the no alive presentsers exist then unsubscribe from the events
                UnsubscribeFromEvents();
            }
        }
    }

}
