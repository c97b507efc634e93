/*
 * Forwards a toast notification to the user service along with identifiers for every user the
 * service returns. ProcessToastNotification first builds the notification from its serialised
 * text, then calls GetAllUsers, which fetches all users from the same client and turns each user
 * id into a domain entity identifier for IUserInformation. The user service client is obtained
 * once in the constructor and reused for both calls.
 */
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.UserService;

namespace CYRETIX.Sequoia.Mpe.Helios.ToastNotification
{
    public partial class ToastNotificationProcessor : IToastNotificationProcessor
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUserServiceClient m_UserServiceClient;
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public ToastNotificationProcessor(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            this.m_DomainEntitiesProvider = domainEntitiesProvider;
            this.m_UserServiceClient = serviceClientFactory.GetServiceClient<IUserServiceClient>();
        }

        public void ProcessToastNotification(string serialisedNotificationMessage)
        {
            var toastNotification = CreateNotification(serialisedNotificationMessage);
            Logger.Debug(x => x.Message("About to invoke user service to process notification for conversation ID: [{0}]", toastNotification.ConversationId));
            // GetAllUsers runs on every call, so the user list is fetched again for each
            // notification.
            m_UserServiceClient.ProcessNotification(toastNotification, GetAllUsers());
        }

        private IList<IEntityIdentifier> GetAllUsers()
        {
            Logger.Debug(x => x.Message("Invoking user service to get all users"));
			// ToList materialises the identifiers before they are handed to the service.
			return this.m_UserServiceClient.GetAllUsers().Select(x => m_DomainEntitiesProvider.MakeEntityIdentifier<IUserInformation>(x.Id)).ToList();
        }
    }
}
