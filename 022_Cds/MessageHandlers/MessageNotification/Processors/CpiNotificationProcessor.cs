/*
 * Handles one kind of CDS notification by setting MessageStatus to "Payment Required" and then
 * calling base class steps in a fixed order. It resolves a status lookup from the notification's
 * status code, updates the declaration status with that lookup and the action time, and loads the
 * declaration. It then applies the MRN, publishes a status update and notifies the user. The one
 * lookup result goes to both the status update and the user notification, and the declaration
 * loaded after the status update feeds the last three calls.
 */
namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
    using System.Reflection;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;

    using Microsoft.Practices.Unity;

    public class CpiNotificationProcessor : NotificationProcessorBase
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public override string MessageStatus
        {
            get;
            set;
        }
        
        public override bool AbortMessage
        {
            get;
            set;

        }
        public CpiNotificationProcessor(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// The declaration is fetched only after UpdateDeclarationStatus returns, so the later
        /// calls work on an object read after that update.
        /// </summary>
        public override void HandleNotificationMessage(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier)
        {
            MessageStatus = "Payment Required";

            // find message status
            var declarationStatusLookup = GetCdsDeclarationStatusLookupByHeliosMessageStatusCode(messageNotification.DeclarationStatusCode);

            // update declarationStatus
            UpdateDeclarationStatus(declarationIdentifier, declarationStatusLookup, messageNotification.ActionDateUtc);

            // get the declaration
            var declaration = GetDeclaration(declarationIdentifier);

            // update LRn and MRn
             UpdateDeclarationWithMrn(messageNotification, declaration);

            // Publish declaration status update pub sub notification
            PublishDeclarationStatusUpdatePubSubNotification(declaration, declarationIdentifier);
            
            // notify user the payment request has been received
            NotifyUserOfImportantDeclarationStatus(
                messageNotification,
                declaration,
                declarationIdentifier,
                declarationStatusLookup,
                "CUSDEC",
                null);

        }
    }
}
