/*
 * Notification payloads. Ncts5ResponseHeliosDto is the envelope: it carries identifiers, a
 * preparation time and one property for each kind of message, each typed by a numbered class such
 * as Ncts5Response043HeliosDto, and the remaining classes are entries inside those payloads.
 * Parties, documents, transport equipment, routing countries and house consignments are taken from
 * the Declaration namespace by qualified name, so the same instances can sit in a declaration or
 * in a notification. Nothing here validates input or fills defaults, and lists and nested objects
 * stay null unless set.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Notification
{
    public class Ncts5Response043GoodsLocationHeliosDto
    {
        public string IdentificationQualifier { get; set; }
        public string UNLocode { get; set; }
        public string Country { get; set; }
        /// <summary>
        /// Latitude and Longitude are strings, so this class does no numeric parsing or range
        /// check, and a consumer that needs numbers must parse them itself.
        /// </summary>
        public string Latitude { get; set; }
        public string Longitude { get; set; }
        public string AddressStreet { get; set; }
        public string AddressPostCode { get; set; }
        public string AddressCity { get; set; }
    }
    /// <summary>
    /// Payload held under UnloadingPermission. It repeats many consignment fields of the
    /// declaration under other names and types: ReferenceNumberUcr stands where the consignment has
    /// UniversalConsignmentReference, and DepartureTransportMeans where it has
    /// DepartureTransportationMeans, so a mapper that matches properties by name will not pair
    /// these.
    /// </summary>
    public class Ncts5Response043HeliosDto
    {
        public string MovementReferenceNumber { get; set; }
        public string DeclarationType { get; set; }
        public DateTime? AcceptanceDateUtc { get; set; }
        /// <summary>
        /// SecurityIndicator and ReducedDatasetIndicator are bool? here, against int? on
        /// Ncts5DeclarationHeliosDto.
        /// </summary>
        public bool? SecurityIndicator { get; set; }
        public bool? ReducedDatasetIndicator { get; set; }
        public string DestinationCustomsOffice { get; set; }
        public string TirHolderIdentificationNumber { get; set; }
        public Declaration.Ncts5PartyHeliosDto HolderOfTheTransitProcedureAddress { get; set; }
        public string TraderAtDestination { get; set; }
        public string ContinueUnloading { get; set; }
        public string DestinationCountry { get; set; }
        /// <summary>
        /// Containerised is an int? even though the two indicators above are bool?, so it cannot be
        /// copied straight into a boolean field.
        /// </summary>
        public int? Containerised { get; set; }
        public int? InlandModeOfTransport { get; set; }
        public decimal? GrossMass { get; set; }
        public string ReferenceNumberUcr { get; set; }
        public Declaration.Ncts5PartyHeliosDto Consignor { get; set; }
        public Declaration.Ncts5PartyHeliosDto Consignee { get; set; }
        public List<Declaration.Ncts5TransportEquipmentHeliosDto> TransportEquipment { get; set; }
        public List<Declaration.Ncts5TransportMeansHeliosDto> DepartureTransportMeans { get; set; }
        public List<Declaration.Ncts5PreviousDocumentHeliosDto> PreviousDocuments { get; set; }
        public List<Declaration.Ncts5SupportingDocumentHeliosDto> SupportingDocuments { get; set; }
        public List<Declaration.Ncts5DocumentHeliosDto> TransportDocuments { get; set; }
        /// <summary>
        /// AdditionalReference is singular here while the consignment's list is named
        /// AdditionalReferences, which matters to any mapping done by property name.
        /// </summary>
        public List<Declaration.Ncts5DocumentHeliosDto> AdditionalReference { get; set; }
        public List<Declaration.Ncts5AdditionalInformationHeliosDto> AdditionalInformation { get; set; }
        /// <summary>
        /// Incidents use the same Ncts5ResponseIncidentsHeliosDto type that
        /// Ncts5Response182HeliosDto lists, so handling code for incident entries can serve both
        /// payloads.
        /// </summary>
        public List<Ncts5ResponseIncidentsHeliosDto> Incidents { get; set; }
        public List<Declaration.Ncts5RoutingCountryHeliosDto> RoutingCountries { get; set; }
        public List<Declaration.Ncts5HouseConsignmentHeliosDto> HouseConsignments { get; set; }
    }
    /// <summary>
    /// Payload held under WriteOffNotification. The holder and the Guarantor share the Declaration
    /// party type, so both carry the same set of fields.
    /// </summary>
    public class Ncts5Response045HeliosDto
    {
        public string MovementReferenceNumber { get; set; }
        public DateTime? WriteOffUtc { get; set; }
        public string DepartureCustomsOffice { get; set; }
        public string TirHolderIdentificationNumber { get; set; }
        public Declaration.Ncts5PartyHeliosDto HolderOfTheTransitProcedureAddress { get; set; }
        public Declaration.Ncts5PartyHeliosDto Guarantor { get; set; }
    }
    /// <summary>
    /// Payload held under NoReleaseForTransit. Code and Text form a reason pair, and
    /// CodeDescription is a separate string that nothing here fills from Code.
    /// </summary>
    public class Ncts5Response051HeliosDto
    {
        public string MovementReferenceNumber { get; set; }
        public DateTime? DeclarationSubmissionUtc { get; set; }
        public string Code { get; set; }
        public string Text { get; set; }
        public string DepartureCustomsOffice { get; set; }
        public string TirHolderIdentificationNumber { get; set; }
        public Declaration.Ncts5PartyHeliosDto HolderOfTheTransitProcedureAddress { get; set; }
        public Declaration.Ncts5RepresentativeHeliosDto Representative { get; set; }
        public string CodeDescription { get; set; }
    }
    /// <summary>
    /// Entry of the GuaranteeReference list. It carries Code and Reason, while the
    /// invalid-reference entries use their own class with differently named reason fields.
    /// </summary>
    public class Ncts5Response055GuaranteeReferenceHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string ReferenceNumber { get; set; }
        public string Code { get; set; }
        public string Reason { get; set; }
    }
    /// <summary>
    /// Payload held under GuaranteeNotValid. It keeps the listed and the invalid guarantee
    /// references in two lists of different types, so moving an entry between them means building a
    /// new object.
    /// </summary>
    public class Ncts5Response055HeliosDto
    {
        public string MovementReferenceNumber { get; set; }
        public DateTime? DeclarationAcceptanceUtc { get; set; }
        public string DepartureCustomsOffice { get; set; }
        public string TirHolderIdentificationNumber { get; set; }
        public Declaration.Ncts5PartyHeliosDto HolderOfTheTransitProcedureAddress { get; set; }
        public List<Ncts5Response055GuaranteeReferenceHeliosDto> GuaranteeReference { get; set; }
        public List<Ncts5Response055InvalidGuaranteeReferenceHeliosDto> InvalidGuaranteeReference { get; set; }
    }
    /// <summary>
    /// Compared with the GuaranteeReference entry, this class adds InvalidCodeDescription beside
    /// the reason code and text.
    /// </summary>
    public class Ncts5Response055InvalidGuaranteeReferenceHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string ReferenceNumber { get; set; }
        public string InvalidReasonCode { get; set; }
        public string InvalidReasonText { get; set; }
        public string InvalidCodeDescription { get; set; }
    }
    /// <summary>
    /// Payload held under DepartureOfficeRejection. It shares the rejection fields (type, time,
    /// code, reason, Errors) with Ncts5Response057HeliosDto but has no common base with it, so
    /// shared handling must be written for each type.
    /// </summary>
    public class Ncts5Response056HeliosDto
    {
        public string MovementReferenceNumber { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string RejectionType { get; set; }
        public DateTime? RejectionUtc { get; set; }
        public string RejectionCode { get; set; }
        public string RejectionReason { get; set; }
        public string DepartureCustomsOffice { get; set; }
        public string TirHolderIdentificationNumber { get; set; }
        public Declaration.Ncts5PartyHeliosDto HolderOfTheTransitProcedureAddress { get; set; }
        public string RepresentativeIdentificationNumber { get; set; }
        public string RepresentativeStatus { get; set; }
        public List<Ncts5FunctionalErrorHeliosDto> Errors { get; set; }
    }
    /// <summary>
    /// Payload held under DestinationOfficeRejection. It names a destination office and trader
    /// where the 056 payload names a departure office, a holder and a representative.
    /// </summary>
    public class Ncts5Response057HeliosDto
    {
        public string MovementReferenceNumber { get; set; }
        public string RejectionType { get; set; }
        public DateTime? RejectionUtc { get; set; }
        public string RejectionCode { get; set; }
        public string RejectionReason { get; set; }
        public string DestinationCustomsOffice { get; set; }
        public string DestinationTraderIdentificationNumber { get; set; }
        public List<Ncts5FunctionalErrorHeliosDto> Errors { get; set; }
    }
    public class Ncts5Response060ControlHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string Type { get; set; }
        public string Text { get; set; }
    }
    /// <summary>
    /// Payload held under ControlDecisionNotification. Controls come as
    /// Ncts5Response060ControlHeliosDto entries of Type and Text, and Documents reuse the
    /// Declaration document shape.
    /// </summary>
    public class Ncts5Response060HeliosDto
    {
        public string MovementReferenceNumber { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string NotificationType { get; set; }
        public DateTime? ControlNotificationUtc { get; set; }
        public string DepartureCustomsOffice { get; set; }
        public string TirHolderIdentificationNumber { get; set; }
        public Declaration.Ncts5PartyHeliosDto HolderOfTheTransitProcedureAddress { get; set; }
        public string RepresentativeIdentificationNumber { get; set; }
        public string RepresentativeStatus { get; set; }
        public Declaration.Ncts5ContactPersonHeliosDto RepresentativeContact { get; set; }
        public List<Ncts5Response060ControlHeliosDto> TypeOfControls { get; set; }
        public List<Declaration.Ncts5DocumentHeliosDto> Documents { get; set; }
    }
    /// <summary>
    /// Payload held under ForwardedIncidentNotification. It names both a departure and a
    /// registration customs office beside its incident list.
    /// </summary>
    public class Ncts5Response182HeliosDto
    {
        public string MovementReferenceNumber { get; set; }
        public DateTime? IncidentUtc { get; set; }
        public string DepartureCustomsOffice { get; set; }
        public string RegistrationCustomsOffice { get; set; }
        public List<Ncts5ResponseIncidentsHeliosDto> Incidents { get; set; }
    }
    /// <summary>
    /// Payload held under Acknowledgement. It has no MovementReferenceNumber of its own, so
    /// matching it to a declaration relies on LocalReferenceNumber or on the envelope's
    /// identifiers.
    /// </summary>
    public class Ncts5Response928HeliosDto
    {
        public string LocalReferenceNumber { get; set; }
        public string DepartureCustomsOffice { get; set; }
        public string TirHolderIdentificationNumber { get; set; }
        public Declaration.Ncts5PartyHeliosDto HolderOfTheTransitProcedureAddress { get; set; }
    }
    /// <summary>
    /// Nothing in this envelope ties MessageName to the payload that is set or stops several
    /// payloads from being set at once, so readers must null-check each payload property.
    /// </summary>
    public class Ncts5ResponseHeliosDto
    {
        public string MessageName { get; set; }
        public string TraderReferenceNumber { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        /// <summary>
        /// PreparationDateTimeUtc is a non-nullable DateTime, so a response created without it
        /// holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime PreparationDateTimeUtc { get; set; }
        /// <summary>
        /// Each payload type carries a message number in its name; for example,
        /// Ncts5Response043HeliosDto sits under UnloadingPermission and Ncts5Response928HeliosDto
        /// under Acknowledgement.
        /// </summary>
        public Ncts5Response004HeliosDto AmendmentAcceptance { get; set; }
        public Ncts5Response009HeliosDto InvalidationDecision { get; set; }
        public Ncts5Response019HeliosDto Discrepancies { get; set; }
        public Ncts5Response022HeliosDto NotificationToAmendDeclaration { get; set; }
        public Ncts5Response025HeliosDto GoodsReleaseNotification { get; set; }
        public Ncts5Response028HeliosDto MrnAllocated { get; set; }
        public Ncts5Response029HeliosDto ReleaseForTransit { get; set; }
        public Ncts5Response035HeliosDto RecoveryNotification { get; set; }
        public Ncts5Response043HeliosDto UnloadingPermission { get; set; }
        public Ncts5Response045HeliosDto WriteOffNotification { get; set; }
        public Ncts5Response051HeliosDto NoReleaseForTransit { get; set; }
        public Ncts5Response055HeliosDto GuaranteeNotValid { get; set; }
        public Ncts5Response056HeliosDto DepartureOfficeRejection { get; set; }
        public Ncts5Response057HeliosDto DestinationOfficeRejection { get; set; }
        public Ncts5Response060HeliosDto ControlDecisionNotification { get; set; }
        public Ncts5Response182HeliosDto ForwardedIncidentNotification { get; set; }
        public Ncts5Response928HeliosDto Acknowledgement { get; set; }
    }
    /// <summary>
    /// Incident entry. Location reuses the goods-location shape of the 043 payload, and transport
    /// equipment is a list while TransportMeans is a single object.
    /// </summary>
    public class Ncts5ResponseIncidentsHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string Code { get; set; }
        public string Text { get; set; }
        public DateTime? EndorsementUtc { get; set; }
        public string EndorsementAuthority { get; set; }
        public string EndorsementPlace { get; set; }
        public string EndorsementCountry { get; set; }
        public Ncts5Response043GoodsLocationHeliosDto Location { get; set; }
        public List<Declaration.Ncts5TransportEquipmentHeliosDto> TransportEquipment { get; set; }
        /// <summary>
        /// ContainerIndicator is an int?, not a bool?, like Containerised on the 043 payload.
        /// </summary>
        public int? ContainerIndicator { get; set; }
        public Declaration.Ncts5TransportMeansHeliosDto TransportMeans { get; set; }
    }
}
