/*
 * Holds the string event names used when publishing API messages, grouped as general, NCTS and CDS
 * names. As const fields, their values are compiled into each caller, so changing a value means
 * rebuilding every dependent assembly as well. The string value, not the constant's name, is what
 * travels in messages, and several pairs differ in wording.
 */
namespace CYRETIX.Sequoia.Api.Publication
{
	public static class PublicationConstants
	{
		public const string JobUpdatedEventName = "jobUpdated";
		/// <summary>
		/// The value says shipmentModified while the name says Updated, so anything matching on the
		/// string must use shipmentModified.
		/// </summary>
		public const string ShipmentUpdatedEventName = "shipmentModified";
		public const string DeclarationResponseEventName = "declarationResponse";
		public const string DeclarationReportResponseEventName = "declarationReportResponse";
		public const string DeclarationErrorResponseEventName = "declarationErrorResponse";
		public const string PublishQUANEBEXStatusChangeEventName = "publishQUANEBEXStatusChange";
		public const string PublishAgentStatusChangeEventName = "publishAgentStatusChange";
		public const string WorksheetFinalisedEventName = "worksheetFinalised";
		public const string MucrClosureEventName = "mucrClosure";
		public const string AssociationResponseEventName = "associationResponse";
		public const string AgentInventoryModifiedEventName = "agentInventoryModified";
		/// <summary>
		/// The published value airCarrierResponse shares no wording with this constant's name, so
		/// searching for one will not find the other.
		/// </summary>
		public const string TransitMessageAcknowledgementEventName = "airCarrierResponse"; 
		public const string AirWaybillFsuStatusUpdateEventName = "airWaybillFSUStatusUpdate";
		public const string AgentInventoryStatus1SetEventName = "agentInventoryStatus1Set";  
		public const string QuanebexInventoryStatus1SetEventName = "quanebexInventoryStatus1Set";

		// NCTS
		public const string DeclarationAcceptanceNotificationEventName = "declarationAcceptanceNotification";
		/// <summary>
		/// Published as movementStatusNotification, with no NCTS prefix in the string itself.
		/// </summary>
		public const string NctsMovementStatusChangedEventName = "movementStatusNotification";
		public const string DeclarationDepartureNotificationEventName = "declarationDepartureNotification";
		public const string InterShedRemovalNotificationEventName = "interShedRemovalNotification";
		public const string DeclarationClearanceNotificationEventName = "declarationClearanceNotification";
		public const string DeclarationArrivedNotificationEventName = "declarationArrivedNotification";

		// CDS
		public const string CdsDeclarationAcceptanceNotificationEventName = "cdsDeclarationAcceptanceNotification";
		/// <summary>
		/// Each CDS event has a test twin whose value inserts Test after the cds prefix, so live
		/// and test notifications stay apart by name.
		/// </summary>
		public const string CdsTestDeclarationAcceptanceNotificationEventName = "cdsTestDeclarationAcceptanceNotification";

		public const string CdsDeclarationClearanceNotificationEventName = "cdsDeclarationClearanceNotification";
		public const string CdsTestDeclarationClearanceNotificationEventName = "cdsTestDeclarationClearanceNotification";

		public const string CdsDeclarationErrorNotificationEventName = "cdsDeclarationErrorNotification";
		public const string CdsTestDeclarationErrorNotificationEventName = "cdsTestDeclarationErrorNotification";

		public const string CdsDeclarationArrivedNotificationEventName = "cdsDeclarationArrivedNotification";
		public const string CdsTestDeclarationArrivedNotificationEventName = "cdsTestDeclarationArrivedNotification";

		/// <summary>
		/// Unlike the CDS pairs above, this status update has no test twin.
		/// </summary>
		public const string CdsDeclarationStatusUpdatedEventName = "cdsDeclarationStatusUpdated";

		/// <summary>
		/// The value reads ensDeclarationUpdateNotification, not ensDeclarationStatusUpdate as the
		/// name suggests.
		/// </summary>
		public const string EnsDeclarationStatusUpdateEventName = "ensDeclarationUpdateNotification";

		public const string TransitStatusUpdateNotificationEventName = "transitStatusUpdateNotification";

		/// <summary>
		/// This name lacks the EventName suffix the others carry, but it is used the same way.
		/// </summary>
		public const string Ics2EnsDeclarationUpdateNotificationName = "ics2EnsDeclarationUpdateNotification";
	}
}
