/*
 * Handles one customs status notification for a declaration and drives everything that follows
 * from it. It looks up the status, stores it, and re-reads the declaration. It then publishes a
 * status update, records the MRN and notifies users where needed. Finally it may generate a
 * report, publish a clearance notification, start guaranteed delivery and add item favourites. The
 * report and clearance decisions both read the same list of stored messages fetched by local
 * reference number. Most of the data access, lookups and publishing are inherited from
 * NotificationProcessorBase.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Mpe.Contracts;
using CYRETIX.Common.Xml;
using Microsoft.Practices.Unity;

namespace CYRETIX.Sequoia.Mpe.Cds.MessageHandlers.MessageNotification.Processors
{
	public class CleNotificationProcessor : NotificationProcessorBase
	{
		private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

		/// <summary>
		/// Used only for the guaranteed delivery step, and only when the internal declaration type
		/// matches the GUID marked as FSD Association.
		/// </summary>
		private readonly IHeliosGuaranteedMessageDeliveryService m_HeliosGuaranteedMessageDeliveryService;

		/// <summary>
		/// Set to the looked-up status description. It is left untouched when the message is
		/// aborted for a zero status code.
		/// </summary>
		public override string MessageStatus { get; set; }

		/// <summary>
		/// Set to true only for a zero status code. Nothing in this class resets it to false.
		/// </summary>
		public override bool AbortMessage { get; set; }

		public CleNotificationProcessor(IUnityContainer unityContainer, IHeliosGuaranteedMessageDeliveryService heliosGuaranteedMessageDeliveryService) : base(unityContainer)
		{
			m_HeliosGuaranteedMessageDeliveryService = heliosGuaranteedMessageDeliveryService;
		}

		public override void HandleNotificationMessage(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier)
		{
			// A zero status code stops processing before any lookup, update or publish, so the
			// declaration is left exactly as it was.
			if (messageNotification.DeclarationStatusCode == 0)
			{
				AbortMessage = true;
				return;
			}

			var declarationStatus = GetCdsDeclarationStatusLookupByHeliosMessageStatusCode(messageNotification.DeclarationStatusCode);

			MessageStatus = declarationStatus.Description;

			UpdateDeclarationStatus(declarationIdentifier, declarationStatus, messageNotification.ActionDateUtc);

			//Get the declaration again, since it needs to include the declaration status
			var declaration = GetDeclaration(declarationIdentifier);

			// This runs after the re-read, so the published update carries the status that was
			// just stored.
			PublishDeclarationStatusUpdatePubSubNotification(declaration, declarationIdentifier);

			UpdateDeclarationWithMrn(messageNotification, declaration);

			// This one message list is reused by the user notification, the submitting-user
			// lookup, the report rule and the clearance rule, so it is fetched only once.
			var cdsMessages = GetCdsDeclarationMessages(messageNotification.LocalReferenceNumber);

			NotifyUserOfImportantDeclarationStatus(messageNotification, declaration, declarationIdentifier, declarationStatus, "CUSDEC", cdsMessages);

			// Get the last known submitting user from the declaration messages, falling back to the user that last modified or created the declaration
			var submittingUserId = GetLastKnownSubmittingUserId(cdsMessages, declaration.ModifiedBy ?? declaration.CreatedBy);

			// The import report path wins whenever its rule holds, even for an export-type
			// declaration. The export report is produced only when that rule fails and the type is
			// an export type.
			if (ShouldGenerateDeclarationReport(cdsMessages, declaration))
				GenerateImportDeclarationReport(declarationIdentifier, submittingUserId);

			else if (CdsDeclarationTypeFunctions.IsDeclarationExportType(declaration.InternalDeclarationType.Id))
				GenerateExportDeclarationReport(declarationIdentifier, submittingUserId);

			if (ShouldPublishDeclarationClearanceNotification(cdsMessages, declaration))
			{
				// This is the first stored message whose tax status code is "4", compared
				// case-insensitively. If there is none, the payload gets a null item-level tax.
				var finalTaxMessageNotification = cdsMessages?.FirstOrDefault(x => "4".Equals(x.Notification?.TaxDetails?.TaxStatus?.TaxStatusCode, StringComparison.InvariantCultureIgnoreCase));
				PublishDeclarationClearanceNotification(messageNotification, declarationIdentifier, declaration, cdsMessages, finalTaxMessageNotification?.Notification);
			}

			// Trigger the guaranteed delivery process if required 
			if(declaration.InternalDeclarationType.Id == Guid.Parse("4E85492A-C613-4333-8135-B040099E3F97")) // FSD Association
				m_HeliosGuaranteedMessageDeliveryService.ProcessGuaranteedDeliveryOfFsdAssociation(declaration.LocalReferenceNumber);

			// Item favourites are added last, after all status, report and publish steps have run.
			AddItemFavourites(declarationIdentifier, declaration);
		}

		/// <summary>
		/// The checks run in order and the first match returns true. If none matches, it returns
		/// false and no report is produced on this notification.
		/// </summary>
		private bool ShouldGenerateDeclarationReport(IList<ICdsMessage> messages, ICdsDeclaration declaration)
		{
			var firstItem = declaration.DeclarationItems?.FirstOrDefault();

			// The check for the fixed GUID and the simplified-import check come first, so these
			// declarations need no tax message at all.
			if (declaration.InternalDeclarationType.Id.Equals(Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D")) ||
				IsDeclarationTypeImportSimplified(declaration.DeclarationType))
			{
				Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is A simplified declaration. A report should be generated without waiting for a TAX notification",
					declaration.LocalReferenceNumber));

				return true;
			}

			// A message carrying tax status code "4" is what the log text calls the tax
			// notification that allows a report.
			var finalTaxNotification = messages?.FirstOrDefault(x => "4".Equals(x.Notification?.TaxDetails?.TaxStatus?.TaxStatusCode, StringComparison.InvariantCultureIgnoreCase));

			if (finalTaxNotification != null)
			{
				Logger.Debug(x => x.Message("TAX notification has been received for CDS Declaration with LRN: [{0}]. A declaration report should be generated",
					declaration.LocalReferenceNumber));

				return true;
			}

			// The first item may be null here if the declaration has no items. It is passed
			// unchecked to the warehouse and SPIMM checks.
			if (IsIntoWarehouseDeclaration(firstItem))
			{
				Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is an into warehouse declaration. A report should be generated without waiting for a TAX notification",
					declaration.LocalReferenceNumber));

				return true;
			}

			if (CdsSpimmRegimeDeterminationFunction.IsSpimmDeclaration(firstItem))
			{
				Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is part of the SPIMM regime. A report should be generated without waiting for a TAX notification",
					declaration.LocalReferenceNumber));
				
				return true;
			}

			Logger.Debug(x => x.Message("Determined that a CDS declaration report should not be generated for declaration with LRN: [{0}] at this time",
				declaration.LocalReferenceNumber));

			return false;
		}

		/// <summary>
		/// The user id is written onto the shared service client credential before calling the base
		/// overload with false. That overwrite stays on the shared client after this call.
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

		/// <summary>
		/// The CLE check is done first, so once any stored message has type "CLE", no later rule
		/// can publish a clearance notification.
		/// </summary>
		private bool ShouldPublishDeclarationClearanceNotification(IList<ICdsMessage> messages, ICdsDeclaration declaration)
		{
			var cleNotification = messages?.FirstOrDefault(x => "CLE".Equals(x.MessageType, StringComparison.InvariantCultureIgnoreCase))?.Notification;

			if (cleNotification != null)
			{
				Logger.Debug(x => x.Message("A CLE notification has already been processed for CDS Declaration with LRN: [{0}]. No need to publish another declaration clearance notification",
					declaration.LocalReferenceNumber));

				return false;
			}

			// Export types publish immediately, without looking at tax messages or items.
			if (CdsDeclarationTypeFunctions.IsDeclarationExportType(declaration.InternalDeclarationType.Id))
			{
				Logger.Debug(x => x.Message("Internal declaration type indicates an expoart declaration is being processed. Publishing clearance notification"));
				return true;
			}

			// This matches the fixed GUID or a declaration type in the literal list. For example,
			// a type of "IMB" returns true before any tax check.
			if (declaration.InternalDeclarationType.Id.Equals(Guid.Parse("53E23F3C-B7C8-494D-93EF-A89A0088406D")) || new List<string>() { "COB", "IMB", "COC", "IMC", "IMC", "COE", "IME", "COF", "IMF" }.Contains(declaration.DeclarationType))
			{
				Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is an into warehouse declaration. A clearance notification should be published without waiting for a TAX notification",
					declaration.LocalReferenceNumber));

				return true;
			}

			// This uses the same "4" tax status test as the report rule and as the lookup in
			// HandleNotificationMessage.
			var finalTaxNotification = messages?.FirstOrDefault(x => "4".Equals(x.Notification?.TaxDetails?.TaxStatus?.TaxStatusCode, StringComparison.InvariantCultureIgnoreCase));

			if (finalTaxNotification != null)
			{
				Logger.Debug(x => x.Message("A final TAX notification has been received for CDS Declaration with LRN: [{0}]. A declaration clearance notification should be generated",
					declaration.LocalReferenceNumber));

				return true;
			}

			var firstItem = declaration.DeclarationItems?.FirstOrDefault();

			// For example, procedure code "7100000" starts with "71" and returns true. A null item
			// or an empty code skips this rule.
			if (firstItem != null && !string.IsNullOrEmpty(firstItem.ProcedureCode) && firstItem.ProcedureCode.StartsWith("71"))
			{
				Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is an into warehouse declaration. An acceptance notification should be published without waiting for a TAX notification",
					declaration.LocalReferenceNumber));

				return true;
			}

			if (CdsSpimmRegimeDeterminationFunction.IsSpimmDeclaration(firstItem))
			{
				Logger.Debug(x => x.Message("CDS Declaration with LRN: [{0}] is part of the SPIMM regime. An clearance notification should be published without waiting for a TAX notification",
					declaration.LocalReferenceNumber));
				
				return true;
			}

			Logger.Debug(x => x.Message("Determined that a declaration clearance notification should not be published for declaration with LRN: [{0}] at this time",
				declaration.LocalReferenceNumber));

			return false;
		}

		private void PublishDeclarationClearanceNotification(ICdsMessageNotification messageNotification, IEntityIdentifier declarationIdentifier, ICdsDeclaration declaration, IList<ICdsMessage> messages, ICdsMessageNotification finalTaxMessageNotification)
		{
			// The entry date and time are taken from the declaration and its stored messages
			// before the payload is built.
			var entryDateTime = GetEntryDateTime(declaration, messages);

			Logger.Debug(x => x.Message("Building clearance notification payload for declaration with LRN: [{0}]", declaration.LocalReferenceNumber));

			// The action date of the current notification is passed into the payload along with
			// the optional item-level tax.
			var payload = MapCdsDeclarationClearanceNotificationInternalPayload(declaration, declarationIdentifier, finalTaxMessageNotification?.TaxDetails?.ItemLevelTax, entryDateTime, messageNotification.ActionDateUtc);

			var payloadAsXml = new XmlSerialization().SerializeObjectToXml(payload);

			// Trader dress rehearsal declarations go to the test publication name, and all others
			// go to the live one.
			PublishPublicationMessage(payloadAsXml, declaration.IsTraderDressRehearsal ? "cdsTestDeclarationClearanceNotification" : "cdsDeclarationClearanceNotification");
		}
	}
}
