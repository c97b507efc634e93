/*
 * Builds a popup toast for an ICS declaration status change and hands it to the user service,
 * addressed to the user who last modified the locally stored declaration. The status code decides
 * between a success toast that expires after two minutes and an information toast with no expiry.
 * The stored declaration supplies both the conversation id and the recipient, so it must exist
 * locally before the call. Any failure inside the main block is logged and rethrown to the caller.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Ics;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Mpe.Ics.Contracts;
using CYRETIX.Sequoia.Server.Client;
using CYRETIX.Sequoia.Server.Client.IcsDeclarationService;
using CYRETIX.Sequoia.Server.Client.UserService;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Sequoia.Common.Domain.Constants;
using CYRETIX.Sequoia.Common.Domain;

namespace CYRETIX.Sequoia.Mpe.Ics
{
    public class IcsToastNotificationGenerator : IIcsToastNotificationGenerator
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;
        private readonly IUserServiceClient m_UserServiceClient;
        private readonly IIcsDeclarationServiceClient m_DeclarationServiceClient;
        /// <summary>
        /// Status codes treated as final outcomes: these get the success icon and an expiry date,
        /// and every other code gives an information toast with no expiry set.
        /// </summary>
        private readonly int[] m_StatusesToExpireToastNotification = { IcsDeclarationStatus.Registered, 
                                                                        IcsDeclarationStatus.Completed,
                                                                        IcsDeclarationStatus.CancellationRegistered,
                                                                        IcsDeclarationStatus.AmendmentRegistered };

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        public IcsToastNotificationGenerator(IServiceClientFactory serviceClientFactory, IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
            // Both service clients are fetched once here and reused for every notification this
            // instance sends.
            m_DeclarationServiceClient = serviceClientFactory.GetServiceClient<IIcsDeclarationServiceClient>();
            m_UserServiceClient = serviceClientFactory.GetServiceClient<IUserServiceClient>();
        }

        public void GenerateToastFromNotification(string localReferenceNumber, IIcsDeclarationStatusLookup icsStatusLookup)
        {

            // Worked out before the try block, so an exception from reading the lookup's Code
            // reaches the caller without going through the error log below.
            var shouldExpireToast = m_StatusesToExpireToastNotification.Contains(icsStatusLookup.Code);

            try
            {
                var locallyStoredDeclaration = m_DeclarationServiceClient.GetLocallyStoredIcsDeclaration(localReferenceNumber);

                var userNotification = m_DomainEntitiesProvider.CreateSequoiaEntity<IToastNotification>();

                Logger.Debug(x => x.Message("Generating toast from notification for ICS LRN: [{0}] with status update: [{1}] for user with ID: [{2}]", localReferenceNumber, icsStatusLookup.Description, locallyStoredDeclaration.ModifiedByUserId));

                userNotification.Title = "ICS2 Declaration Update";
                // For LRN ABC123 and a lookup description D this reads "ABC123 status updated to:
                // D"; the same LRN also goes into the ProcessUri query string.
                userNotification.Message = string.Format("{0} status updated to: {1}", localReferenceNumber, icsStatusLookup.Description);
                userNotification.ShouldPopup = true;
                userNotification.ConversationId = locallyStoredDeclaration.Id;
                userNotification.ProcessUri = string.Format("toast://IcsDeclaration/StatusUpdate?LocalReferenceNumber={0}", localReferenceNumber);
                userNotification.IconType = shouldExpireToast ? ToastIconType.Success : ToastIconType.Information;

                if (shouldExpireToast)
                {
                    // Local time two minutes from now, set only for the final statuses listed
                    // above.
                    userNotification.ExpiryDate = DateTime.Now.AddMinutes(2);
                }

                // The only recipient is the user whose id is stored as the declaration's last
                // modifier, wrapped as an entity identifier in a one-item list.
                var user = m_DomainEntitiesProvider.MakeEntityIdentifier<IUserInformation>(locallyStoredDeclaration.ModifiedByUserId);
                m_UserServiceClient.ProcessNotification(userNotification, new List<IEntityIdentifier> { user });
                
                Logger.Debug(x => x.Message("Toast notification for ICS LRN: [{0}] with status update: [{1}] for user with ID: [{2}] generated successfully", localReferenceNumber, icsStatusLookup.Description, locallyStoredDeclaration.ModifiedByUserId));
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message(string.Format(@"An unexpected exception occured when attempting to generate toast notification for ICS Declaration: [{0}]", localReferenceNumber)).Exception(ex));
                // Rethrown after logging so the caller sees the failure; in the request error
                // handler this also skips the status publish that follows the toast.
                throw;
            }
        }
    }
}
