/*
 * Handles a CDS notification that sets MessageStatus to "Departure not confirmed" while running
 * the same chain of base class steps as the payment processors. A status lookup is resolved from
 * the notification's status code, and the declaration status is updated with it and the action
 * time. The declaration is then loaded, given the MRN and published as a status update, and the
 * user is notified with the same lookup and "CUSDEC". Unlike the payment processors, the status
 * text is set after the lookup rather than first.
 */
namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
    using System.Reflection;

    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;

    using Microsoft.Practices.Unity;
    
    public class GerNotificationProcessor : NotificationProcessorBase
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        public override string MessageStatus { get; set; }

        /// <summary>
        /// if this flag is true we dont process the message
        /// </summary>
        public override bool AbortMessage { get; set; }

        public GerNotificationProcessor(IUnityContainer container)
            : base(container)
        {
        }

        public override void HandleNotificationMessage(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier)
        {
            // find message status
            var declarationStatusLookup = GetCdsDeclarationStatusLookupByHeliosMessageStatusCode(messageNotification.DeclarationStatusCode);
            // Set after the lookup, so an exception from the lookup leaves MessageStatus at its
            // earlier value.
            MessageStatus = "Departure not confirmed";

            // update declarationStatus
            UpdateDeclarationStatus(declarationIdentifier, declarationStatusLookup, messageNotification.ActionDateUtc);

            // get the declaration
            var declaration = GetDeclaration(declarationIdentifier);

            // update Mrn
            UpdateDeclarationWithMrn(messageNotification, declaration);

            // Publish declaration status update pub sub notification
            PublishDeclarationStatusUpdatePubSubNotification(declaration, declarationIdentifier);

            // CR 17 Notify The trade user with important declaration status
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
