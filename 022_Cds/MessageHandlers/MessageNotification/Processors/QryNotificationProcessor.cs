/*
 * Handles a query notification for a declaration by mapping its status code to a declaration
 * status and storing that status with the notification's action date. It then reloads the
 * declaration, applies the MRN to it and publishes a status-update notification. The status
 * description is kept in MessageStatus.
 */
namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using Microsoft.Practices.Unity;

    public class QryNotificationProcessor : NotificationProcessorBase
    {
        #region Constructors and Destructors

        public QryNotificationProcessor(IUnityContainer container)
            : base(container)
        {
        }

        #endregion Constructors and Destructors

        #region Public Overrides

        /// <summary>
        /// Set by HandleNotificationMessage to the looked-up status description.
        /// </summary>
        public override string MessageStatus { get; set; }

        public override bool AbortMessage { get; set; }

        public override void HandleNotificationMessage(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier)
        {
            var declarationStatus = GetCdsDeclarationStatusLookupByHeliosMessageStatusCode(messageNotification.DeclarationStatusCode);

            UpdateDeclarationStatus(declarationIdentifier, declarationStatus, messageNotification.ActionDateUtc);

            MessageStatus = declarationStatus.Description;

            //notification does not contain full declaration information so need to bring back the declaration for the mrn
            var finalDeclaration = GetDeclaration(declarationIdentifier);
            // The reloaded declaration, not the notification, is what receives the MRN.
            UpdateDeclarationWithMrn(messageNotification, finalDeclaration);

            // Runs last, so the published declaration is the reloaded one after the MRN update.
            PublishDeclarationStatusUpdatePubSubNotification(finalDeclaration, declarationIdentifier);
        }

        #endregion Public Overrides
    }
}
