namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
    using System;

    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;

    using Microsoft.Practices.Unity;

    public class EogNotificationProcessor : NotificationProcessorBase
    {
        public override string MessageStatus { get; set; }

        /// <summary>
        /// if this flag is true we dont process the message
        /// </summary>
        public override bool AbortMessage { get; set; }

        public EogNotificationProcessor(IUnityContainer container)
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
            // find message status
            var declarationStatusLookup =GetCdsDeclarationStatusLookup("F06FA88B-208F-4CA3-81FD-A8F00101BE4C");
            MessageStatus = declarationStatusLookup.Description;

            // update declarationStatus
            UpdateDeclarationStatus(declarationIdentifier, declarationStatusLookup, messageNotification.ActionDateUtc);

            // get the declaration
            var declaration = GetDeclaration(declarationIdentifier);

            // update MRn
            UpdateDeclarationWithMrn(messageNotification, declaration);

            // Publish declaration status update pub sub notification
            PublishDeclarationStatusUpdatePubSubNotification(declaration, declarationIdentifier);

            // Departed messages dont get redirected, so no need to notify the trade user

            var messages = GetCdsDeclarationMessages(messageNotification.LocalReferenceNumber);
            var userId = GetLastKnownSubmittingUserId(messages, declaration.ModifiedBy ?? declaration.CreatedBy);

            if (declaration.InternalDeclarationType.Id.IsDeclarationExportType())
                GenerateExportDeclarationReport(declarationIdentifier, userId);
 
        }

        private void GenerateExportDeclarationReport(IEntityIdentifier declarationIdentifier, Guid userId)
        {
           
            //generate the declaration report to do this the DataAccess manager requires the UserId
            //so need to set the user id on the client
            CdsDeclarationServiceClient.Credential.UserId = userId;
            GenerateExportDeclarationReport(declarationIdentifier, false);
        }
    }
}
