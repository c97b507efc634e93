namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;

    using Microsoft.Practices.Unity;

    public class ExtNotificationProcessor : NotificationProcessorBase
    {
        public override string MessageStatus { get; set; }

        /// <summary>
        /// if this flag is true we dont process the message
        /// </summary>
        public override bool AbortMessage { get; set; }

        public ExtNotificationProcessor(IUnityContainer container)
            : base(container)
        {
        }

        /// <summary>
        /// The process message.
        /// </summary>
        /// <param name="messageNotification">
        /// The message notification.
        /// </param>
        /// <param name="declarationIdentifier">
        /// The declaration identifier.
        /// </param>
        public override void HandleNotificationMessage(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier)
        {

            // Ext message, its a cancel request from the trader, no need to notify the trade user

            var declarationStatusLookup = GetCdsDeclarationStatusLookup("05B33F53-B0B7-4C0E-A558-A8F00101C29B");
            MessageStatus = declarationStatusLookup.Description;

            // update declarationStatus
            UpdateDeclarationStatus(declarationIdentifier, declarationStatusLookup, messageNotification.ActionDateUtc);

            // get the declaration
            var declaration = GetDeclaration(declarationIdentifier);

            // Publish declaration status update pub sub notification
            PublishDeclarationStatusUpdatePubSubNotification(declaration, declarationIdentifier);
        }
    }
}
