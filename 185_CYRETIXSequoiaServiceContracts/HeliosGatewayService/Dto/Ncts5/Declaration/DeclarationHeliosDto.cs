/*
 * Plain data carriers that describe a transit declaration. Ncts5DeclarationHeliosDto is the root:
 * it holds header fields, office lists, parties, guarantees, a single Ncts5ConsignmentHeliosDto
 * and the house consignments, while the small classes model repeated entries such as
 * authorisations, documents and goods references. No class has constructors, defaults or
 * validation, so every list and nested object starts as null. Code reading a received instance
 * must check each level for null before going deeper.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.Declaration
{
    public class Ncts5AdditionalInformationHeliosDto
    {
        /// <summary>
        /// SequenceNumber is int?, so an entry built without setting it holds null rather than 0,
        /// and nothing here checks that the numbers in a list are unique or in order.
        /// </summary>
        public int? SequenceNumber { get; set; }
        public string Code { get; set; }
        public string Text { get; set; }
    }

    public class Ncts5AuthorisationHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string AuthorisationType { get; set; }
        public string ReferenceNumber { get; set; }
    }

    public class Ncts5BorderTransportMeansHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string CustomsOfficeReferenceNumber { get; set; }
        /// <summary>
        /// IdentificationType is a nullable integer code, while IdentificationNumber and
        /// Nationality are free strings; nothing here limits what values the code may take.
        /// </summary>
        public int? IdentificationType { get; set; }
        public string IdentificationNumber { get; set; }
        public string Nationality { get; set; }
        public string ConveyanceReferenceNumber { get; set; }
    }

    /// <summary>
    /// Carrier details are split between three flat strings and the separate CarrierContact object,
    /// so setting one part leaves the others null.
    /// </summary>
    public class Ncts5ConsignmentHeliosDto
    {
        public string DispatchCountry { get; set; }
        public string DestinationCountry { get; set; }
        public int? InlandTransportMode { get; set; }
        public int? BorderTransportMode { get; set; }
        public decimal? GrossMass { get; set; }
        public string CarrierShortCode { get; set; }
        public string UniversalConsignmentReference { get; set; }
        public string CarrierIdentificationNumber { get; set; }
        public string CarrierName { get; set; }
        public Ncts5ContactPersonHeliosDto CarrierContact { get; set; }
        public Ncts5PartyHeliosDto Consignor { get; set; }
        public Ncts5PartyHeliosDto Consignee { get; set; }
        public List<Ncts5SupplyChainActorHeliosDto> AdditionalSupplyChainActors { get; set; }
        public List<Ncts5TransportEquipmentHeliosDto> TransportEquipment { get; set; }
        public Ncts5GoodsLocationHeliosDto GoodsLocation { get; set; }
        public List<Ncts5TransportMeansHeliosDto> DepartureTransportationMeans { get; set; }
        public List<Ncts5RoutingCountryHeliosDto> RoutingCountries { get; set; }
        public List<Ncts5BorderTransportMeansHeliosDto> MeansOfTransportAtBorder { get; set; }
        /// <summary>
        /// PlaceOfLoading and PlaceOfUnloading share the Ncts5PlaceOfLoadingHeliosDto type, so only
        /// the property holding an instance says which place it means.
        /// </summary>
        public Ncts5PlaceOfLoadingHeliosDto PlaceOfLoading { get; set; }
        public Ncts5PlaceOfLoadingHeliosDto PlaceOfUnloading { get; set; }
        public List<Ncts5PreviousDocumentHeliosDto> PreviousDocuments { get; set; }
        public List<Ncts5SupportingDocumentHeliosDto> SupportingDocuments { get; set; }
        /// <summary>
        /// TransportDocuments and AdditionalReferences use the same Ncts5DocumentHeliosDto shape of
        /// sequence, type and reference, and only the list an entry sits in tells them apart.
        /// </summary>
        public List<Ncts5DocumentHeliosDto> TransportDocuments { get; set; }
        public List<Ncts5DocumentHeliosDto> AdditionalReferences { get; set; }
        public List<Ncts5AdditionalInformationHeliosDto> AdditionalInformation { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        /// <summary>
        /// TotalNumberOfPackages is stored on its own and is not derived from any package list, so
        /// nothing here keeps it in step with the house consignments.
        /// </summary>
        public int? TotalNumberOfPackages { get; set; }
    }

    public class Ncts5ContactPersonHeliosDto
    {
        public string ContactName { get; set; }
        public string ContactPhoneNumber { get; set; }
        public string ContactEmail { get; set; }
    }

    public class Ncts5DangerousGoodsHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string UNNumber { get; set; }
    }

    public class Ncts5DeclarationHeliosDto
    {
        public string DeclarantEori { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string DeclarationType { get; set; }
        public string DeclarationTypeAdditional { get; set; }
        public string CarnetNumber { get; set; }
        public DateTime? PresentationOfGoodsUtc { get; set; }
        /// <summary>
        /// SecurityIndicator, ReducedDatasetIndicator and BindingItinerary are int? here, but
        /// Ncts5Response043HeliosDto holds the first two as bool?, so copying values between them
        /// needs an explicit conversion.
        /// </summary>
        public int? SecurityIndicator { get; set; }
        public int? ReducedDatasetIndicator { get; set; }
        public string SpecificCircumstances { get; set; }
        public string DepartureLanguage { get; set; }
        public int? BindingItinerary { get; set; }
        /// <summary>
        /// LimitDateUtc and LimitDays are independent nullable values, and neither is computed from
        /// the other.
        /// </summary>
        public DateTime? LimitDateUtc { get; set; }
        public int? LimitDays { get; set; }
        public string DepartureCustomsOffice { get; set; }
        public string DestinationCustomsOffice { get; set; }
        public List<Ncts5AuthorisationHeliosDto> Authorisations { get; set; }
        public List<Ncts5DeclaredTransitOfficeHeliosDto> DeclaredTransitOffices { get; set; }
        public List<Ncts5DeclaredExitTransitOfficeHeliosDto> DeclaredExitTransitOffices { get; set; }
        public Ncts5TirHolderHeliosDto TirHolder { get; set; }
        public Ncts5RepresentativeHeliosDto Representative { get; set; }
        public List<Ncts5GuaranteesHeliosDto> Guarantees { get; set; }
        public Ncts5ConsignmentHeliosDto Consignment { get; set; }
        public List<Ncts5HouseConsignmentHeliosDto> HouseConsignments { get; set; }
        /// <summary>
        /// The message summary, latest-status and audit fields sit beside the declaration data in
        /// the same object, and no code here updates them when the data changes.
        /// </summary>
        public List<Ncts5MessageSummaryHeliosDto> MessagesSummary { get; set; }
        public string LatestStatusDescription { get; set; }
        public int? LatestStatus { get; set; }
        public DateTime? LatestStatusTimeUtc { get; set; }
        /// <summary>
        /// CreatedOn and ModifiedOn are nullable here, unlike the non-nullable pair on
        /// Ncts5UnloadingRemarksHeliosDto.
        /// </summary>
        public DateTime? CreatedOn { get; set; }
        public string CreatedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public string ModifiedBy { get; set; }
    }

    public class Ncts5DeclaredExitTransitOfficeHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string ReferenceNumber { get; set; }
    }

    public class Ncts5DeclaredTransitOfficeHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string ReferenceNumber { get; set; }
        /// <summary>
        /// EstimatedArrival has no Utc suffix, unlike the other times in this file, so its name
        /// does not say which time zone it holds.
        /// </summary>
        public DateTime? EstimatedArrival { get; set; }
    }

    /// <summary>
    /// This class and Ncts5GoodsReferenceHeliosDto have the same members as the same-named classes
    /// in the UnloadingRemarks namespace, but they are separate types, so their instances cannot be
    /// assigned across and must be copied field by field.
    /// </summary>
    public class Ncts5DocumentHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string Type { get; set; }
        public string ReferenceNumber { get; set; }
    }

    public class Ncts5GoodsReferenceHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public int? DeclarationGoodsItemNumber { get; set; }
    }
}
