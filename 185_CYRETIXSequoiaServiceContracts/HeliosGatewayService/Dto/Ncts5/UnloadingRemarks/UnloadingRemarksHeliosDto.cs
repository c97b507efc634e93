/*
 * Data carriers for unloading remarks. Ncts5UnloadingRemarksHeliosDto is the root: it holds the
 * unloading results (conformity, completion, seal state, remark), consignment-level transport data
 * and documents, and house consignments that nest items, packages and documents. This namespace
 * defines its own document, goods reference, seal, packaging, transport equipment and transport
 * means classes rather than using the Declaration ones, while RoutingCountries does take the
 * Declaration type. Data taken from a declaration must therefore be copied field by field, and
 * unset lists stay null.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Ncts5.UnloadingRemarks
{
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

    public class Ncts5PackagingHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string Type { get; set; }
        public int? NumberOfPackages { get; set; }
        public string ShippingMarks { get; set; }
    }

    public class Ncts5SealHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string IdentificationNumber { get; set; }
    }

    /// <summary>
    /// GoodsReferences point at goods by DeclarationGoodsItemNumber, the same name the house
    /// consignment items carry, and nothing here checks that a referenced number exists.
    /// </summary>
    public class Ncts5TransportEquipmentHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string ContainerIdentificationNumber { get; set; }
        public List<Ncts5SealHeliosDto> Seals { get; set; }
        public List<Ncts5GoodsReferenceHeliosDto> GoodsReferences { get; set; }
    }

    public class Ncts5TransportMeansHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public int? IdentificationType { get; set; }
        public string IdentificationNumber { get; set; }
        public string Nationality { get; set; }
    }

    public class Ncts5UnloadingRemarksHeliosDto
    {
        public string DeclarantEori { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string OtherThingsToReport { get; set; }
        public string DestinationCustomsOffice { get; set; }
        public string TraderAtDestination { get; set; }
        public string TraderAtDestinationName { get; set; }
        /// <summary>
        /// Conform, UnloadingCompleted and SealsInGoodState are bool?, so each has three states:
        /// true, false, or null when not given.
        /// </summary>
        public bool? Conform { get; set; }
        public bool? UnloadingCompleted { get; set; }
        public DateTime? UnloadingDate { get; set; }
        public bool? SealsInGoodState { get; set; }
        public string UnloadingRemark { get; set; }
        public decimal? GrossMass { get; set; }
        public string ReferenceNumberUcr { get; set; }
        public List<Declaration.Ncts5RoutingCountryHeliosDto> RoutingCountries { get; set; }
        public List<Ncts5TransportEquipmentHeliosDto> TransportEquipment { get; set; }
        public List<Ncts5TransportMeansHeliosDto> DepartureMeans { get; set; }
        public List<Ncts5UnloadingRemarksSupportingDocumentHeliosDto> SupportingDocuments { get; set; }
        public List<Ncts5DocumentHeliosDto> TransportDocuments { get; set; }
        public List<Ncts5DocumentHeliosDto> AdditionalReference { get; set; }
        public List<Ncts5UnloadingRemarksHouseConsignmentHeliosDto> HouseConsignments { get; set; }
        public List<Ncts5MessageSummaryHeliosDto> MessagesSummary { get; set; }
        public string LatestStatusDescription { get; set; }
        /// <summary>
        /// The status code is named LatestStatusCode here but LatestStatus on the declaration root.
        /// </summary>
        public int? LatestStatusCode { get; set; }
        public DateTime? LatestStatusTimeUtc { get; set; }
        public string CreatedBy { get; set; }
        /// <summary>
        /// CreatedOn and ModifiedOn are non-nullable, so an instance created without setting them
        /// holds DateTime.MinValue rather than null.
        /// </summary>
        public DateTime CreatedOn { get; set; }
        public string ModifiedBy { get; set; }
        public DateTime ModifiedOn { get; set; }
    }

    public class Ncts5UnloadingRemarksHouseConsignmentHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public decimal? GrossMass { get; set; }
        public List<Ncts5TransportMeansHeliosDto> DepartureTransportMeans { get; set; }
        public List<Ncts5UnloadingRemarksSupportingDocumentHeliosDto> SupportingDocuments { get; set; }
        public List<Ncts5DocumentHeliosDto> TransportDocuments { get; set; }
        public List<Ncts5DocumentHeliosDto> AdditionalReference { get; set; }
        public List<Ncts5UnloadingRemarksHouseConsignmentItemHeliosDto> Items { get; set; }
        public string ReferenceNumberUcr { get; set; }
    }

    /// <summary>
    /// GoodsItemNumber and DeclarationGoodsItemNumber are separate nullable values, and nothing
    /// here keeps them equal.
    /// </summary>
    public class Ncts5UnloadingRemarksHouseConsignmentItemHeliosDto
    {
        public int? GoodsItemNumber { get; set; }
        public int? DeclarationGoodsItemNumber { get; set; }
        public string GoodsDescription { get; set; }
        public string CusCode { get; set; }
        public string CommodityCode { get; set; }
        public decimal? GrossMass { get; set; }
        public decimal? NetMass { get; set; }
        public List<Ncts5PackagingHeliosDto> PackagesAndMarks { get; set; }
        public List<Ncts5UnloadingRemarksSupportingDocumentHeliosDto> SupportingDocuments { get; set; }
        public List<Ncts5DocumentHeliosDto> TransportDocuments { get; set; }
        public List<Ncts5DocumentHeliosDto> AdditionalReference { get; set; }
        /// <summary>
        /// IsDeleted is a plain bool that defaults to false; the flag travels with the item and
        /// does not remove it from Items.
        /// </summary>
        public bool IsDeleted { get; set; }
        public string ReferenceNumberUcr { get; set; }
    }

    /// <summary>
    /// Same fields as Ncts5DocumentHeliosDto plus ComplementOfInformation, but it is a separate
    /// class, so instances of the two are not interchangeable.
    /// </summary>
    public class Ncts5UnloadingRemarksSupportingDocumentHeliosDto
    {
        public int? SequenceNumber { get; set; }
        public string Type { get; set; }
        public string ReferenceNumber { get; set; }
        public string ComplementOfInformation { get; set; }
    }
}
