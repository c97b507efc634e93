/*
 * Builds an information notification for a declaration from the cleared-message resource text, and
 * links it back to that declaration by its entity Id.
 */
using CYRETIX.Sequoia.Common.Domain;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Factories;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities;
using System;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.ToastNotificationCreators
{
    public class ClearedToastNotificationCreator : IToastNotificationCreator
    {
        private readonly IDomainEntitiesProvider m_DomainEntitiesProvider;

        public ClearedToastNotificationCreator(IDomainEntitiesProvider domainEntitiesProvider)
        {
            m_DomainEntitiesProvider = domainEntitiesProvider;
        }

        public IToastNotification CreateToastNotification(ICdsDeclaration cdsDeclaration)
        {
            // The local reference number fills the {0} slot of the resource text.
            var message =
                string.Format(
                    Properties.Resources.ClearedToastNotificationCreatorMessage,
                    cdsDeclaration.LocalReferenceNumber);

            var toastNotification = m_DomainEntitiesProvider.CreateSequoiaEntity<IToastNotification>();
            // The declaration must also implement IUniqueIdentifier, or this cast throws
            // InvalidCastException.
            toastNotification.ConversationId = ((IUniqueIdentifier) cdsDeclaration).Id;
            toastNotification.Title = "Information";
            toastNotification.Message = message;
            // ConversationId and the EntityId query value use the same Id, which ties the
            // notification to the declaration it opens.
            toastNotification.ProcessUri = string.Format("toast://Cds/OpenDeclaration?EntityId={0}",
                                                         ((IUniqueIdentifier) cdsDeclaration).Id);
            // The notification expires two minutes after creation; Timestamp reads the clock
            // separately, so the two values may differ slightly.
            toastNotification.ExpiryDate = DateTime.Now.AddMinutes(2);
            toastNotification.IconType = ToastIconType.Information;
            toastNotification.Timestamp = DateTime.Now;

            return toastNotification;
        }
    }
}
