/*
 * Shared base for request error handlers that sends a toast notification to the user who submitted
 * a declaration. The services needed for notifying are resolved from the Unity container on first
 * use and cached in fields. Because of this, construction only stores the container and serializer
 * and fetches the message log client. Derived handlers call PublishDeclarationNotificationMessage
 * after they have changed a declaration's status.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.MessageLogService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using Microsoft.Practices.Unity;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers
{
    public class RequestErrorHandlerBase
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private readonly IXmlSerialization m_XmlSerialization;
        private readonly IUnityContainer m_UnityContainer;
        private readonly IMessageLogServiceClient m_MessageLogService;
        private readonly IPublisherServiceClient m_PublisherService = new PublisherServiceClient();
        private IToastNotificationCreatorFactory m_ToastNotificationCreatorFactory;
        private IUserServiceClient m_UserServiceClient;
        private IDomainEntitiesProvider m_DomainEntitiesProvider;

        /// <summary>
        /// Resolved on first access and reused afterwards; the two properties below use the same
        /// null-check caching.
        /// </summary>
        protected IToastNotificationCreatorFactory ToastNotificationCreatorFactory
        {
            get
            {
                if (m_ToastNotificationCreatorFactory == null)
                {
                    m_ToastNotificationCreatorFactory = m_UnityContainer.Resolve<IToastNotificationCreatorFactory>();
                }
                return m_ToastNotificationCreatorFactory;
            }
        }

        protected IUserServiceClient UserServiceClient => m_UserServiceClient ?? (m_UserServiceClient = m_UnityContainer.Resolve<IUserServiceClient>());

        protected IDomainEntitiesProvider DomainEntitiesProvider => m_DomainEntitiesProvider ?? (m_DomainEntitiesProvider = m_UnityContainer.Resolve<IDomainEntitiesProvider>());

        /// <summary>
        /// The container is kept for the lazy properties, while the message log client is fetched
        /// eagerly.
        /// </summary>
        public RequestErrorHandlerBase(IServiceClientFactory serviceClientFactory, IXmlSerialization xmlSerialization, IUnityContainer unityContainer)
        {
            m_XmlSerialization = xmlSerialization;
            m_MessageLogService = serviceClientFactory.GetServiceClient<IMessageLogServiceClient>();
            m_UnityContainer = unityContainer;
        }

        /// <summary>
        /// The status id chooses the toast creator. If no creator exists, or no user is found under
        /// submittedBy, the method logs and returns without notifying instead of raising an error.
        /// Otherwise the toast is built from the declaration and sent to a single-entry recipient
        /// list holding the user's identifier.
        /// </summary>
        public void PublishDeclarationNotificationMessage(ICdsDeclaration declaration, string localReferenceNumber, Guid declarationStatusId, string submittedBy)
        {
            var toastNotificationCreator = ToastNotificationCreatorFactory.GetProcessor(declarationStatusId);
            if (toastNotificationCreator == null)
            {
                Logger.Debug(x => x.Message("Could not find the notification creator for: [{0}] ", declarationStatusId));
                return;
            }

            // The user is looked up by name only after a creator is found, so statuses without a
            // creator trigger no user lookup.
            IUserInformation userInformation = UserServiceClient.GetUserInformationByName(submittedBy);
            if (userInformation == null)
            {
                Logger.Warn(x => x.Message("Could not determine the username of the last message sent for Declaration with LRN: [{0}]. " + "Unable to publish message to alert user", localReferenceNumber));
                return;
            }
            IToastNotification notification = toastNotificationCreator.CreateToastNotification(declaration);
            // The notification service takes entity identifiers, so the user information is
            // converted before sending.
            IEntityIdentifier userIdentifier = DomainEntitiesProvider.GetEntityIdentifierFromSequoiaEntity(userInformation);
            UserServiceClient.ProcessNotification(notification, new List<IEntityIdentifier>(new[] { userIdentifier } ));
        }
    }
}
