/*
 * Presents one toast notification: it wraps the toast in a view object for its view and exposes
 * two commands that turn user actions into aggregator events. The constructor builds the commands
 * before handing itself to the view, and SetupPresenter must then be called to supply the toast. A
 * click publishes a click event carrying the toast's process URI. A dismissal publishes a
 * dismissed event carrying the wrapped toast and leaves removal to the event's subscribers.
 */
using System;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.ToastNotifications.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Composite.WinForms.Events;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Client.ToastNotifications.ToastNotification
{
    public class ToastNotificationPresenter : IToastNotificationPresenter
    {
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDelegateCommandFactory m_CommandFactory;
        private ToastNotificationViewObject m_ViewObject;

        public IToastNotificationView View { get; private set; }
        public ICommand DismissToastNotificationCommand { get; private set; }
        public ICommand MessageClickedCommand { get; private set; }

        public ToastNotificationPresenter(IToastNotificationView view, 
                                          IDelegateCommandFactory commandFactory, 
                                          IEventAggregator eventAggregator)
        {
            View = view;
            m_CommandFactory = commandFactory;
            m_EventAggregator = eventAggregator;
            // Commands are created before the view receives this presenter, so both command
            // properties are already set when the view gets it.
            CreateCommands();            
            View.SetPresenter(this);
        }

        public void SetupPresenter(IToastNotification toast)
        {
            m_ViewObject = new ToastNotificationViewObject(toast);
            View.SetViewObject(m_ViewObject);
        }

        public void HostClosed()
        {
            View.HostClosed();
        }

        private void CreateCommands()
        {
            DismissToastNotificationCommand = m_CommandFactory.CreateDelegateCommand<ToastNotificationViewObject>(DismissToastNotificationCommandHandler);
            MessageClickedCommand = m_CommandFactory.CreateDelegateCommand<IToastNotification>(MessageClickedCommandHandler);
        }

        private void MessageClickedCommandHandler(IToastNotification notification)
        {
            // A toast whose process URI is null or empty has nothing to open, so the click
            // publishes nothing.
            if (String.IsNullOrEmpty(notification.ProcessUri))
            {
                return;
            }
            var payload = new ToastNotificationClickEventPayload
                              {
                                  ProcessUri = notification.ProcessUri,

                              };
            m_EventAggregator.GetEvent<ToastNotificationClickEvent>().Publish(payload);
        }

        private void DismissToastNotificationCommandHandler(ToastNotificationViewObject viewObject)
        {
            // Publishes the wrapped entity rather than the view object, so subscribers get the
            // same toast that SetupPresenter received.
            m_EventAggregator.GetEvent<ToastNotificationDismissedEvent>().Publish(viewObject.WrappedEntity);
        }
    }
}
