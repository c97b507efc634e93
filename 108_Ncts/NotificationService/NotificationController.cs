/*
 * Listens on the Prism event aggregator for the low fallback serial number event and turns each
 * one into a warning toast that names the profile. The subscription is made in the constructor, so
 * creating the controller is enough to start receiving events.
 */
using System;
using CYRETIX.Sequoia.Client.Interface.Services;
using CYRETIX.Sequoia.Client.Ncts.Events;
using Microsoft.Practices.Composite.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;

namespace CYRETIX.Sequoia.Client.Ncts.NotificationService
{
    public class NotificationController
    {
        private readonly IToastNotificationService m_ToastNotificationService;
        private readonly IEventAggregator m_EventAggregator;
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private SubscriptionToken m_Token;

        public NotificationController(IToastNotificationService toastNotificationService, IEventAggregator eventAggregator, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_ToastNotificationService = toastNotificationService;
            m_EventAggregator = eventAggregator;
            m_DomainEntitiesProvider = domainEntitiesProvider;
            BindEvents();
        }

        private void BindEvents()
        {
            // Prism's default Subscribe overload keeps only a weak reference to the handler, so
            // this controller must stay referenced elsewhere or the toasts stop once it is
            // collected.
            m_Token = m_EventAggregator.GetEvent<AvailableNctsFallbackSerialNumberCountLowEvent>().Subscribe(AvailableNctsFallbackSerialNumberCountLowEventHandler);
        }

        private void AvailableNctsFallbackSerialNumberCountLowEventHandler(String profileDescription)
        {
            var alertMessage = String.Format("Low number of Transit Fallback serial numbers available for Profile {0}", profileDescription);
            m_ToastNotificationService.PopupToast("Alert",
                                                  alertMessage, Properties.Resources.warning, null, null, null);
        }
    }
}
