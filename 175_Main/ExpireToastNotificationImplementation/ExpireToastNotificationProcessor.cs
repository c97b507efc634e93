/*
 * Removes a stored toast notification for a conversation and then announces the removal to other
 * listeners. ExpireToastNotification deletes through the user information data provider, wraps the
 * conversation id in an expired-event payload, serializes it to XML and hands it to a publisher
 * client as a multicast message sent from the user service.
 */
using System;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Common.Domain.Events;

namespace CYRETIX.Sequoia.UserService.ExpireToastNotificationImplementation
{
    public class ExpireToastNotificationProcessor : IExpireToastNotificationProcessor
    {
        private readonly IUserInformationDataProvider m_UserInformationDataProvider;
        private readonly IXmlSerialization m_XmlSerialization;

        private IPublisherServiceClient m_PublisherService;

        private IPublisherServiceClient PublisherService
        {
            get
            {
                // The publisher client is created on first access and then kept in the field, so
                // later publishes reuse the same client.
                return m_PublisherService ?? (m_PublisherService = new PublisherServiceClient());
            }
        }

        public ExpireToastNotificationProcessor(IUserInformationDataProvider userInformationDataProvider,
            IXmlSerialization xmlSerialization)
        {
            m_UserInformationDataProvider = userInformationDataProvider;
            m_XmlSerialization = xmlSerialization;
        }

        public void ExpireToastNotification(Guid conversationId)
        {
            // Deletion happens before publishing, so listeners told of the expiry will not find
            // the notification still stored; if the delete throws, nothing is published.
            m_UserInformationDataProvider.DeleteToastNotification(conversationId);
            PublishToastNotificationExpiredEvent(conversationId);
        }

        private void PublishToastNotificationExpiredEvent(Guid conversationId)
        {
            var toastNotificationExpiredEvent = new ToastNotificationExpiredEventPayload { ConversationId = conversationId };
            var serializedPayload = m_XmlSerialization.SerializeObjectToXml(toastNotificationExpiredEvent);

            PublishMessage(serializedPayload, "ToastNotificationExpiredEvent");
        }

        private void PublishMessage(string serializedPayload, string eventName)
        {
            var publicationMessage = new PublicationMessage
            {
                Sender = "UserService",
                EventOperation = eventName,
                Recepient = "multicast",
                Content = serializedPayload
            };

            // The returned task is not awaited, so a failed publish does not surface from
            // ExpireToastNotification.
            PublisherService.PublishMessageAsync(publicationMessage);
        }
    }
}
