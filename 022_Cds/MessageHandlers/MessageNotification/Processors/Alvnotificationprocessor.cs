/*
 * Applies an incoming declaration status notification by mapping its status code to a status
 * lookup, recording that status on the declaration, publishing a pub/sub update and then notifying
 * the user with the declaration's messages.
 */
namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
    using Microsoft.Practices.Unity;

    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;


    public class AlvNotificationProcessor : NotificationProcessorBase
    {
        public override bool AbortMessage { get; set; }

        public override string MessageStatus { get; set; }

        public AlvNotificationProcessor(IUnityContainer container) : base(container) { }

        public override void HandleNotificationMessage(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier)
        {
            var lookup = this.GetCdsDeclarationStatusLookupByHeliosMessageStatusCode(messageNotification.DeclarationStatusCode);

            // The same lookup drives the stored status, the MessageStatus text and the user
            // notification, so all three stay consistent.
            this.UpdateDeclarationStatus(declarationIdentifier, lookup, messageNotification.ActionDateUtc);

            this.MessageStatus = lookup.Description;

            // publish pub/sub notification
            var declaration = this.GetDeclaration(declarationIdentifier);
            // The declaration is fetched only after the status update, so publishing follows the
            // recorded change.
            this.PublishDeclarationStatusUpdatePubSubNotification(declaration, declarationIdentifier);
            // Messages are found by the declaration's local reference number rather than by its
            // identifier.
            var messages = this.GetCdsDeclarationMessages(declaration.LocalReferenceNumber);
            // The message type is passed as the literal "CUSDEC".
            this.NotifyUserOfImportantDeclarationStatus(messageNotification, declaration, declarationIdentifier, lookup, "CUSDEC", messages);
        }
    }
}
