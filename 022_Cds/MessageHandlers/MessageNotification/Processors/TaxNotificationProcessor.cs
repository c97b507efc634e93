/*
 * Handles an incoming CDS tax notification for a declaration. It maps the tax status code to a
 * message status and a tax-type status, recomputes the declaration's duty, VAT, other and revenue
 * totals from the item-level tax lines, and saves the declaration. It then reads the stored
 * messages for the local reference number and uses their types and times to decide whether to
 * publish arrived, acceptance or clearance events and whether to generate an import declaration
 * report. Job-costing charge lines are considered last, and NotificationPostProcess separately
 * publishes the local reference number as a tax-received event.
 */
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Text.RegularExpressions;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities.Lookup;
using CYRETIX.Sequoia.Common.Domain.Enum;
using Microsoft.Practices.Unity;
namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
    public class TaxNotificationProcessor : NotificationProcessorBase
    {
        /// <summary>
        /// One flattened item-level tax entry, keeping only the trimmed type code and the two
        /// amounts the totals need.
        /// </summary>
        private class TaxDetail
        {
            public string TaxTypeCode { get; set; }
            public decimal PaymentAmount { get; set; }
            public decimal PaymentTaxAssessedAmount { get; set; }
        }

        /// <summary>
        /// Shared static logger, created for the declaring type of the static initializer, which is
        /// this class.
        /// </summary>
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(System.Reflection.MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// These are the three tax status codes this processor accepts. SetMessageStatus and
        /// SetDeclarationTaxTypeStatus throw for any other value, and
        /// ShouldPublishClearanceNotification compares against CalculatedTaxStatusCode.
        /// </summary>
        private const string IndicativeTaxStatusCode = "67";
        private const string ProvisionalTaxStatusCode = "115";
        private const string CalculatedTaxStatusCode = "4";

        /// <summary>
        /// Filled at the start of HandleNotificationMessage from the notification's tax status
        /// code.
        /// </summary>
        public override string MessageStatus { get; set; }

        public override bool AbortMessage { get; set; }

        public TaxNotificationProcessor(IUnityContainer container)
            : base(container)
        {
        }

        public override void HandleNotificationMessage(ICdsMessageNotification messageNotification, Common.Domain.Events.IEntityIdentifier declarationIdentifier)
        {
            // This runs first, so a tax status code other than the three constants throws
            // InvalidEnumArgumentException before the declaration is loaded or changed.
            this.MessageStatus = this.SetMessageStatus(messageNotification.TaxDetails.TaxStatus.TaxStatusCode);

            var declaration = this.GetDeclaration(declarationIdentifier);

            // Only one fixed lookup Id moves the declaration's status and status time. Any other
            // looked-up status leaves both as they were, while the totals below are still
            // recomputed.
            var declarationStatus = this.GetCdsDeclarationStatusLookupByHeliosMessageStatusCode(messageNotification.DeclarationStatusCode);
            if (declarationStatus.Id == Guid.Parse("21CF4ECD-20C1-4070-A2CA-3BDF8BCDCEB3"))
            {
                declaration.DeclarationStatus = declarationStatus;
                declaration.StatusDateTime = messageNotification.ActionDateUtc;
            }

            // Flattens every tax detail of every item into one list, skipping entries whose type
            // code is null or empty. Whitespace-only codes survive and trim to an empty string.
            IList<TaxDetail> taxDetailsForTaxLevel = (from taxLine in messageNotification.TaxDetails.ItemLevelTax
                                                      from x in taxLine.TaxDetails
                                                      where !string.IsNullOrEmpty(x.TypeCode)
                                                      select new TaxDetail
                                                                 {
                                                                     TaxTypeCode = x.TypeCode.Trim(),
                                                                     PaymentAmount = x.PaymentAmount,
                                                                     PaymentTaxAssessedAmount = x.PaymentTaxAssessedAmount
                                                                 }).ToList();
            // Matches codes beginning A00 or A50 in any case, such as "A00" or "a50X". "A10" does
            // not match and falls to the other-tax total.
            var normalDutyRegex = new Regex(@"^A(00|50).*",RegexOptions.IgnoreCase);
            declaration.TotalDuty = taxDetailsForTaxLevel.Where(x => normalDutyRegex.IsMatch(x.TaxTypeCode))
                .Sum(x => x.PaymentAmount);
            // Paid amounts mirror the totals: duty, VAT and other paid are each set equal to the
            // freshly summed payment amounts.
            declaration.DutyPaid = declaration.TotalDuty;

            // VAT uses only the exact codes B00 and B05, ignoring case, and sums PaymentAmount.
            // TotalAssessedVat below sums PaymentTaxAssessedAmount over the same lines.
            declaration.TotalVat = taxDetailsForTaxLevel.Where(x => x.TaxTypeCode.Equals("B00", StringComparison.InvariantCultureIgnoreCase) || x.TaxTypeCode.Equals("B05", StringComparison.InvariantCultureIgnoreCase)).Sum(x => x.PaymentAmount);
            declaration.VatPaid = declaration.TotalVat;
            declaration.TotalAssessedVat = taxDetailsForTaxLevel.Where(x => x.TaxTypeCode.Equals("B00", StringComparison.InvariantCultureIgnoreCase) || x.TaxTypeCode.Equals("B05", StringComparison.InvariantCultureIgnoreCase)).Sum(x => x.PaymentTaxAssessedAmount);

            // Other tax excludes duty codes, every code starting with upper-case B, and codes the
            // lookup marks as security, so a code such as B10 is in no total. IsSecurityTaxType is
            // evaluated last, so the lookup runs only for lines that pass the first two tests.
            declaration.TotalOther = taxDetailsForTaxLevel
                .Where(t => !normalDutyRegex.IsMatch(t.TaxTypeCode) && !t.TaxTypeCode.StartsWith("B") && !this.IsSecurityTaxType(t))
                .Sum(x => x.PaymentAmount);
            declaration.OtherPaid = declaration.TotalOther;

            // Example: lines A00 100, B00 20, B05 5, C10 7 and A20 3, none of them security, give
            // duty 100, VAT 25, other 10 and revenue 135.
            declaration.TotalRevenue = declaration.TotalDuty + declaration.TotalVat + declaration.TotalOther;

            declaration.TaxTypeStatusCode = this.SetDeclarationTaxTypeStatus(messageNotification.TaxDetails.TaxStatus.TaxStatusCode);

            // An existing movement reference number is never overwritten; the notification's value
            // only fills an empty one.
            if (string.IsNullOrEmpty(declaration.MovementReferenceNumber))
            {
                declaration.MovementReferenceNumber = messageNotification.MovementReferenceNumber;
            }

            // Saved before the message history is read and before any event or report uses the
            // declaration.
            this.SaveDeclaration(declaration);
            
            IList<ICdsMessage> messages = this.GetCdsDeclarationMessages(messageNotification.LocalReferenceNumber);
            // Picks the most recent ACC message by creation date, or null when none is stored. It
            // drives the arrived check and the report branches below.
            var latestAccMessage = messages
                .Where(x => x.MessageType.Equals("ACC", StringComparison.InvariantCultureIgnoreCase))
                .OrderByDescending(x => x.CreationDate)
                .FirstOrDefault();
            // Only the listed declaration types can trigger the arrived notification.
            if (new[] { "COD", "COE", "COF", "IMD", "IME", "IMF", "COK", "IMK" }.Contains(declaration.DeclarationType))
            {
                // The ACC notification's action time must lie within two minutes either side of
                // this tax notification's action time, inclusive. For example, a tax notification
                // at 10:00:00 accepts ACC times from 09:58:00 to 10:02:00.
                if (latestAccMessage?.Notification != null
                    && (latestAccMessage.Notification.ActionDateUtc >= (messageNotification.ActionDateUtc.AddMinutes(-2))
                        && latestAccMessage.Notification.ActionDateUtc <= (messageNotification.ActionDateUtc.AddMinutes(2))))
                {
                    Logger.Debug(x => x.Message($"ProcessDeclarationArrivedNotification called for Declaration with LRN: [{messageNotification.LocalReferenceNumber}]. " + $", Tax messageNotification.ActionDateUtc: [{messageNotification.ActionDateUtc:yyyy-MM-dd HH:mm:ss}] " + $", Latest Acc messageNotification.ActionDateUtc: [{latestAccMessage.Notification.ActionDateUtc:yyyy-MM-dd HH:mm:ss}] "));
                    this.ProcessDeclarationArrivedNotification(messageNotification, declarationIdentifier, messages);
                }
            }

            // The three branches are exclusive. With no ACC and a passing pre-lodgement check, a
            // pre-lodgement report is generated. With an ACC but no stored TAX message, the
            // acceptance event and a report follow. In every other case, acceptance and a report
            // follow only after a granted amendment with no TAX since the latest CUSDEC.
            if (latestAccMessage == null && ShouldGeneratePreLodgementCdsDeclarationReport(declaration, messages))
            {
                Logger.Debug(x => x.Message("Identified that this TAX message corresponds with an RCV notification for Pre-Lodged declaration with LRN: [{0}]. A report should be generated", declaration.LocalReferenceNumber));
                // The credential user id is set immediately before each report call. It comes from
                // the messages, with the declaration's modifier, or else its creator, passed as
                // the fallback.
                CdsDeclarationServiceClient.Credential.UserId = GetLastKnownSubmittingUserId(messages, declaration.ModifiedBy ?? declaration.CreatedBy);
                // The true argument marks the pre-lodgement report; the two acceptance branches
                // pass false.
                this.GenerateImportDeclarationReport(declarationIdentifier, true);
            }
            else if (latestAccMessage != null && !messages.Any(x => x.MessageType.Equals("TAX", StringComparison.InvariantCultureIgnoreCase)))
            {
                this.BuildAndProcessDeclarationAcceptanceEvent(messageNotification, declarationIdentifier, declaration, messages);
                CdsDeclarationServiceClient.Credential.UserId = GetLastKnownSubmittingUserId(messages, declaration.ModifiedBy ?? declaration.CreatedBy);
                this.GenerateImportDeclarationReport(declarationIdentifier, false);
            }
            else if (this.ShouldProcessNotificationAfterAmendment(messages))
            {
                this.BuildAndProcessDeclarationAcceptanceEvent(messageNotification, declarationIdentifier, declaration, messages);
                CdsDeclarationServiceClient.Credential.UserId = GetLastKnownSubmittingUserId(messages, declaration.ModifiedBy ?? declaration.CreatedBy);
                this.GenerateImportDeclarationReport(declarationIdentifier, false);
            }

            // Independent of the branches above, a clearance event is published when the status is
            // calculated and a CLE message exists.
            if (this.ShouldPublishClearanceNotification(messageNotification, messages))
            {
                this.BuildAndProcessDeclarationClearanceEvent(messageNotification, declarationIdentifier, declaration, messages);
            }

            // Always attempted last, after every event and report for this notification.
            ProcessAutoGenerateTaxlineCharges(declarationIdentifier, declaration, messages);
        }

        private void ProcessAutoGenerateTaxlineCharges(Common.Domain.Events.IEntityIdentifier declarationIdentifier, ICdsDeclaration declaration, IList<ICdsMessage> messages)
        {
            // All four tests must pass. They short-circuit left to right, so the licence check
            // comes first and the payment-method check runs only when the others hold.
            if (IsLicensedForJobCosting()
                && HasAccNotificationBeenReceived(messages)
                && !SimplifiedDeclarationTypes.Contains(declaration.DeclarationType)
                && DoesDeclarationMethodOfPaymentRequireJobCostingChargeLines(declaration))
            {
                AutoGenerateTaxlineCharges(declarationIdentifier, declaration);
            }
        }

        private bool HasAccNotificationBeenReceived(IList<ICdsMessage> messages)
        {
            return messages.Any(x => x.MessageType.Equals("ACC", StringComparison.InvariantCultureIgnoreCase));
        }

        private bool IsSecurityTaxType(TaxDetail taxDetail)
        {
            // Looks up the tax type by code, doubling any single quote so the code stays one
            // quoted literal in the filter string. An unknown code counts as not security.
            var taxType = this.LookupService.GetSingleLookup<ICdsTaxTypeLookup>("Code = '{0}'", taxDetail.TaxTypeCode.Replace("'", "''"));

            if (taxType == null)
            {
                return false;
            }

            return taxType.IsSecurity;
        }

        private bool ShouldGeneratePreLodgementCdsDeclarationReport(ICdsDeclaration cdsDeclaration, IList<ICdsMessage> messages)
        {
            // Returns true only when the declaration status is one of the pre-lodged statuses, no
            // TAX message is stored yet, and exactly one RCV message exists. For example, two RCV
            // messages give false.
            if (!PreLodgedDeclarationStatuses.Contains(cdsDeclaration.DeclarationStatus.Id))
            {
                Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is not in a pre lodged state for a report to be generated", cdsDeclaration.LocalReferenceNumber));
                return false;
            }

            if (messages.Any(x => x.MessageType.Equals("TAX", StringComparison.InvariantCultureIgnoreCase)))
            {
                Logger.Debug(x => x.Message("Identified that a TAX notification has already been processed for declaration with LRN: [{0}], therefore this cannot be the initial pre lodgement TAX notification. A report will not be generated on this occasion", cdsDeclaration.LocalReferenceNumber));
                return false;
            }

            return messages.Count(x => x.MessageType.Equals("RCV", StringComparison.InvariantCultureIgnoreCase)) == 1;
        }

        private bool ShouldPublishClearanceNotification(ICdsMessageNotification messageNotification, IList<ICdsMessage> messages)
        {
            // This is an ordinal comparison, so only the exact string of CalculatedTaxStatusCode
            // qualifies. A null messages list then yields false.
            if (!CalculatedTaxStatusCode.Equals(messageNotification.TaxDetails.TaxStatus.TaxStatusCode))
            {
                return false;
            }

            if (messages != null && messages.FirstOrDefault(x => "CLE".Equals(x.MessageType, StringComparison.InvariantCultureIgnoreCase)) != null)
            {
                return true;
            }

            return false;
        }

        private void BuildAndProcessDeclarationClearanceEvent(ICdsMessageNotification messageNotification, Common.Domain.Events.IEntityIdentifier declarationIdentifier, ICdsDeclaration declaration, IList<ICdsMessage> messages)
        {
            // The entry date, derived from the declaration and its messages, goes into the payload
            // with the notification's action time and the item-level taxes. The taxes are null
            // when TaxDetails is null.
            var entryDateToPublish = this.GetEntryDateTime(declaration, messages);

            var mappedPayload = this.MapCdsDeclarationClearanceNotificationInternalPayload(declaration, declarationIdentifier, messageNotification.TaxDetails?.ItemLevelTax, entryDateToPublish, messageNotification.ActionDateUtc);

            var xml = new CYRETIX.Common.Xml.XmlSerialization().SerializeObjectToXml(mappedPayload);

            // Trader dress-rehearsal declarations publish to the test topic and all others to the
            // live topic. The arrived and acceptance events follow the same rule.
            this.PublishPublicationMessage(xml, declaration.IsTraderDressRehearsal ? "cdsTestDeclarationClearanceNotification" : "cdsDeclarationClearanceNotification");
        }

        /// <summary>
        /// Builds the acceptance payload with the same entry-date logic as the clearance event.
        /// </summary>
        private void BuildAndProcessDeclarationAcceptanceEvent(ICdsMessageNotification messageNotification, Common.Domain.Events.IEntityIdentifier declarationIdentifier, ICdsDeclaration declaration, IList<ICdsMessage> messages)
        {
            var entryDateToPublish = this.GetEntryDateTime(declaration, messages);

            this.ProcessDeclarationAcceptanceNotification(messageNotification, declaration, declarationIdentifier,
                entryDateToPublish);

        }

        private void ProcessDeclarationArrivedNotification(ICdsMessageNotification latestTaxNotification, Common.Domain.Events.IEntityIdentifier declarationIdentifier, IList<ICdsMessage> allMessagesRelatedToDeclaration)
        {
            // Fetches the declaration again from its identifier instead of reusing the caller's
            // instance.
            var declaration = this.GetDeclaration(declarationIdentifier);
            var entryDateToPublish = this.GetEntryDateTime(declaration, allMessagesRelatedToDeclaration);
            var mappedPayload = MapCdsDeclarationArrivedNotificationInternalPayload(declaration, declarationIdentifier, latestTaxNotification?.TaxDetails?.ItemLevelTax, entryDateToPublish);
            var xml = new CYRETIX.Common.Xml.XmlSerialization().SerializeObjectToXml(mappedPayload);
            this.PublishPublicationMessage(xml, declaration.IsTraderDressRehearsal ? "cdsTestDeclarationArrivedNotification" : "cdsDeclarationArrivedNotification");
        }

        private void ProcessDeclarationAcceptanceNotification(ICdsMessageNotification messageNotification, ICdsDeclaration declaration, Common.Domain.Events.IEntityIdentifier declarationIdentifier, DateTime? entryDateToPublish)
        {
            var mappedPayload = this.MapCdsDeclarationAcceptanceNotificationInternalPayload(declaration, declarationIdentifier, messageNotification.TaxDetails?.ItemLevelTax, entryDateToPublish);

            var xml = new CYRETIX.Common.Xml.XmlSerialization().SerializeObjectToXml(mappedPayload);

            this.PublishPublicationMessage(xml, declaration.IsTraderDressRehearsal ? "cdsTestDeclarationAcceptanceNotification" : "cdsDeclarationAcceptanceNotification");
        }

        /// <summary>
        /// True when any message after the latest CUSDEC is a REQ whose action reads Amendment
        /// Granted, both compared ignoring case.
        /// </summary>
        private bool IsThereAnReqNotificationIndicatingAmendmentGrantedSinceLastOutBoundMessage(List<ICdsMessage> messagesSinceLatestCusdec)
        {
            return messagesSinceLatestCusdec.Any(x => "REQ".Equals(x.MessageType,
                StringComparison.CurrentCultureIgnoreCase) && "Amendment Granted".Equals(x.MessageAction, StringComparison.InvariantCultureIgnoreCase));
        }

        private bool ShouldProcessNotificationAfterAmendment(IList<ICdsMessage> messages)
        {
            // A null or empty history means no amendment can be pending.
            if (messages == null || !messages.Any())
            {
                return false;
            }

            // Takes the latest CUSDEC by creation date. Only messages created strictly later are
            // examined, so a message with the same timestamp is left out.
            var latestCusDec = messages.Where(x => "CUSDEC".Equals(x.MessageType, StringComparison.InvariantCultureIgnoreCase)).OrderBy(x => x.CreationDate).Last();
            var messagesSinceLatestCusdec = messages.Where(x => x.CreationDate > latestCusDec.CreationDate).ToList();

            if (this.IsThereAnReqNotificationIndicatingAmendmentGrantedSinceLastOutBoundMessage(messagesSinceLatestCusdec))
            {
                // A granted amendment counts only until a TAX message is recorded after that
                // CUSDEC. For example, CUSDEC then REQ Amendment Granted with no TAX gives true,
                // but a later TAX gives false.
                return !messagesSinceLatestCusdec.Any(x => x.MessageType.Equals("TAX", StringComparison.InvariantCultureIgnoreCase));
            }

            return false;
        }

        /// <summary>
        /// Maps the three accepted codes to Indicative, Provisional and Final. It is called after
        /// the totals are set, but HandleNotificationMessage has already rejected other codes at
        /// its first step.
        /// </summary>
        private CdsTaxTypeStatusEnum SetDeclarationTaxTypeStatus(string taxStatusCodeToSet)
        {
            switch (taxStatusCodeToSet)
            {
                case IndicativeTaxStatusCode:
                    return CdsTaxTypeStatusEnum.Indicative;
                case ProvisionalTaxStatusCode:
                    return CdsTaxTypeStatusEnum.Provisional;
                case CalculatedTaxStatusCode:
                    return CdsTaxTypeStatusEnum.Final;
                default:
                    throw new InvalidEnumArgumentException("taxStatusCodeToSet");
            }
        }

        /// <summary>
        /// Returns the resource string for the code, accepting the same three codes as
        /// SetDeclarationTaxTypeStatus.
        /// </summary>
        private string SetMessageStatus(string taxStatusCodeToSet)
        {
            switch (taxStatusCodeToSet)
            {
                case IndicativeTaxStatusCode:
                    return Properties.Resources.IndicativeTaxDutyStatusCode;
                case ProvisionalTaxStatusCode:
                    return Properties.Resources.ProvisionalTaxStatusCode;
                case CalculatedTaxStatusCode:
                    return Properties.Resources.CalculatedTaxStatusCode;
                default:
                    throw new InvalidEnumArgumentException("taxStatusCodeToSet");
            }
        }

        public override void NotificationPostProcess(ICdsMessageNotification messageNotification)
        {
            // The local reference number itself is the published body on the tax-received topic.
            this.PublishPublicationMessage(messageNotification.LocalReferenceNumber, "cdsTaxNotificationReceived");
        }
    }
}
