/*
 * Applies an RCV notification from CDS to its stored declaration. It sets the status, status time,
 * entry date and movement reference number, saves the declaration and publishes a status update.
 * It then works out the status text and may publish an acceptance notification. When the stored
 * messages hold no earlier RCV, it may also generate an import or export report. All the later
 * steps work from the single message list loaded after the save. A zero status code ends
 * processing early with AbortMessage set.
 */
using System;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Common.Xml;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities.Identity;
using CYRETIX.Sequoia.Common.Domain.Events;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
    using System.Collections.Generic;
    using System.Linq;

    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions;

    /// <summary>
    /// The rcv notification processor.
    /// </summary>
    public class RcvNotificationProcessor : NotificationProcessorBase
    {
        #region Static Fields

        /// <summary>
        ///     Defines the Logger.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);

        #endregion

        #region Public Properties

        /// <summary>
        /// Property to hold the Message Status
        /// </summary>
        public override string MessageStatus { get; set; }

        /// <summary>
        /// Contains boolean flag to abort Message if invalid
        /// </summary>
        public override bool AbortMessage { get; set; }

        #endregion

        #region Constructors and Destructors

        /// <summary>
        /// Initializes a new instance of the <see cref="RcvNotificationProcessor"/> class.
        /// </summary>
        /// <param name="container">
        /// The container.
        /// </param>
        public RcvNotificationProcessor(IUnityContainer container)
            : base(container)
        {
        }

        #endregion

        #region Public Methods and Operators

        /// <summary>
        /// The communicate updates to subscribers.
        /// </summary>
        /// <param name="messageNotification">
        /// The message notification.
        /// </param>
        /// <param name="declarationIdentifier">
        /// The declaration identifier.
        /// </param>
        public override void HandleNotificationMessage(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier)
        {
            // A zero status code is treated as not provided: AbortMessage is set and the method
            // returns before anything is loaded, changed or saved.
            if (messageNotification.DeclarationStatusCode == 0)
            {
                Logger.Debug(x => x.Message("DeclarationStatusCode not provided for Declaration with LRN: [{0}]. This message should be ignored.", messageNotification.LocalReferenceNumber));
                this.AbortMessage = true;
                return;
            }
            // The lookup is resolved before the declaration is changed, so the same lookup object
            // is reused below for the status description and the user notification.
            var cdsDeclarationStatusLookup = this.GetCdsDeclarationStatusLookupByHeliosMessageStatusCode(messageNotification.DeclarationStatusCode);
            var declaration = this.GetDeclaration(declarationIdentifier);
            declaration.DeclarationStatus = cdsDeclarationStatusLookup;
            declaration.StatusDateTime = messageNotification.ActionDateUtc;
            
            // EntryDate is only filled when still null, so the first notification that reaches
            // here fixes it and later RCVs leave it alone.
            if (declaration.EntryDate == null)
            {
                declaration.EntryDate = messageNotification.ActionDateUtc;    
            }

            ////for REC declaration set the same MRN as to Movement reference provided in the RCV
            declaration.MovementReferenceNumber = messageNotification.MovementReferenceNumber;

            // The save comes before the pub/sub status update, so the published status matches
            // what is stored.
            this.SaveDeclaration(declaration);
            this.PublishDeclarationStatusUpdatePubSubNotification(declaration, declarationIdentifier);

            // Messages are loaded by local reference number after the save; the acceptance check,
            // the first-RCV check and the report steps all reuse this one list.
            var messages = this.GetCdsDeclarationMessages(declaration.LocalReferenceNumber);

            this.NotifyUserOfImportantDeclarationStatus(messageNotification, declaration, declarationIdentifier, cdsDeclarationStatusLookup, "CUSDEC", messages);

            // Keeps messages with a Request, newest first, and takes the first whose type starts
            // with CUSDEC, ignoring case. The result is the newest CUSDEC-family request or null.
            var latestNonRcvNonLvsMessage = messages.Where(x => x.Request != null).OrderByDescending(x => x.CreationDate).FirstOrDefault(x => x.MessageType != null && x.MessageType.StartsWith("CUSDEC", StringComparison.OrdinalIgnoreCase));

            // For example, if the newest match has type "CUSDECGPN", the status is "Arrival
            // acknowledged". If it is "CUSDEC", or nothing matched, the lookup Description is
            // used. This Equals is case-sensitive, unlike the StartsWith above.
            this.MessageStatus = (latestNonRcvNonLvsMessage != null) && "CUSDECGPN".Equals(latestNonRcvNonLvsMessage.MessageType)
                                ? "Arrival acknowledged"
                                : cdsDeclarationStatusLookup.Description;

            // Runs on every RCV that gets this far, before the first-RCV check; its own guard
            // stops a repeat publish.
            this.PublishDeclarationAcceptanceNotificationIfRequired(messageNotification, declarationIdentifier, messages, declaration);

            // Reports are only considered when no stored message is of type RCV. Any later RCV
            // stops here after the status work above.
            if (!this.IsFirstRcvNotification(messages))
            {
                return;
            }

            // Every type that is not an import type, not only explicit export types, takes the
            // export report path.
            if (!CdsDeclarationTypeFunctions.IsDeclarationImportType(declaration.InternalDeclarationType.Id))
            {
                this.GenerateExportDeclarationReportIfRequired(declaration, declarationIdentifier, messages);
            }
            else
            {
                this.GenerateImportDeclarationReportIfRequired(declaration, declarationIdentifier, messages);
            }
        }

        /// <summary>
        /// Returns true when no message has type RCV, case-insensitive. An empty list also gives
        /// true.
        /// </summary>
        private bool IsFirstRcvNotification(IList<ICdsMessage> messages)
        {
            return !messages.Any(x => "RCV".Equals(x.MessageType, StringComparison.OrdinalIgnoreCase));
        }

        private void GenerateExportDeclarationReportIfRequired(ICdsDeclaration declaration, IEntityIdentifier declarationIdentifier, IList<ICdsMessage> messages)
        {
            // Only statuses in the base class's PreLodgedDeclarationStatuses set lead to a report;
            // any other status is logged and skipped.
            if (!NotificationProcessorBase.PreLodgedDeclarationStatuses.Contains(declaration.DeclarationStatus.Id))
            {
                Logger.Debug(x => x.Message("Declaration: [{0}] with status [{1}] does not require a report to be generated", declaration.LocalReferenceNumber, declaration.DeclarationStatus.Id));
                return;
            }

            // The credential user id is set on the shared service client before the report call.
            // The fallback passed in is ModifiedBy, or CreatedBy when ModifiedBy is null.
            this.CdsDeclarationServiceClient.Credential.UserId = this.GetLastKnownSubmittingUserId(messages, declaration.ModifiedBy ?? declaration.CreatedBy);
            this.GenerateExportDeclarationReport(declarationIdentifier, true);
        }

        private void GenerateImportDeclarationReportIfRequired(ICdsDeclaration declaration, IEntityIdentifier declarationIdentifier, IList<ICdsMessage> messages)
        {
            // Same pre-lodged status gate as the export path.
            if (!NotificationProcessorBase.PreLodgedDeclarationStatuses.Contains(declaration.DeclarationStatus.Id))
            {
                Logger.Debug(x => x.Message("Declaration: [{0}] with status [{1}] does not require a report to be generated", declaration.LocalReferenceNumber, declaration.DeclarationStatus.Id));
                return;
            }

            var declarationTypeId = declaration.InternalDeclarationType.Id;
            
            // Any one of three tests skips the wait for TAX: the fixed internal type id,
            // IsDeclarationTypeImportSimplified, or the first item passing the SPIMM check. The
            // Any() test guards the index [0] read when there are no items.
            if (declarationTypeId.Equals(Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D")) || this.IsDeclarationTypeImportSimplified(declaration.DeclarationType) || (declaration.DeclarationItems.Any() && CdsSpimmRegimeDeterminationFunction.IsSpimmDeclaration(declaration.DeclarationItems[0])))
            {
                Logger.Debug(x => x.Message("Identified that declaration with LRN: [{0}] declaration type is a simplified frontier. No need to wait for a TAX notification before generating the report", declaration.LocalReferenceNumber));
                this.CdsDeclarationServiceClient.Credential.UserId = this.GetLastKnownSubmittingUserId(messages, declaration.ModifiedBy ?? declaration.CreatedBy);
                this.GenerateImportDeclarationReport(declarationIdentifier, true);
                return;
            }

            Logger.Debug(x => x.Message("Identified that this RCV message for CDS Declaration with LRN: [{0}] is for a pre-lodged declaration status. Checking to see if a TAX notification has already been received to see if a report can be generated", declaration.LocalReferenceNumber));

            // Sorting here does not change the outcome; the test is whether any message has type
            // TAX, ignoring case. Without one, no report is made now.
            if (messages.OrderByDescending(x => x.CreationDate).FirstOrDefault(x => "TAX".Equals(x.MessageType, StringComparison.OrdinalIgnoreCase)) == null)
            {
                Logger.Debug(x => x.Message("TAX notification for CDS Declaration with LRN: [{0}] has not yet received a TAX notification. A report will not be generated at this time", declaration.LocalReferenceNumber));
                return;
            }

            Logger.Debug(x => x.Message("Identified that a TAX notification has been received prior to this RCV. Generating report for CDS Declaration with LRN: [{0}] with pre lodged status", declaration.LocalReferenceNumber));
            // A TAX was found before this RCV, so the report is generated here under the last
            // known submitting user.
            this.CdsDeclarationServiceClient.Credential.UserId = this.GetLastKnownSubmittingUserId(messages, declaration.ModifiedBy ?? declaration.CreatedBy);
            this.GenerateImportDeclarationReport(declarationIdentifier, true);

        }

        private void PublishDeclarationAcceptanceNotificationIfRequired(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier, IList<ICdsMessage> messages, ICdsDeclaration declaration)
        {
            // Skips publishing if any stored RCV already carries a notification with a non-empty
            // movement reference number.
            if (messages.Any(x => "RCV".Equals(x.MessageType, StringComparison.OrdinalIgnoreCase) && x.Notification != null && (!string.IsNullOrEmpty(x.Notification.MovementReferenceNumber))))
            {
                Logger.Debug(x => x.Message("No need to publish a declarationAcceptanceNotification for CDS Declaration with LRN: [{0}] because an RCV notification has already been processed which would have already published the notification", declaration.LocalReferenceNumber));
                return;
            }

            // When this returns false, nothing is published now; per its log text, publication is
            // left to the later TAX notification.
            if (!this.ShouldPublishDeclarationAcceptanceNotification(messages, declaration))
            {
                Logger.Debug(x => x.Message("Cannot publish a declarationAcceptanceNotification for CDS Declaration with LRN: [{0}] yet because a corresponding TAX notification has not yet been received. The event will be published on receipt of the TAX notification", declaration.LocalReferenceNumber));
                return;
            }

            //export declaration total tax amount is always null and no tax details there so we will publish tax as null
            var latestTaxCdsMessage = CdsDeclarationTypeFunctions.IsDeclarationExportType(declaration.InternalDeclarationType.Id) ? null : messages.Where(x => "TAX".Equals(x.MessageType, StringComparison.OrdinalIgnoreCase)).OrderByDescending(x => x.CreationDate).FirstOrDefault();
            // When GetEntryDateTime gives null, the action date of the current notification is
            // published instead.
            var entryDateToPublish = this.GetEntryDateTime(declaration, messages);

            this.ProcessDeclarationAcceptanceNotification(declaration, latestTaxCdsMessage, declarationIdentifier, entryDateToPublish ?? messageNotification.ActionDateUtc);
        }

        private void ProcessDeclarationAcceptanceNotification(
            ICdsDeclaration declaration,
            ICdsMessage latestTaxCdsMessage,
            IEntityIdentifier declarationIdentifier,
            DateTime? entryDateToPublish)
        {
            // The null-conditional chain passes null item-level tax when there is no TAX message,
            // which is always the case for export types.
            var payload = this.MapCdsDeclarationAcceptanceNotificationInternalPayload(declaration, declarationIdentifier, latestTaxCdsMessage?.Notification?.TaxDetails?.ItemLevelTax, entryDateToPublish);

            // The payload is serialised to XML before it is published.
            var declarationAcceptanceNotificationMessage = new XmlSerialization().SerializeObjectToXml(payload);
            // The live topic is used only when IsTraderDressRehearsal equals false; otherwise the
            // message goes to the test topic.
            this.PublishPublicationMessage(declarationAcceptanceNotificationMessage, declaration.IsTraderDressRehearsal == false ? "cdsDeclarationAcceptanceNotification" : "cdsTestDeclarationAcceptanceNotification");
        }

        /// <summary>
        /// The checks run in order and the first match returns true. The order is: export type,
        /// then simplified type, then a TAX message received, then a first item procedure code
        /// starting with "71", then SPIMM.
        /// </summary>
        private bool ShouldPublishDeclarationAcceptanceNotification(IList<ICdsMessage> messages, ICdsDeclaration declaration)
        {
            //exports declarations donot have tax
            if (CdsDeclarationTypeFunctions.IsDeclarationExportType(declaration.InternalDeclarationType.Id))
            {
                Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is an export declaration. An acceptance notification should be published without waiting for a TAX notification", declaration.LocalReferenceNumber));

                return true;
            }

            // Simplified here means the fixed internal type id or one of the listed codes COE,
            // IME, COF or IMF, matched case-sensitively.
            if (declaration.InternalDeclarationType.Id.Equals(Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D")) || new[] { "COE", "IME", "COF", "IMF" }.Contains(declaration.DeclarationType))
            {
                Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is A simplified declaration. An acceptance notification should be published without waiting for a TAX notification", declaration.LocalReferenceNumber));

                return true;
            }

            // For the ASCII text "TAX", this invariant-culture comparison matches the same values
            // as the ordinal ignore-case checks elsewhere.
            if (messages.Any(x => "TAX".Equals(x.MessageType, StringComparison.InvariantCultureIgnoreCase)))
            {
                Logger.Debug(x => x.Message("TAX notification has been received for CDS Declaration with LRN: [{0}]. An acceptance notification should be published", declaration.LocalReferenceNumber));

                return true;
            }

            // This is null when DeclarationItems is null or empty, and then the procedure code
            // test below fails.
            var declarationItem = declaration.DeclarationItems?.FirstOrDefault();

            if (declarationItem != null 
                && !string.IsNullOrEmpty(declarationItem.ProcedureCode)
                && declarationItem.ProcedureCode.StartsWith("71"))
            {
                // Matches only a first item whose procedure code begins with the two characters
                // "71".
                Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is an into warehouse declaration. An acceptance notification should be published without waiting for a TAX notification", declaration.LocalReferenceNumber));

                return true;
            }

            // Reached only when every earlier check failed; declarationItem is passed as found,
            // including when it is null.
            if (CdsSpimmRegimeDeterminationFunction.IsSpimmDeclaration(declarationItem))
            {
                Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is part of the SPIMM regime. A report should be generated without waiting for a TAX notification", declaration.LocalReferenceNumber));

                return true;
            }

            Logger.Debug(x => x.Message("Determined that an acceptance notification should not be published for declaration with LRN: [{0}] at this time", declaration.LocalReferenceNumber));

            // False means no TAX yet and none of the exemptions applied.
            return false;
        }
        #endregion
    }
}
