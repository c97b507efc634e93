/*
 * Handles an acceptance notification for a customs declaration by updating and saving the
 * declaration's status, acceptance date, entry date and movement reference number, then deciding
 * which follow-up work to trigger. HandleNotificationMessage is the single entry point; it loads
 * the declaration's stored messages once and passes that list to the Should* predicates and the
 * publish and process helpers, which mostly pick the latest TAX or CUSDEC message by CreationDate.
 * Follow-up steps run in a fixed order: user notification, export or import report, acceptance and
 * arrival publications, warehouse stock and removal handling, then job-costing tax line charges.
 * Several helpers set UserId on a service client's credential just before calling that client, so
 * each call carries whichever user was set last. A zero status code aborts the message before
 * anything is saved.
 */
namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using CYRETIX.Common.Logging;
    using CYRETIX.Common.Xml;
    using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
    using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
    using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
    using CYRETIX.Sequoia.Common.Domain.Events;
    using CYRETIX.Sequoia.Server.Client.CustomsWarehousingService;
    using Microsoft.Practices.Unity;

    using System.Reflection;

    /// <summary>
    /// Processes acceptance (ACC) notification messages.
    /// </summary>
    public class AccNotificationProcessor : NotificationProcessorBase
    {
        /// <summary>
        /// One logger shared by all instances, named after the declaring type found through
        /// reflection rather than a hard-coded type name.
        /// </summary>
        static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        
        /// <summary>
        /// Gets or sets MessageStatus.
        /// </summary>
        public override string MessageStatus { get; set; }

        /// <summary>
        /// Gets or sets AbortMessage.
        /// </summary>
        public override bool AbortMessage { get; set; }

        /// <summary>
        /// Initialises a new instance of the <see cref="AccNotificationProcessor"/> class.
        /// </summary>
        /// <param name="unityContainer">
        /// The unity container.
        /// </param>
        public AccNotificationProcessor(IUnityContainer unityContainer) :
            base(unityContainer)
        {
        }

        /// <summary>
        /// Handles the notification message.
        /// </summary>
        /// <param name="messageNotification">
        /// The message notification.
        /// </param>
        /// <param name="declarationIdentifier">
        /// The declaration identifier.
        /// </param>
        public override void HandleNotificationMessage(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier)
        {
            // A status code of zero is treated as not supplied; the message is flagged for abort
            // and the method returns before the declaration is loaded, changed or saved.
            if (messageNotification.DeclarationStatusCode == 0)
            {
                Logger.Error(x => x.Message("DeclarationStatusCode not provided for Declaration with LRN: [{0}]. This message should be ignored.", messageNotification.LocalReferenceNumber));
                this.AbortMessage = true;
                return;
            }

            // The status lookup is resolved from the incoming code first because its Description
            // later becomes MessageStatus and it is passed on to the user notification.
            var declarationStatus = this.GetCdsDeclarationStatusLookupByHeliosMessageStatusCode(messageNotification.DeclarationStatusCode);
            var declaration = this.GetDeclaration(declarationIdentifier);
            declaration.DeclarationStatus = declarationStatus;
            declaration.StatusDateTime = messageNotification.ActionDateUtc;
            declaration.CdsAcceptanceDate = messageNotification.ActionDateUtc;
            // EntryDate is set only once: an existing value is kept, and only a null one takes the
            // acceptance action date, whereas status and acceptance dates are overwritten on every
            // ACC.
            declaration.EntryDate = declaration.EntryDate ?? messageNotification.ActionDateUtc;
            declaration.MovementReferenceNumber = messageNotification.MovementReferenceNumber;

            // Saving happens before any publishing, reporting or warehousing step, so those steps
            // work from a declaration that already carries the new status and dates.
            this.SaveDeclaration(declaration);
            
            this.PublishDeclarationStatusUpdatePubSubNotification(declaration, declarationIdentifier);
            
            this.MessageStatus = declarationStatus.Description;

            // Messages are looked up by LRN once here and the same list is reused by every
            // decision and publish helper below.
            var cdsMessages = this.GetCdsDeclarationMessages(messageNotification.LocalReferenceNumber);

            this.NotifyUserOfImportantDeclarationStatus(
                messageNotification,
                declaration,
                declarationIdentifier,
                declarationStatus,
                "CUSDEC",
                cdsMessages);

            // The report and warehousing user is the last known submitting user found in the
            // messages, with ModifiedBy as the fallback and CreatedBy used only when ModifiedBy is
            // null.
            var sender = this.GetLastKnownSubmittingUserId(cdsMessages, declaration.ModifiedBy ?? declaration.CreatedBy);

            // Export declarations always get an export report; import reports are generated only
            // when ShouldGenerateImportDeclarationReport agrees, and never both.
            if (declaration.InternalDeclarationType.Id.IsDeclarationExportType())
            {
                this.GenerateExportDeclarationReport(declarationIdentifier, sender);
            }
            else if (this.ShouldGenerateImportDeclarationReport(cdsMessages, declaration))
            {
                this.GenerateImportDeclarationReport(declarationIdentifier, sender);
            }

            // Acceptance and arrival publications are decided independently, so one ACC may
            // publish both, either or neither.
            if (this.ShouldPublishDeclarationAcceptanceNotificaiton(cdsMessages, declaration))
            {
                this.PublishDeclarationAcceptanceNotification(declarationIdentifier, cdsMessages);
            }

            if (this.ShouldPublishDeclarationArrivalNotification(cdsMessages, declaration, messageNotification))
            {
                this.PublishDeclarationArrivedNotification(cdsMessages, declarationIdentifier);
            }

            // Stock handling and tax line charges run on every non-aborted ACC, each applying its
            // own conditions internally.
            this.ProcessStockRemovals(declarationIdentifier, declaration, sender, cdsMessages);

            this.ProcessAutoGenerateTaxlineCharges(declarationIdentifier, declaration, messageNotification, cdsMessages);
        }

        /// <summary>
        /// Processes auto generate of taxline charges
        /// </summary>
        /// <param name="declarationIdentifier">
        /// The declaration identifier.
        /// </param>
        /// <param name="declaration">
        /// The declaration.
        /// </param>
        /// <param name="messageNotification">
        /// The message notification.
        /// </param>
        /// <param name="messages">
        /// The messages.
        /// </param>
        private void ProcessAutoGenerateTaxlineCharges(
            IEntityIdentifier declarationIdentifier,
            ICdsDeclaration declaration,
            ICdsMessageNotification messageNotification,
            IList<ICdsMessage> messages)
        {
            // All four conditions must hold; the && chain stops at the first false one, so the
            // licence check runs first and the message scan only when licensed.
            if (this.IsLicensedForJobCosting()
                && this.HasTaxNotificationBeenReceivedInLastTwoMinutes(messageNotification, messages)
                && !SimplifiedDeclarationTypes.Contains(declaration.DeclarationType)
                && this.DoesDeclarationMethodOfPaymentRequireJobCostingChargeLines(declaration))
            {
                this.AutoGenerateTaxlineCharges(declarationIdentifier, declaration);
            }
        }

        /// <summary>
        /// Looks only at the TAX message with the newest CreationDate and returns true when its
        /// notification action date lies within two minutes either side of the ACC action date,
        /// both bounds inclusive. Example: ACC at 10:00:00 and latest TAX at 09:58:30 gives true;
        /// TAX at 10:02:01 gives false. No TAX message, or one without a notification, gives false.
        /// </summary>
        private bool HasTaxNotificationBeenReceivedInLastTwoMinutes(
            ICdsMessageNotification messageNotification, 
            IList<ICdsMessage> messages)
        {
            // The latest TAX message is chosen by CreationDate, not by notification action date,
            // so an older TAX with a later action date is not considered.
            var lastTaxMessage = messages
                .Where(x => x.MessageType.Equals("TAX", StringComparison.InvariantCultureIgnoreCase))
                .OrderByDescending(x => x.CreationDate)
                .FirstOrDefault();

            if (lastTaxMessage?.Notification != null)
            {
                if (lastTaxMessage.Notification.ActionDateUtc >= messageNotification.ActionDateUtc.AddMinutes(-2))
                {
                    if (lastTaxMessage.Notification.ActionDateUtc <= messageNotification.ActionDateUtc.AddMinutes(2))
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        private void GenerateExportDeclarationReport(IEntityIdentifier declarationIdentifier, Guid userId)
        {
            // The credential user is set on the shared declaration service client before the base
            // overload is called, so the report is requested as the submitting user.
            CdsDeclarationServiceClient.Credential.UserId = userId;

            this.GenerateExportDeclarationReport(declarationIdentifier, false);
        }

        /// <summary>
        /// Checks run in order and the first match returns true: the fixed internal declaration
        /// type id or an import-simplified type, then any TAX message at all, then an
        /// into-warehouse first item, then a SPIMM first item; otherwise false.
        /// </summary>
        private bool ShouldGenerateImportDeclarationReport(IList<ICdsMessage> messages, ICdsDeclaration declaration)
        {
            if (declaration.InternalDeclarationType.Id.Equals(Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D")) 
                || this.IsDeclarationTypeImportSimplified(declaration.DeclarationType))
            {
                Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is a simplified declaration. A report should be generated without waiting for a TAX notification", declaration.LocalReferenceNumber));
                return true;
            }

            // Unlike the tax line check, any TAX message counts here regardless of its timing.
            if (messages.Any(x => x.MessageType.Equals("TAX", StringComparison.InvariantCultureIgnoreCase)))
            {
                Logger.Debug(x => x.Message("TAX notification has been received for CDS Declaration with LRN: [{0}]. A declaration report should be generated", declaration.LocalReferenceNumber));
                return true;
            }

            // Only the first declaration item is inspected; with no items or a null collection
            // this is null and is handed to the following checks as is.
            var cdsDeclarationItem = declaration.DeclarationItems?.FirstOrDefault();

            if (this.IsIntoWarehouseDeclaration(cdsDeclarationItem))
            {
                Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is an into warehouse declaration. A report should be generated without waiting for a TAX notification", declaration.LocalReferenceNumber));
                return true;
            }

            if (cdsDeclarationItem.IsSpimmDeclaration())
            {
                Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is part of the SPIMM regime. A report should be generated without waiting for a TAX notification", declaration.LocalReferenceNumber));
                return true;
            }

            Logger.Debug(x => x.Message("Determined that a CDS declaration report should not be generated for declaration with LRN: [{0}] at this time", declaration.LocalReferenceNumber));
            return false;
        }

        /// <summary>
        /// Mirrors the export overload: sets the credential user first, then delegates with false
        /// as the second argument.
        /// </summary>
        private void GenerateImportDeclarationReport(IEntityIdentifier declarationIdentifier, Guid userId)
        {
            CdsDeclarationServiceClient.Credential.UserId = userId;

            this.GenerateImportDeclarationReport(declarationIdentifier, false);
        }

        /// <summary>
        /// Same shape as the import report decision but export declarations return true first, and
        /// the simplified test uses the literal type list COB, IMB, COC and IMC instead of
        /// IsDeclarationTypeImportSimplified.
        /// </summary>
        private bool ShouldPublishDeclarationAcceptanceNotificaiton(IList<ICdsMessage> messages, ICdsDeclaration declaration)
        {
            if (declaration.InternalDeclarationType.Id.IsDeclarationExportType())
            {
                Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is an export declaration. An acceptance notification should be published without waiting for a TAX notification", declaration.LocalReferenceNumber));
                return true;
            }

            if (declaration.InternalDeclarationType.Id.Equals(Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D")) 
                || new[] { "COB", "IMB", "COC", "IMC" }.Contains(declaration.DeclarationType))
            {
                Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is A simplified declaration. An acceptance notification should be published without waiting for a TAX notification", declaration.LocalReferenceNumber));
                return true;
            }

            if (messages.Any(x => x.MessageType.Equals("TAX", StringComparison.InvariantCultureIgnoreCase)))
            {
                Logger.Debug(x => x.Message("TAX notification has been received for CDS Declaration with LRN: [{0}]. An acceptance notification should be published", declaration.LocalReferenceNumber));
                return true;
            }

            var cdsDeclarationItem = declaration.DeclarationItems?.FirstOrDefault();

            // A first item whose procedure code starts with "71" is handled as into warehouse here
            // by a direct string test; empty or null codes skip this branch.
            if (cdsDeclarationItem != null && !String.IsNullOrEmpty(cdsDeclarationItem.ProcedureCode)
                && cdsDeclarationItem.ProcedureCode.StartsWith("71"))
            {
                Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is an into warehouse declaration. An acceptance notification should be published without waiting for a TAX notification", declaration.LocalReferenceNumber));
                return true;
            }

            if (cdsDeclarationItem.IsSpimmDeclaration())
            {
                Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is part of the SPIMM regime. An acceptance notification should be published without waiting for a TAX notification", declaration.LocalReferenceNumber));
                return true;
            }

            Logger.Debug(x => x.Message("Determined that an acceptance notification should not be published for declaration with LRN: [{0}] at this time", declaration.LocalReferenceNumber));
            return false;
        }

        /// <summary>
        /// Passes the newest TAX message by CreationDate, or null when none exists, so the
        /// payload's item-level tax may be null.
        /// </summary>
        private void PublishDeclarationAcceptanceNotification(
            IEntityIdentifier declarationIdentifier, 
            IList<ICdsMessage> messages)
        {
            var latestTaxMessage = messages
                .Where(x => x.MessageType.Equals("TAX", StringComparison.InvariantCultureIgnoreCase))
                .OrderByDescending(x => x.CreationDate)
                .FirstOrDefault();

            this.ProcessDeclarationAcceptanceNotification(latestTaxMessage, declarationIdentifier, messages);
        }

        private void ProcessDeclarationAcceptanceNotification(ICdsMessage latestTaxMessage, IEntityIdentifier declarationIdentifier, IList<ICdsMessage> allMessagesRelatedToDeclaration)
        {
            // Fetches the declaration again by identifier rather than taking the instance updated
            // in HandleNotificationMessage as a parameter.
            var declaration = this.GetDeclaration(declarationIdentifier);

            var entryDateTime = GetEntryDateTime(declaration, allMessagesRelatedToDeclaration);

            // The null-conditional chain yields null item-level tax when there is no TAX message,
            // notification or tax details, so the mapper receives null rather than an exception
            // being raised here.
            var payload = this.MapCdsDeclarationAcceptanceNotificationInternalPayload(
                declaration,
                declarationIdentifier,
                latestTaxMessage?.Notification?.TaxDetails?.ItemLevelTax,
                entryDateTime);

            var xml = new XmlSerialization().SerializeObjectToXml(payload);

            // Trader dress rehearsal declarations publish to the test topic, all others to the
            // live acceptance topic.
            this.PublishPublicationMessage(xml, declaration.IsTraderDressRehearsal ? "cdsTestDeclarationAcceptanceNotification" : "cdsDeclarationAcceptanceNotification");
        }

        /// <summary>
        /// Export declarations and types COE, IME, COF or IMF return true at once; any type outside
        /// COD, IMD, COK and IMK returns false. For those four types, the fixed internal
        /// declaration type id returns true; otherwise the latest TAX notification must fall within
        /// two minutes either side of the ACC action date, as in
        /// HasTaxNotificationBeenReceivedInLastTwoMinutes.
        /// </summary>
        private bool ShouldPublishDeclarationArrivalNotification(IList<ICdsMessage> messages, ICdsDeclaration declaration, ICdsMessageNotification messageNotification)
        {
            if (declaration.InternalDeclarationType.Id.IsDeclarationExportType())
            {
                Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is an export declaration. An arrival notification should be published without waiting for a TAX notification", declaration.LocalReferenceNumber));
                return true;
            }

            if (new[] { "COE", "IME", "COF", "IMF" }.Contains(declaration.DeclarationType))
            {
                Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] has a declaration type of [{1}]. An arrival notification should be published.", declaration.LocalReferenceNumber, declaration.DeclarationType));
                return true;
            }

            // Reaching this point means the type is not export and not in the always-publish list;
            // only COD, IMD, COK and IMK continue to the id and TAX timing checks.
            if (!new[] { "COD", "IMD", "COK", "IMK" }.Contains(declaration.DeclarationType))
            {
                Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] has a declaration type of [{1}]. An arrival notification should not be published.", declaration.LocalReferenceNumber, declaration.DeclarationType));
                return false;
            }

            if (declaration.InternalDeclarationType.Id.Equals(Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D")))
            {
                Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is A simplified declaration. An arrival notification should be published without waiting for a TAX notification", declaration.LocalReferenceNumber));
                return true;
            }

            var latestTaxMessage = messages
                .Where(x => x.MessageType.Equals("TAX", StringComparison.InvariantCultureIgnoreCase))
                .OrderByDescending(x => x.CreationDate)
                .FirstOrDefault();

            if (latestTaxMessage?.Notification != null)
            {
                if (latestTaxMessage.Notification.ActionDateUtc >= messageNotification.ActionDateUtc.AddMinutes(-2))
                {
                    if (latestTaxMessage.Notification.ActionDateUtc <= messageNotification.ActionDateUtc.AddMinutes(2))
                    {
                        // The detail message is only built when the debug delegate is invoked, and
                        // records both action dates to show why the window matched.
                        Logger.Debug(x => x.Message(String.Format("ProcessDeclarationArrivedNotification called for Declaration with LRN: [{0}]. ", messageNotification.LocalReferenceNumber) + String.Format(", Acc messageNotification.ActionDateUtc: [{0:yyyy-MM-dd HH:mm:ss}] ", messageNotification.ActionDateUtc) + String.Format(", Latest Tax messageNotification.ActionDateUtc: [{0:yyyy-MM-dd HH:mm:ss}] ", latestTaxMessage.Notification.ActionDateUtc)));
                        return true;
                    }
                }
            }

            Logger.Debug(x => x.Message("Determined that an arrival notification should not be published for declaration with LRN: [{0}] at this time", declaration.LocalReferenceNumber));
            return false;
        }
        
        /// <summary>
        /// Same selection as the acceptance path: newest TAX by CreationDate, possibly null.
        /// </summary>
        private void PublishDeclarationArrivedNotification(IList<ICdsMessage> messages, IEntityIdentifier declarationIdentifier)
        {
            var latestTaxMessage = messages
                .Where(x => x.MessageType.Equals("TAX", StringComparison.InvariantCultureIgnoreCase))
                .OrderByDescending(x => x.CreationDate)
                .FirstOrDefault();

            this.ProcessDeclarationArrivedNotification(latestTaxMessage, declarationIdentifier, messages);
        }

        private void ProcessDeclarationArrivedNotification(
            ICdsMessage latestTaxMessage,
            IEntityIdentifier declarationIdentifier,
            IList<ICdsMessage> allMessagesRelatedToDeclaration)
        {
            // As with acceptance, the declaration is reloaded by identifier before mapping the
            // arrival payload.
            var declaration = this.GetDeclaration(declarationIdentifier);

            var entryDateTime = GetEntryDateTime(declaration, allMessagesRelatedToDeclaration);
            
            var payload = this.MapCdsDeclarationArrivedNotificationInternalPayload(
                declaration,
                declarationIdentifier,
                latestTaxMessage?.Notification?.TaxDetails?.ItemLevelTax,
                entryDateTime);

            var xml = new XmlSerialization().SerializeObjectToXml(payload);

            // Topic chosen by the dress rehearsal flag, mirroring the acceptance publication.
            this.PublishPublicationMessage(xml, declaration.IsTraderDressRehearsal ? "cdsTestDeclarationArrivedNotification" : "cdsDeclarationArrivedNotification");
        }

        private void ProcessStockRemovals(IEntityIdentifier declarationIdentifier, ICdsDeclaration declaration, Guid userId, IList<ICdsMessage> messages)
        {
            // Trader dress rehearsal declarations skip both stock maintenance and removal
            // finalisation.
            if (declaration.IsTraderDressRehearsal)
            {
                Logger.Debug(x => x.Message("Should not process warehousing related data for TDR declaration with LRN: [{0}]", declaration.LocalReferenceNumber));
                return;
            }

            // Stock record maintenance runs when the item collection is null or when any item, not
            // just the first, has a procedure code starting with "71".
            if (declaration.DeclarationItems == null
                || declaration.DeclarationItems.Any(x => !String.IsNullOrEmpty(x.ProcedureCode) && x.ProcedureCode.StartsWith("71")))
            {
                Logger.Debug(x => x.Message("CDS declaration with Id:[{0}] is into warehouse, about to invoke Customs Warehousing Service to maintain Record", declaration.Id));

                this.MaintainStockRecord(declaration, userId);
            }

            // Removal finalisation is decided separately, so a declaration may both maintain a
            // stock record and finalise removals in one pass.
            if (this.ShouldFinaliseRemovalsAssocaitedToCdsDeclaration(declaration))
            {
                this.FinaliseRemovalsAssociatedToCdsDeclaration(declarationIdentifier, declaration, messages);
            }
        }

        private void FinaliseRemovalsAssociatedToCdsDeclaration(IEntityIdentifier declarationIdentifier, ICdsDeclaration declaration, IList<ICdsMessage> cdsMessages)
        {
            Logger.Debug(x => x.Message("About to finalise warehouse removals associated to CDS declaration matching LRN: [{0}]", declaration.LocalReferenceNumber));

            // A default acceptance date is logged as an error and stops finalisation; a null date
            // is handled separately below without logging.
            if (declaration.CdsAcceptanceDate == DateTime.MinValue)
            {
                Logger.Error(x => x.Message("CDS Declaration matching LRN: [{0}] does not contain a CDS Acceptance Date. Unable to finalise removals.", declaration.LocalReferenceNumber));
                return;
            }

            Logger.Debug(x => x.Message("Finalising CDS declaration matching LRN: [{0}]", declaration.LocalReferenceNumber));

            if (!declaration.CdsAcceptanceDate.HasValue)
            {
                return;
            }

            // The submitting user comes from the latest outbound CUSDEC message; without one, no
            // removals are finalised.
            var outboundMessage = GetLastSentMessage(cdsMessages);

            if (outboundMessage == null)
            {
                Logger.Warn(x => x.Message("No outbound message (CUSDEC) found associated to declaration matching LRN: {0}. Unable to finalise CDS removals.", declaration.LocalReferenceNumber));
                return;
            }

            Logger.Debug(x => x.Message("About to invoke Customs Warehousing Service Client to Finalise Removals Associated To Cds Declaration"));

            // The warehousing client's credential is set to the user found by the submitter's name
            // on the outbound request, so the finalise call runs under that user.
            CustomsWarehousingServiceClient.Credential.UserId = UserServiceClient.GetUserInformationByName(outboundMessage.Request.SubmittedBy).Id;
                
            // Acceptance date and movement reference number were set from the ACC at the start of
            // HandleNotificationMessage, so this call receives this notification's values.
            this.CustomsWarehousingServiceClient.FinaliseRemovalsAssociatedToCdsDeclaration(
                declarationIdentifier, 
                declaration.CdsAcceptanceDate.Value, 
                declaration.MovementReferenceNumber);
        }

        /// <summary>
        /// Returns the CUSDEC message with the newest CreationDate, matched case-insensitively, or
        /// null when the list holds none.
        /// </summary>
        private static ICdsMessage GetLastSentMessage(IList<ICdsMessage> messages)
        {
            return messages
                .Where(x => x.MessageType.Equals("CUSDEC", StringComparison.InvariantCultureIgnoreCase))
                .OrderByDescending(x => x.CreationDate)
                .FirstOrDefault();
        }
    }
}
