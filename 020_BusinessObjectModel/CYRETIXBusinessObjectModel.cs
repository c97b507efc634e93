/*
 * Declares typed property descriptors for five list views: ERTS inventory, job headers, NCTS
 * movements, offline entries and shipments. Each class derives from
 * CYRETIXBusinessObjectPropertyDescriptor. Each getter hands a fixed key to the inherited Get and
 * returns its result, so callers pick a column by member access instead of typing a string. The
 * inventory, job header, NCTS movement and offline entry descriptors each also hold an internal
 * static Instance, built through the protected Type constructor with their view class as the root.
 * The public constructor instead takes a parent descriptor and a property path and only forwards
 * them to the base.
 */
namespace CYRETIX.Sequoia.BusinessObjectModel {
	using System;
	using FensaFen.Util;
	using CYRETIX.Common;
	public static partial class EntityPropertyDescriptors {
		public partial class ListErtsInventoryViewObjectPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
			/// <summary>
			/// Like every getter in this class, this passes Get a string literal equal to its own
			/// name. Nothing but that literal ties the getter to ListErtsInventoryViewObject, and
			/// the compiler does not check that the view has a member with that name, so a rename
			/// on the view must be matched here by hand.
			/// </summary>
			public AdaptedPropertyDescriptor ErtsInventoryID {
				get { return Get("ErtsInventoryID"); }
			}
			public AdaptedPropertyDescriptor AirWaybillPrefix {
				get { return Get("AirWaybillPrefix"); }
			}
			public AdaptedPropertyDescriptor AirWaybillMaster {
				get { return Get("AirWaybillMaster"); }
			}
			public AdaptedPropertyDescriptor AirWaybillHouse {
				get { return Get("AirWaybillHouse"); }
			}
			public AdaptedPropertyDescriptor AirWaybillSplitReference {
				get { return Get("AirWaybillSplitReference"); }
			}
			public AdaptedPropertyDescriptor PiecesExpected {
				get { return Get("PiecesExpected"); }
			}
			public AdaptedPropertyDescriptor PiecesReceived {
				get { return Get("PiecesReceived"); }
			}
			/// <summary>
			/// GrossWeight, GoodsDescription and several other keys also appear in the job header
			/// and shipment descriptors. Each class calls its own inherited Get, so the same key
			/// string here is resolved against this descriptor, not shared across classes.
			/// </summary>
			public AdaptedPropertyDescriptor GrossWeight {
				get { return Get("GrossWeight"); }
			}
			public AdaptedPropertyDescriptor PiecesDelivered {
				get { return Get("PiecesDelivered"); }
			}
			public AdaptedPropertyDescriptor FlightNumber {
				get { return Get("FlightNumber"); }
			}
			public AdaptedPropertyDescriptor FlightDate {
				get { return Get("FlightDate"); }
			}
			public AdaptedPropertyDescriptor CarrierID {
				get { return Get("CarrierID"); }
			}
			public AdaptedPropertyDescriptor GoodsDescription {
				get { return Get("GoodsDescription"); }
			}
			/// <summary>
			/// SdcCodeID here and SdcCode further down are two distinct keys. The same split
			/// between an ID and its display columns recurs for carrier, customs status, agent and
			/// origin/destination, and each half must be requested by its own getter.
			/// </summary>
			public AdaptedPropertyDescriptor SdcCodeID {
				get { return Get("SdcCodeID"); }
			}
			public AdaptedPropertyDescriptor PackagesAndMarks {
				get { return Get("PackagesAndMarks"); }
			}
			public AdaptedPropertyDescriptor CustomsStatusID {
				get { return Get("CustomsStatusID"); }
			}
			/// <summary>
			/// ErtsInventoryStatusID and ErtsInventoryStatus are separate keys; reading one never
			/// yields the other.
			/// </summary>
			public AdaptedPropertyDescriptor ErtsInventoryStatusID {
				get { return Get("ErtsInventoryStatusID"); }
			}
			public AdaptedPropertyDescriptor ErtsInventoryStatus {
				get { return Get("ErtsInventoryStatus"); }
			}
			public AdaptedPropertyDescriptor OriginLocationID {
				get { return Get("OriginLocationID"); }
			}
			public AdaptedPropertyDescriptor CustomsSummaryText {
				get { return Get("CustomsSummaryText"); }
			}
			public AdaptedPropertyDescriptor CustomsSummaryTime {
				get { return Get("CustomsSummaryTime"); }
			}
			public AdaptedPropertyDescriptor ConsignmentCategoryID {
				get { return Get("ConsignmentCategoryID"); }
			}
			/// <summary>
			/// Status1Set, Status2Set and NominatedAgentSet are plain keys like the rest; their
			/// values come only from whatever Get resolves for them.
			/// </summary>
			public AdaptedPropertyDescriptor Status1Set {
				get { return Get("Status1Set"); }
			}
			public AdaptedPropertyDescriptor Status2Set {
				get { return Get("Status2Set"); }
			}
			public AdaptedPropertyDescriptor NominatedAgentSet {
				get { return Get("NominatedAgentSet"); }
			}
			public AdaptedPropertyDescriptor IsPreArrival {
				get { return Get("IsPreArrival"); }
			}
			public AdaptedPropertyDescriptor Finalised {
				get { return Get("Finalised"); }
			}
			/// <summary>
			/// IsRecordDeleted and IsDeleted are two different literals passed to Get, so they are
			/// not aliases of one another and code that checks one does not see the other.
			/// </summary>
			public AdaptedPropertyDescriptor IsRecordDeleted {
				get { return Get("IsRecordDeleted"); }
			}
			public AdaptedPropertyDescriptor IsDeleted {
				get { return Get("IsDeleted"); }
			}
			public AdaptedPropertyDescriptor ModifiedOn {
				get { return Get("ModifiedOn"); }
			}
			public AdaptedPropertyDescriptor CreatedOn {
				get { return Get("CreatedOn"); }
			}
			public AdaptedPropertyDescriptor CreatedBy {
				get { return Get("CreatedBy"); }
			}
			public AdaptedPropertyDescriptor AgentReference {
				get { return Get("AgentReference"); }
			}
			public AdaptedPropertyDescriptor DestinationLocationID {
				get { return Get("DestinationLocationID"); }
			}
			public AdaptedPropertyDescriptor NominatedAgentID {
				get { return Get("NominatedAgentID"); }
			}
			public AdaptedPropertyDescriptor DestinationUnLocationID {
				get { return Get("DestinationUnLocationID"); }
			}
			public AdaptedPropertyDescriptor OriginUnLocationID {
				get { return Get("OriginUnLocationID"); }
			}
			public AdaptedPropertyDescriptor ConsignmentStateID {
				get { return Get("ConsignmentStateID"); }
			}
			public AdaptedPropertyDescriptor Location {
				get { return Get("Location"); }
			}
			public AdaptedPropertyDescriptor ConsignmentCategoryDescription {
				get { return Get("ConsignmentCategoryDescription"); }
			}
			public AdaptedPropertyDescriptor BadgeID {
				get { return Get("BadgeID"); }
			}
			public AdaptedPropertyDescriptor ShedCode {
				get { return Get("ShedCode"); }
			}
			public AdaptedPropertyDescriptor ShedLocation {
				get { return Get("ShedLocation"); }
			}
			public AdaptedPropertyDescriptor CarrierCode {
				get { return Get("CarrierCode"); }
			}
			public AdaptedPropertyDescriptor CarrierName {
				get { return Get("CarrierName"); }
			}
			public AdaptedPropertyDescriptor SdcCode {
				get { return Get("SdcCode"); }
			}
			public AdaptedPropertyDescriptor AgentID {
				get { return Get("AgentID"); }
			}
			public AdaptedPropertyDescriptor AgentCode {
				get { return Get("AgentCode"); }
			}
			public AdaptedPropertyDescriptor AgentName {
				get { return Get("AgentName"); }
			}
			public AdaptedPropertyDescriptor CustomsStatusCode {
				get { return Get("CustomsStatusCode"); }
			}
			public AdaptedPropertyDescriptor CustomsStatusDescription {
				get { return Get("CustomsStatusDescription"); }
			}
			public AdaptedPropertyDescriptor OriginPortCode {
				get { return Get("OriginPortCode"); }
			}
			public AdaptedPropertyDescriptor OriginName {
				get { return Get("OriginName"); }
			}
			public AdaptedPropertyDescriptor DestinationPortCode {
				get { return Get("DestinationPortCode"); }
			}
			public AdaptedPropertyDescriptor DestinationName {
				get { return Get("DestinationName"); }
			}
			public AdaptedPropertyDescriptor CommunityHandlingCodes {
				get { return Get("CommunityHandlingCodes"); }
			}
			public AdaptedPropertyDescriptor TemporaryStorageEndDate {
				get { return Get("TemporaryStorageEndDate"); }
			}
			public AdaptedPropertyDescriptor MovementReferenceNumber {
				get { return Get("MovementReferenceNumber"); }
			}
			/// <summary>
			/// Roots the descriptor at a parent descriptor plus a property path instead of a
			/// component type. It adds nothing of its own and passes both arguments straight to the
			/// base constructor.
			/// </summary>
			public ListErtsInventoryViewObjectPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
					base(pParentDescriptor, pPropertyPath) {
			}
			/// <summary>
			/// Being protected, this root-type form can be called only from this class or a
			/// subclass. The Instance field below is such a caller, passing the view object class
			/// it describes.
			/// </summary>
			protected ListErtsInventoryViewObjectPropertyDescriptor(Type pComponentType) : 
					base(pComponentType) {
			}
			/// <summary>
			/// Created once, during type initialisation of this class, with
			/// ListErtsInventoryViewObject as the root type. Being internal, it is reachable only
			/// from inside this assembly.
			/// </summary>
			internal static ListErtsInventoryViewObjectPropertyDescriptor Instance = 
					new ListErtsInventoryViewObjectPropertyDescriptor(typeof(ListErtsInventoryViewObject));
		}
		/// <summary>
		/// Describes ListJobHeaderViewObject with the same literal-key getters. Unlike the
		/// inventory descriptor this class is not partial, so all of its members are declared here.
		/// </summary>
		public class ListJobHeaderViewObjectPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
			public AdaptedPropertyDescriptor JobHeaderID {
				get { return Get("JobHeaderID"); }
			}
			/// <summary>
			/// Uses the plain literal "Self" as its key. The offline entry descriptor instead
			/// derives its Self key from a lambda, and only that form is checked by the compiler
			/// against the view type.
			/// </summary>
			public AdaptedPropertyDescriptor Self {
				get { return Get("Self"); }
			}
			public AdaptedPropertyDescriptor JobTypeID {
				get { return Get("JobTypeID"); }
			}
			public AdaptedPropertyDescriptor JobTypeDescription {
				get { return Get("JobTypeDescription"); }
			}
			public AdaptedPropertyDescriptor CustomerAccountID {
				get { return Get("CustomerAccountID"); }
			}
			public AdaptedPropertyDescriptor ConsignorAccountID {
				get { return Get("ConsignorAccountID"); }
			}
			public AdaptedPropertyDescriptor ConsigneeAccountID {
				get { return Get("ConsigneeAccountID"); }
			}
			public AdaptedPropertyDescriptor OriginUnLocationID {
				get { return Get("OriginUnLocationID"); }
			}
			public AdaptedPropertyDescriptor DestinationUnLocationID {
				get { return Get("DestinationUnLocationID"); }
			}
			public AdaptedPropertyDescriptor JobReference {
				get { return Get("JobReference"); }
			}
			public AdaptedPropertyDescriptor Packages {
				get { return Get("Packages"); }
			}
			public AdaptedPropertyDescriptor GrossWeight {
				get { return Get("GrossWeight"); }
			}
			public AdaptedPropertyDescriptor GoodsDescription {
				get { return Get("GoodsDescription"); }
			}
			/// <summary>
			/// UniqueConsignmentReference, OfflineEntryUcr and DeclarationUcr are three unrelated
			/// keys; nothing here links one Ucr value to another.
			/// </summary>
			public AdaptedPropertyDescriptor UniqueConsignmentReference {
				get { return Get("UniqueConsignmentReference"); }
			}
			public AdaptedPropertyDescriptor CommunityTransitID {
				get { return Get("CommunityTransitID"); }
			}
			public AdaptedPropertyDescriptor Finalised {
				get { return Get("Finalised"); }
			}
			public AdaptedPropertyDescriptor ShipmentID {
				get { return Get("ShipmentID"); }
			}
			public AdaptedPropertyDescriptor IsDeleted {
				get { return Get("IsDeleted"); }
			}
			public AdaptedPropertyDescriptor ModifiedOn {
				get { return Get("ModifiedOn"); }
			}
			public AdaptedPropertyDescriptor CreatedOn {
				get { return Get("CreatedOn"); }
			}
			public AdaptedPropertyDescriptor JobReferenceCode {
				get { return Get("JobReferenceCode"); }
			}
			public AdaptedPropertyDescriptor BuilderKey {
				get { return Get("BuilderKey"); }
			}
			/// <summary>
			/// IsImport and IsExport are independent keys. This class does not enforce any relation
			/// between them; any such rule would have to live in the view or its data.
			/// </summary>
			public AdaptedPropertyDescriptor IsImport {
				get { return Get("IsImport"); }
			}
			public AdaptedPropertyDescriptor IsExport {
				get { return Get("IsExport"); }
			}
			public AdaptedPropertyDescriptor OfflineEntryUcr {
				get { return Get("OfflineEntryUcr"); }
			}
			public AdaptedPropertyDescriptor OfflineEntryUcrPartNumber {
				get { return Get("OfflineEntryUcrPartNumber"); }
			}
			public AdaptedPropertyDescriptor AgentInventoryID {
				get { return Get("AgentInventoryID"); }
			}
			public AdaptedPropertyDescriptor DeclarationUcr {
				get { return Get("DeclarationUcr"); }
			}
			/// <summary>
			/// The key and the getter share this spelling, which differs from the DeclarationUcr
			/// stem on the getter above. A text search on "DeclarationUcr" does not match this key.
			/// </summary>
			public AdaptedPropertyDescriptor DeclartionUcrPartNumber {
				get { return Get("DeclartionUcrPartNumber"); }
			}
			public AdaptedPropertyDescriptor AgentInventoryAirCarrier {
				get { return Get("AgentInventoryAirCarrier"); }
			}
			public AdaptedPropertyDescriptor AgentInventoryAirCarrierCode {
				get { return Get("AgentInventoryAirCarrierCode"); }
			}
			public AdaptedPropertyDescriptor AgentInventoryFlightNumber {
				get { return Get("AgentInventoryFlightNumber"); }
			}
			public AdaptedPropertyDescriptor AgentInventoryFlightDate {
				get { return Get("AgentInventoryFlightDate"); }
			}
			public AdaptedPropertyDescriptor AirWaybillPrefix {
				get { return Get("AirWaybillPrefix"); }
			}
			public AdaptedPropertyDescriptor AirWaybillMaster {
				get { return Get("AirWaybillMaster"); }
			}
			public AdaptedPropertyDescriptor AirWaybillHouse {
				get { return Get("AirWaybillHouse"); }
			}
			public AdaptedPropertyDescriptor AirWaybillSplitReference {
				get { return Get("AirWaybillSplitReference"); }
			}
			public AdaptedPropertyDescriptor CustomsAuthorisationReference {
				get { return Get("CustomsAuthorisationReference"); }
			}
			/// <summary>
			/// The Shipment-prefixed getters read shipment columns through this job header view.
			/// The descriptor treats them as flat keys, not as a nested shipment descriptor.
			/// </summary>
			public AdaptedPropertyDescriptor ShipmentFlightNumber {
				get { return Get("ShipmentFlightNumber"); }
			}
			public AdaptedPropertyDescriptor ShipmentDate {
				get { return Get("ShipmentDate"); }
			}
			public AdaptedPropertyDescriptor ShipmentMaster {
				get { return Get("ShipmentMaster"); }
			}
			public AdaptedPropertyDescriptor ShipmentHouse {
				get { return Get("ShipmentHouse"); }
			}
			public AdaptedPropertyDescriptor ShipmentMasterUcr {
				get { return Get("ShipmentMasterUcr"); }
			}
			public AdaptedPropertyDescriptor ShipmentVoyage {
				get { return Get("ShipmentVoyage"); }
			}
			public AdaptedPropertyDescriptor ShipmentReference {
				get { return Get("ShipmentReference"); }
			}
			public AdaptedPropertyDescriptor ShipmentAirCarrierID {
				get { return Get("ShipmentAirCarrierID"); }
			}
			public AdaptedPropertyDescriptor OceanCarrierID {
				get { return Get("OceanCarrierID"); }
			}
			public AdaptedPropertyDescriptor CommunityTransitCode {
				get { return Get("CommunityTransitCode"); }
			}
			public AdaptedPropertyDescriptor CommunityTransitDescription {
				get { return Get("CommunityTransitDescription"); }
			}
			public AdaptedPropertyDescriptor ConsigneeName {
				get { return Get("ConsigneeName"); }
			}
			public AdaptedPropertyDescriptor CustomerName {
				get { return Get("CustomerName"); }
			}
			public AdaptedPropertyDescriptor ConsignorName {
				get { return Get("ConsignorName"); }
			}
			public AdaptedPropertyDescriptor ShipmentOceanCarrierCode {
				get { return Get("ShipmentOceanCarrierCode"); }
			}
			public AdaptedPropertyDescriptor ShipmentOceanCarrierName {
				get { return Get("ShipmentOceanCarrierName"); }
			}
			public AdaptedPropertyDescriptor ShipmentAirCarrierCode {
				get { return Get("ShipmentAirCarrierCode"); }
			}
			/// <summary>
			/// Origin and destination each expose an Un location ID plus code, IATA port code and
			/// name columns under separate keys. A caller needing both the ID and a readable label
			/// must ask for two descriptors.
			/// </summary>
			public AdaptedPropertyDescriptor OriginCode {
				get { return Get("OriginCode"); }
			}
			public AdaptedPropertyDescriptor OriginIataPortCode {
				get { return Get("OriginIataPortCode"); }
			}
			public AdaptedPropertyDescriptor OriginName {
				get { return Get("OriginName"); }
			}
			public AdaptedPropertyDescriptor DestinationCode {
				get { return Get("DestinationCode"); }
			}
			public AdaptedPropertyDescriptor DestinationIataPortCode {
				get { return Get("DestinationIataPortCode"); }
			}
			public AdaptedPropertyDescriptor DestinationName {
				get { return Get("DestinationName"); }
			}
			public AdaptedPropertyDescriptor ModifiedBy {
				get { return Get("ModifiedBy"); }
			}
			public AdaptedPropertyDescriptor CreatedBy {
				get { return Get("CreatedBy"); }
			}
			/// <summary>
			/// The only getter here that calls the generic Get&lt;T&gt;, so it returns a
			/// JobTypePropertyDescriptor and its members rather than a plain
			/// AdaptedPropertyDescriptor. JobTypeID and JobTypeDescription above remain separate
			/// flat keys.
			/// </summary>
			public JobTypePropertyDescriptor JobType {
				get { return Get<JobTypePropertyDescriptor>("JobType"); }
			}
			/// <summary>
			/// Path form of the constructor for this descriptor. Like the inventory one, it only
			/// forwards the parent descriptor and the path to the base.
			/// </summary>
			public ListJobHeaderViewObjectPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
					base(pParentDescriptor, pPropertyPath) {
			}
			protected ListJobHeaderViewObjectPropertyDescriptor(Type pComponentType) : 
					base(pComponentType) {
			}
			/// <summary>
			/// Single root descriptor for ListJobHeaderViewObject, built once at type
			/// initialisation through the protected constructor. For example, Instance.JobReference
			/// calls Get("JobReference") on this root.
			/// </summary>
			internal static ListJobHeaderViewObjectPropertyDescriptor Instance = 
					new ListJobHeaderViewObjectPropertyDescriptor(typeof(ListJobHeaderViewObject));
		}
		/// <summary>
		/// Describes ListNctsMovementView. Every getter here is a flat literal key, with none of
		/// the generic Get&lt;T&gt; nesting used by JobType.
		/// </summary>
		public class ListNctsMovementViewPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
			public AdaptedPropertyDescriptor MovementID {
				get { return Get("MovementID"); }
			}
			public AdaptedPropertyDescriptor MovementReference {
				get { return Get("MovementReference"); }
			}
			public AdaptedPropertyDescriptor LocalReference {
				get { return Get("LocalReference"); }
			}
			public AdaptedPropertyDescriptor TransportIdentity {
				get { return Get("TransportIdentity"); }
			}
			/// <summary>
			/// Transport, dispatch and destination countries each come as a code key and a separate
			/// name key; requesting one does not bring the other.
			/// </summary>
			public AdaptedPropertyDescriptor TransportCountryCode {
				get { return Get("TransportCountryCode"); }
			}
			public AdaptedPropertyDescriptor TransportCountryName {
				get { return Get("TransportCountryName"); }
			}
			public AdaptedPropertyDescriptor TransportModeCode {
				get { return Get("TransportModeCode"); }
			}
			public AdaptedPropertyDescriptor TransportModeDescription {
				get { return Get("TransportModeDescription"); }
			}
			public AdaptedPropertyDescriptor Consignor {
				get { return Get("Consignor"); }
			}
			public AdaptedPropertyDescriptor Consignee {
				get { return Get("Consignee"); }
			}
			/// <summary>
			/// StatusID, Status and StatusDateTime are three separate keys, so a status and the
			/// time it was set must be read through different getters.
			/// </summary>
			public AdaptedPropertyDescriptor StatusID {
				get { return Get("StatusID"); }
			}
			public AdaptedPropertyDescriptor Status {
				get { return Get("Status"); }
			}
			public AdaptedPropertyDescriptor StatusDateTime {
				get { return Get("StatusDateTime"); }
			}
			public AdaptedPropertyDescriptor DispatchCountryCode {
				get { return Get("DispatchCountryCode"); }
			}
			public AdaptedPropertyDescriptor DispatchCountryName {
				get { return Get("DispatchCountryName"); }
			}
			public AdaptedPropertyDescriptor DestinationCountryCode {
				get { return Get("DestinationCountryCode"); }
			}
			public AdaptedPropertyDescriptor DestinationCountryName {
				get { return Get("DestinationCountryName"); }
			}
			public AdaptedPropertyDescriptor MovementType {
				get { return Get("MovementType"); }
			}
			public AdaptedPropertyDescriptor WriteOffDate {
				get { return Get("WriteOffDate"); }
			}
			public AdaptedPropertyDescriptor IsDeleted {
				get { return Get("IsDeleted"); }
			}
			public AdaptedPropertyDescriptor CreatedBy {
				get { return Get("CreatedBy"); }
			}
			public AdaptedPropertyDescriptor CreatedOn {
				get { return Get("CreatedOn"); }
			}
			public AdaptedPropertyDescriptor ModifiedBy {
				get { return Get("ModifiedBy"); }
			}
			public AdaptedPropertyDescriptor ModifiedOn {
				get { return Get("ModifiedOn"); }
			}
			/// <summary>
			/// Path form of the constructor; it only forwards to the base, as in the classes above.
			/// </summary>
			public ListNctsMovementViewPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
					base(pParentDescriptor, pPropertyPath) {
			}
			protected ListNctsMovementViewPropertyDescriptor(Type pComponentType) : 
					base(pComponentType) {
			}
			/// <summary>
			/// Root descriptor for ListNctsMovementView, created once during type initialisation
			/// and visible only inside this assembly.
			/// </summary>
			internal static ListNctsMovementViewPropertyDescriptor Instance = 
					new ListNctsMovementViewPropertyDescriptor(typeof(ListNctsMovementView));
		}
		/// <summary>
		/// Describes ListOfflineEntry. Several values come as a text and ID pair, such as IcsCode
		/// and IcsCodeID or EntryRoute and EntryRouteID, each under its own key.
		/// </summary>
		public class ListOfflineEntryPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
			public AdaptedPropertyDescriptor DeclarationID {
				get { return Get("DeclarationID"); }
			}
			public AdaptedPropertyDescriptor DeclarationTypeID {
				get { return Get("DeclarationTypeID"); }
			}
			public AdaptedPropertyDescriptor CreatedOn {
				get { return Get("CreatedOn"); }
			}
			public AdaptedPropertyDescriptor ModifiedOn {
				get { return Get("ModifiedOn"); }
			}
			public AdaptedPropertyDescriptor Finalised {
				get { return Get("Finalised"); }
			}
			public AdaptedPropertyDescriptor IsDeleted {
				get { return Get("IsDeleted"); }
			}
			public AdaptedPropertyDescriptor ConsignmentReference {
				get { return Get("ConsignmentReference"); }
			}
			public AdaptedPropertyDescriptor PartNumber {
				get { return Get("PartNumber"); }
			}
			public AdaptedPropertyDescriptor IcsCode {
				get { return Get("IcsCode"); }
			}
			public AdaptedPropertyDescriptor IcsCodeID {
				get { return Get("IcsCodeID"); }
			}
			public AdaptedPropertyDescriptor EntryRoute {
				get { return Get("EntryRoute"); }
			}
			public AdaptedPropertyDescriptor EntryRouteID {
				get { return Get("EntryRouteID"); }
			}
			public AdaptedPropertyDescriptor StatusOfExportEntry {
				get { return Get("StatusOfExportEntry"); }
			}
			public AdaptedPropertyDescriptor StatusOfExportEntryID {
				get { return Get("StatusOfExportEntryID"); }
			}
			public AdaptedPropertyDescriptor ShedIdentity {
				get { return Get("ShedIdentity"); }
			}
			public AdaptedPropertyDescriptor GoodsLocation {
				get { return Get("GoodsLocation"); }
			}
			/// <summary>
			/// DeclarationStatus and DeclarationStatusID follow the same text-and-ID pairing, so
			/// filtering by ID and showing the text need two getters.
			/// </summary>
			public AdaptedPropertyDescriptor DeclarationStatus {
				get { return Get("DeclarationStatus"); }
			}
			public AdaptedPropertyDescriptor DeclarationStatusID {
				get { return Get("DeclarationStatusID"); }
			}
			/// <summary>
			/// JobReference and JobHeaderID are both keys on this offline entry view. They name the
			/// same columns as the job header descriptor but are resolved here through this class's
			/// Get.
			/// </summary>
			public AdaptedPropertyDescriptor JobReference {
				get { return Get("JobReference"); }
			}
			public AdaptedPropertyDescriptor JobHeaderID {
				get { return Get("JobHeaderID"); }
			}
			public AdaptedPropertyDescriptor BadgeID {
				get { return Get("BadgeID"); }
			}
			public AdaptedPropertyDescriptor BadgeCode {
				get { return Get("BadgeCode"); }
			}
			public AdaptedPropertyDescriptor Self {
				// Unlike every other getter in this file, the key comes from
				// Utilities.GetMemberName over a lambda on ListOfflineEntry.Self, not from a
				// literal. The lambda only compiles while ListOfflineEntry has a Self member, so
				// removing or renaming that member breaks the build here instead of leaving a
				// stale string.
				get { return Get(Utilities.GetMemberName<ListOfflineEntry>(x => x.Self)); }
			}
			/// <summary>
			/// Path form of the constructor for this descriptor; it passes the parent descriptor
			/// and the path to the base unchanged.
			/// </summary>
			public ListOfflineEntryPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
					base(pParentDescriptor, pPropertyPath) {
			}
			protected ListOfflineEntryPropertyDescriptor(Type pComponentType) : 
					base(pComponentType) {
			}
			/// <summary>
			/// Root descriptor for ListOfflineEntry, built once through the protected Type
			/// constructor when the class is initialised.
			/// </summary>
			internal static ListOfflineEntryPropertyDescriptor Instance = new ListOfflineEntryPropertyDescriptor(
					typeof(ListOfflineEntry));
		}
		public partial class ListShipmentViewObjectPropertyDescriptor : CYRETIXBusinessObjectPropertyDescriptor {
			/// <summary>
			/// Shipment list getters use the same literal-key pattern; the string for each must
			/// match the corresponding member of the shipment view.
			/// </summary>
			public AdaptedPropertyDescriptor ShipmentID {
				get { return Get("ShipmentID"); }
			}
			public AdaptedPropertyDescriptor ShipmentTypeID {
				get { return Get("ShipmentTypeID"); }
			}
			public AdaptedPropertyDescriptor ShipmentCategoryID {
				get { return Get("ShipmentCategoryID"); }
			}
			public AdaptedPropertyDescriptor ShipmentStateID {
				get { return Get("ShipmentStateID"); }
			}
			public AdaptedPropertyDescriptor ShipmentReference {
				get { return Get("ShipmentReference"); }
			}
			public AdaptedPropertyDescriptor FlightNumber {
				get { return Get("FlightNumber"); }
			}
			public AdaptedPropertyDescriptor Packages {
				get { return Get("Packages"); }
			}
			public AdaptedPropertyDescriptor GrossWeight {
				get { return Get("GrossWeight"); }
			}
			public AdaptedPropertyDescriptor GoodsDescription {
				get { return Get("GoodsDescription"); }
			}
			/// <summary>
			/// MasterUcr and MasterUcrCloseDateTime are separate keys; the close time is not
			/// derived from the Ucr value by this class.
			/// </summary>
			public AdaptedPropertyDescriptor MasterUcr {
				get { return Get("MasterUcr"); }
			}
			public AdaptedPropertyDescriptor MasterUcrCloseDateTime {
				get { return Get("MasterUcrCloseDateTime"); }
			}
			/// <summary>
			/// Master and House are short keys here, while the job header descriptor reads the same
			/// ideas as ShipmentMaster and ShipmentHouse. The key chosen depends on which view the
			/// descriptor describes.
			/// </summary>
			public AdaptedPropertyDescriptor Master {
				get { return Get("Master"); }
			}
			public AdaptedPropertyDescriptor House {
				get { return Get("House"); }
			}
			public AdaptedPropertyDescriptor ShipmentDate {
				get { return Get("ShipmentDate"); }
			}
			public AdaptedPropertyDescriptor Vessel {
				get { return Get("Vessel"); }
			}
			/// <summary>
			/// Path form of the constructor for the shipment descriptor; it only forwards its
			/// arguments to the base.
			/// </summary>
			public ListShipmentViewObjectPropertyDescriptor(AdaptedPropertyDescriptor pParentDescriptor, string pPropertyPath) : 
					base(pParentDescriptor, pPropertyPath) {
			}
			/// <summary>
			/// Root-type form of the constructor. Being protected, it is reachable only from this
			/// class or a subclass.
			/// </summary>
			protected ListShipmentViewObjectPropertyDescriptor(Type pComponentType) : 
					base(pComponentType) {
			}
		}
	}
}
