/*
 * Handles a goods-released notification. When the notification carries a nonzero declaration
 * status code, it maps that code to a status, updates the declaration, stores the MRN on the
 * declaration and publishes a status-change event. It then works out the last submitting user from
 * the messages that share the notification's LRN and generates an import or export report as that
 * user.
 */
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;
using Microsoft.Practices.Unity;
using System;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
    public class RogNotificationProcessor : NotificationProcessorBase
    {
        public RogNotificationProcessor(IUnityContainer container) : base(container)
        {
        }

        public override string MessageStatus { get; set; }

        public override bool AbortMessage { get; set; }

        public override void HandleNotificationMessage(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier)
        {
            // Set before the status check, so it applies even when the code is 0 and nothing is
            // updated.
            MessageStatus = "Goods Released";
            //Proceed with update only if Helios decl status is present
            if (messageNotification.DeclarationStatusCode != 0)
            {
                var status = GetCdsDeclarationStatusLookupByHeliosMessageStatusCode(messageNotification.DeclarationStatusCode);
                // The status is updated, with the notification's action time, before the
                // declaration is loaded for the MRN update and publishing.
                UpdateDeclarationStatus(declarationIdentifier, status, messageNotification.ActionDateUtc);

                var declaration = GetDeclaration(declarationIdentifier);
                UpdateDeclarationWithMrn(messageNotification, declaration);

                PublishDeclarationStatusUpdatePubSubNotification(declaration, declarationIdentifier);

                //Get all associated messages for declaration
                var lrn = messageNotification.LocalReferenceNumber;
                var messagesAssociatedWithDeclaration = GetCdsDeclarationMessages(lrn);

                //Fall back to the declaration's ModifiedBy or CreatedBy user
                var lastSubmitterUserId = GetLastKnownSubmittingUserId(messagesAssociatedWithDeclaration, (Guid)(declaration.ModifiedBy ?? declaration.CreatedBy));

                //Generate report based on declaration type
                if (declaration.InternalDeclarationType.Id.IsDeclarationImportType())
                {
                    GenerateImportDeclarationReport(declarationIdentifier, lastSubmitterUserId);
                }
                else
                {
                    GenerateExportDeclarationReport(declarationIdentifier, lastSubmitterUserId);
                }
            }
        }

        /// <summary>
        /// Sets the user on the shared service client's credential, then calls the two-argument
        /// overload with false, so the report is generated under the given user.
        /// </summary>
        private void GenerateImportDeclarationReport(IEntityIdentifier declarationIdentifier, Guid userId)
        {
            CdsDeclarationServiceClient.Credential.UserId = userId;
            GenerateImportDeclarationReport(declarationIdentifier, false);
        }

        private void GenerateExportDeclarationReport(IEntityIdentifier declarationIdentifier, Guid userId)
        {
            CdsDeclarationServiceClient.Credential.UserId = userId;
            GenerateExportDeclarationReport(declarationIdentifier, false);
        }
    }
}
