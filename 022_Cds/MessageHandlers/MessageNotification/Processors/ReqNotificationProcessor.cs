/*
 * Processes a declaration status notification whose status code is optional: a code of 0 sets
 * AbortMessage and stops before anything is changed. Otherwise it writes the new status, maps the
 * lookup code to a MessageStatus text, reloads the declaration, stores the MRN and publishes a
 * status update, then notifies the user if the LRN has stored messages. Only the "Amendment
 * Granted" text goes further. Export declarations then get a report and an acceptance notification
 * at once. Import declarations get them only when a TAX message newer than the latest CUSDEC and
 * any ACC message exist. Both paths set the service client's credential user before generating the
 * report.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Extensions;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client;
using Microsoft.Practices.Unity;
using Newtonsoft.Json;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
    public class ReqNotificationProcessor : NotificationProcessorBase
    {
        public override string MessageStatus { get; set; }

        public override bool AbortMessage { get; set; }

        public ReqNotificationProcessor(IUnityContainer container) : base(container)
        {
        }

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);

        public override void HandleNotificationMessage(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier)
        {
            // Resolved and logged before the zero check, so the lookup also runs for messages that
            // end up aborted.
            var newStatusLookup = GetCdsDeclarationStatusLookupByHeliosMessageStatusCode(messageNotification.DeclarationStatusCode);

            Logger.Debug(x => x.Message("Updating status: [{0}] for declaration with Id: [{1}]",
                newStatusLookup.Description, declarationIdentifier.Id));

            //expects DecStatus as optional - if not present then the message should be ignored
            if (messageNotification.DeclarationStatusCode == 0)
            {
                // Code 0 means the status was not sent; returning here leaves the declaration
                // untouched and MessageStatus unset.
                Logger.Debug(x => x.Message("DeclarationStatusCode not provided for Declaration with LRN: [{0}]. " +
                    "This message should be ignored.", messageNotification.LocalReferenceNumber));
                AbortMessage = true;
                return;
            }

            //Update declaration status
            UpdateDeclarationStatus(declarationIdentifier, newStatusLookup, messageNotification.ActionDateUtc);

            // Maps the lookup's Code, not the raw notification code; e.g. 34 gives "Cancellation
            // Granted", and an unlisted code gives an empty string.
            MessageStatus = SetMessageStatus(newStatusLookup.Code);

            var declaration = GetDeclaration(declarationIdentifier);

            //update movement reference number
            UpdateDeclarationWithMrn(messageNotification, declaration);

            PublishDeclarationStatusUpdatePubSubNotification(declaration, declarationIdentifier);

            // Status, MRN and the status pub/sub update have already been applied even when this
            // returns early for lack of messages.
            var messages = GetCdsDeclarationMessages(messageNotification.LocalReferenceNumber);

            //no messages present don't continue
            if (messages == null || !messages.Any())
            {
                return;
            }

            NotifyUserOfImportantDeclarationStatus(messageNotification, declaration, declarationIdentifier, newStatusLookup, "CUSDEC", messages);

            // Only lookup codes 14, 20, 18, 11, 22, 21 or 19 produce this text, so every other
            // status ends processing here.
            if (!MessageStatus.Equals("Amendment Granted",
                StringComparison.CurrentCultureIgnoreCase))
            {
                return;
            }

            // Export or import is decided from the internal declaration type Id, and each branch
            // builds its own report type.
            var isExport = CdsDeclarationTypeFunctions.IsDeclarationExportType(declaration.InternalDeclarationType.Id);
            if (isExport)
            {
                HandleExportDeclaration(declarationIdentifier, messages, declaration);
            }
            else
            {
                HandleImportDeclaration(declarationIdentifier, messages, declaration);
            }
        }

        private void HandleImportDeclaration(IEntityIdentifier declarationIdentifier, IList<ICdsMessage> messages, ICdsDeclaration declaration)
        {
            // Last() needs at least one CUSDEC in the list; with none it throws
            // InvalidOperationException.
            var latestCusDec = messages
                .Where(x => "CUSDEC".Equals(x.MessageType, StringComparison.InvariantCultureIgnoreCase))
                .OrderBy(x => x.CreationDate)
                .Last();

            //this will be null if the REQ received is a status change (different from a TAX)
            var latestTaxMessage = messages.LastOrDefault(x => x.CreationDate > latestCusDec.CreationDate &&
                "TAX".Equals(x.MessageType, StringComparison.CurrentCultureIgnoreCase));

            // LastOrDefault takes the last qualifying TAX in list order, not by date; with no TAX
            // newer than the latest CUSDEC, no report or acceptance is produced.
            if (latestTaxMessage == null)
            {
                return;
            }

            // Any ACC message in the list qualifies, regardless of its date relative to the CUSDEC
            // or TAX.
            if (messages.Any(x => "ACC".Equals(x.MessageType, StringComparison.OrdinalIgnoreCase)))
            {
                Logger.Debug(x => x.Message(
                    "Generating report and acceptance notification after amendment accepted for declaration with LRN: [{0}]",
                    declaration.LocalReferenceNumber));
                //generate report - no right to review
                CdsDeclarationServiceClient.Credential.UserId = GetLastKnownSubmittingUserId(messages, declaration.ModifiedBy ?? declaration.CreatedBy);
                // The credential UserId is set just above from the last known submitting user,
                // with ModifiedBy (or CreatedBy when null) passed as fallback; it stays set on the
                // shared client afterwards.
                GenerateImportDeclarationReport(declarationIdentifier);

                //generate acceptance notifications
                ProcessDeclarationAcceptanceNotification(latestTaxMessage, declarationIdentifier, messages);
            }
        }

        private void HandleExportDeclaration(IEntityIdentifier declarationIdentifier, IList<ICdsMessage> messages, ICdsDeclaration declaration)
        {
            // no waiting for TAX notification as in the import declaration case
            Logger.Debug(x => x.Message(
                "CDS Declaration with LRN: [{0}] is an export declaration. " +
                "An acceptance notification should be published without waiting for a TAX notification",
                declaration.LocalReferenceNumber));

            // Same credential setup as the import path, but without requiring TAX or ACC messages.
            CdsDeclarationServiceClient.Credential.UserId = GetLastKnownSubmittingUserId(messages, declaration.ModifiedBy ?? declaration.CreatedBy);
            GenerateExportDeclarationReport(declarationIdentifier);

            //generate acceptance notifications
            ProcessDeclarationAcceptanceNotification(null, declarationIdentifier, messages);

        }

        private void ProcessDeclarationAcceptanceNotification(ICdsMessage latestTaxMessage,IEntityIdentifier declarationIdentifier, IList<ICdsMessage> allMessagesRelatedToDeclaration)
        {
            // Reloads the declaration rather than reusing the caller's instance; for exports the
            // tax message is null, so the null-conditional chain passes null item-level tax.
            var declaration = GetDeclaration(declarationIdentifier);
            //find date of entry if it exists
            var entryDateTime = GetEntryDateTime(declaration, allMessagesRelatedToDeclaration);

            var payload = MapCdsDeclarationAcceptanceNotificationInternalPayload(declaration,
                                                                                    declarationIdentifier,
                                                                                    latestTaxMessage?.Notification?.TaxDetails?.ItemLevelTax,
                                                                                    entryDateTime);

            var declarationAcceptanceSrp = new XmlSerialization().SerializeObjectToXml(payload);
            // The dress-rehearsal flag picks the test or live acceptance topic.
            var topic = declaration.IsTraderDressRehearsal
                ? "cdsTestDeclarationAcceptanceNotification"
                : "cdsDeclarationAcceptanceNotification";
            PublishPublicationMessage(declarationAcceptanceSrp, topic);
        }

        /// <summary>
        /// Status codes outside the four branches fall through and return an empty string, which
        /// fails the "Amendment Granted" check in the caller.
        /// </summary>
        private string SetMessageStatus(int declarationStatusCode)
        {
            var messageStatus = string.Empty;

            //if message status is 34
            if (declarationStatusCode == 34)
            {
                messageStatus = "Cancellation Granted";
            }

            //if message status is 14, 20, 18, 11, 22, 21, 19
            else if (new[] { 14, 20, 18, 11, 22, 21, 19 }.Contains(declarationStatusCode))
            {
                messageStatus = "Amendment Granted";
            }

            //if message status is 35
            else if (declarationStatusCode == 35)
            {
                messageStatus = "Amendment Denied";
            }

            //if message status is 36
            else if (declarationStatusCode == 36)
            {
                messageStatus = "Cancellation Denied";
            }
            return messageStatus;
        }
    }
}
