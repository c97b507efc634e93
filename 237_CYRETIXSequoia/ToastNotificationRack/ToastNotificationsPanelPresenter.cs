/*
 * Keeps the panel's active toasts and their presenters in display order, and mirrors every
 * insertion and removal into the panel view at the same index. Adding resolves a fresh toast
 * presenter from the Unity container and then places the toast: high-importance toasts go to the
 * front, and other toasts go just after the leading run of high-importance ones. Removal matches
 * toasts by ConversationId, detaches the toast's view and tells its presenter that its host
 * closed. Clear all removes nothing itself. It publishes one dismissed event per dismissable
 * toast, and entries are removed only when RemoveToastNotification is called.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Interface.Views;
using CYRETIX.Sequoia.Client.ToastNotifications.Events;
using CYRETIX.Sequoia.Client.ToastNotifications.Properties;
using CYRETIX.Sequoia.Client.ToastNotifications.ToastNotification;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Client.ToastNotifications.ToastNotificationRack
{
    public class ToastNotificationsPanelPresenter : IToastNotificationsPanelPresenter
    {
        /// <summary>
        /// Pairs a toast with the presenter created for it, so a removal by toast can reach that
        /// presenter and its view.
        /// </summary>
        private class ToastNotificationPresenterCorrelation
        {
            public IToastNotification ToastNotification { get; private set; }
            public IToastNotificationPresenter ToastNotificationPresenter { get; private set; }

            public ToastNotificationPresenterCorrelation(IToastNotification toastNotification, 
                                                         IToastNotificationPresenter toastNotificationPresenter)
            {
                ToastNotification = toastNotification;
                ToastNotificationPresenter = toastNotificationPresenter;
            }
        }

        private readonly IUnityContainer m_Container;
        /// <summary>
        /// Ordered the same way as the view's list: index i here is index i in the view, because
        /// AddToastNotification passes the same index to both.
        /// </summary>
        private readonly List<ToastNotificationPresenterCorrelation> m_ToastNotificationPresenterCorrelations = new List<ToastNotificationPresenterCorrelation>();
        private readonly IEventAggregator m_EventAggregator;
        /// <summary>
        /// Stays null until SetUpPresenter runs, so SetUpPresenter must be called before
        /// RetryCommand is executed.
        /// </summary>
        private System.Action m_RetryAction;

        public IToastNotificationsPanelView View { get; set; }
        public ICommand RetryCommand { get; private set; }
        public ICommand ClearAllToastNotificationCommand { get; private set; }

        
        
        public ToastNotificationsPanelPresenter(IToastNotificationsPanelView view,
                                                IUnityContainer container,
                                                IDelegateCommandFactory delegateCommandFactory,
                                                IEventAggregator eventAggregator)
        {
            View = view;
            m_Container = container;
            View.SetCaption(Resources.ToastNotificationsPanelCaption);
            CreateCommands(delegateCommandFactory);                                 
            m_EventAggregator = eventAggregator;
            View.SetPresenter(this);
        }

        public void SetUpPresenter(System.Action retryAction)
        {
            m_RetryAction = retryAction;
        }

        public void RemoveToastNotification(IToastNotification toastNotification)
        {
            ProcessRemovalOfToastNotification(toastNotification);
        }

        private void ProcessRemovalOfToastNotification(IToastNotification toastNotification)
        {
            // Matching is by ConversationId, not by reference, so a different object for the same
            // conversation still removes the entry. Only the first match is removed, and an
            // unknown toast is ignored.
            var toastNotificationPresenterCorrelation = m_ToastNotificationPresenterCorrelations.FirstOrDefault(x => x.ToastNotification.ConversationId == toastNotification.ConversationId);
            if (toastNotificationPresenterCorrelation == null)
            {
                return;
            }
            m_ToastNotificationPresenterCorrelations.Remove(toastNotificationPresenterCorrelation);
            View.RemoveToastNotificationFromPanel(toastNotificationPresenterCorrelation.ToastNotificationPresenter.View);
            toastNotificationPresenterCorrelation.ToastNotificationPresenter.HostClosed();
        }

        public void AddToastNotification(IToastNotification toastNotification)
        {
            try
            {
                var toastNotificationPresenter = m_Container.Resolve<IToastNotificationPresenter>();
                toastNotificationPresenter.SetupPresenter(toastNotification);
                // The finally block resumes layout on every return path below, including the early
                // returns.
                View.SuspendLayout();
                // The first toast goes at index 0 whatever its importance.
                if (!m_ToastNotificationPresenterCorrelations.Any())
                {
                    m_ToastNotificationPresenterCorrelations.Add(new ToastNotificationPresenterCorrelation(toastNotification, toastNotificationPresenter));
                    View.AddToastNotificationToPanel(toastNotificationPresenter.View, 0);
                    return;
                }
                // High-importance toasts always go to the front, which keeps every high-importance
                // entry ahead of the normal ones.
                if (toastNotification.HighImportance)
                {
                    m_ToastNotificationPresenterCorrelations.Insert(0, new ToastNotificationPresenterCorrelation(toastNotification, toastNotificationPresenter));
                    View.AddToastNotificationToPanel(toastNotificationPresenter.View, 0);
                    return;
                }
                // A normal toast skips past the leading high-importance entries and is inserted
                // before the first normal one. Example: with [H, H, N], i reaches 2 and the list
                // becomes [H, H, new, N].
                var totalNumberOfActiveToastNotifications = m_ToastNotificationPresenterCorrelations.Count;
                for (var i = 0; i < totalNumberOfActiveToastNotifications; i++)
                {
                    if (m_ToastNotificationPresenterCorrelations[i].ToastNotification.HighImportance)
                        continue;
                    m_ToastNotificationPresenterCorrelations.Insert(i, new ToastNotificationPresenterCorrelation(toastNotification, toastNotificationPresenter));
                    View.AddToastNotificationToPanel(toastNotificationPresenter.View, i);
                    return;
                }
                // Reached only when every entry is high importance. Example: with [H, H], the
                // toast is appended at index 2, using the count taken before the loop.
                m_ToastNotificationPresenterCorrelations.Add(new ToastNotificationPresenterCorrelation(toastNotification, toastNotificationPresenter));
                View.AddToastNotificationToPanel(toastNotificationPresenter.View, totalNumberOfActiveToastNotifications);
            }
            finally
            {
                View.ResumeLayout();                
            }
        }

        private void CreateCommands(IDelegateCommandFactory delegateCommandFactory)
        {
            RetryCommand = delegateCommandFactory.CreateDelegateCommand<object>(RetryCommandHandler);
            ClearAllToastNotificationCommand = delegateCommandFactory.CreateDelegateCommand<object>(ClearAllToastNotificationCommandHandler);
        }

        private void RetryCommandHandler(object obj)
        {
            m_RetryAction();
        }

        private void ClearAllToastNotificationCommandHandler(object obj)
        {
            // ToList takes a snapshot, so subscribers that remove toasts while handling the event
            // do not change the sequence being looped over. Non-dismissable toasts are left out,
            // and Reverse publishes from the last displayed toast up to the first.
            var allToastNotificationsInDismissableOrder = (from t in m_ToastNotificationPresenterCorrelations select t.ToastNotification).Where(x => !x.NotDismissable).Reverse().ToList();
            try
            {
                View.SuspendLayout();
                foreach (var toastNotification in allToastNotificationsInDismissableOrder)
                {
                    m_EventAggregator.GetEvent<ToastNotificationDismissedEvent>().Publish(toastNotification);
                }
            }
            finally
            {
                View.ResumeLayout();
            }
        }
    }
}
