/*
 * Flat data record for an ocean document carrying house and master bill of lading numbers. Parties
 * are stored as combined name-and-address strings, alongside references, ports and vessel,
 * freight, issue details, container and weight figures, and haulier data. DocumentType and
 * CargoInsurance hold enum values with separate description strings beside them. Nothing here
 * keeps each pair in step, so a caller must set both.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Transportation;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Transportation
{
    /// <summary>
    /// Represents an Ocean Document.
    /// </summary>
    public class OceanDocument : IOceanDocument
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string HouseBillOfLadingNumber { get; set; }
        public string MasterBillOfLadingNumber { get; set; }
        public string ShipperNameAndAddress { get; set; }
        public string ConsigneeNameAndAddress { get; set; }
        public string NotifyPartyNameAndAddress { get; set; }
        public string CustomsReference { get; set; }
        public string ShippersReference { get; set; }
        public string ForwardersReference { get; set; }
        public string PlaceOfReceipt { get; set; }
        public string OceanVessel { get; set; }
        public string PortOfLoading { get; set; }
        public string PortOfDischarge { get; set; }
        public string PlaceOfDelivery { get; set; }
        public string ShippingInformation { get; set; }
        /// <summary>
        /// FreightAmount is a nullable decimal stored apart from the free-text FreightPayableAt.
        /// </summary>
        public decimal? FreightAmount { get; set; }
        public string FreightPayableAt { get; set; }
        public string PlaceOfIssue { get; set; }
        /// <summary>
        /// This count is nullable here, unlike the int counts in the ocean documentation
        /// configuration classes.
        /// </summary>
        public int? NumberOfOriginalBillsOfLading { get; set; }
        public DateTime? DateOfIssue { get; set; }
        public string DeliveryInstructions { get; set; }
        public string ForwardersNameAndAddress { get; set; }
        public string TransportDetails { get; set; }
        public string InternationalCarrier { get; set; }
        public string ContainerSizeAndType { get; set; }
        /// <summary>
        /// The weight and cube figures are independent. For example, TotalGrossWeightIncludingTare
        /// is not computed here as TotalGrossWeightOfGoods plus TareKilos, so a caller must keep
        /// them consistent.
        /// </summary>
        public decimal? TotalGrossWeightOfGoods { get; set; }
        public decimal? TotalCubeOfGoods { get; set; }
        public decimal? TareKilos { get; set; }
        public decimal? TotalGrossWeightIncludingTare { get; set; }
        public string BookingNumber { get; set; }
        public string ContainerOrVehicleRegistrationNumber { get; set; }
        public string SealNumbers { get; set; }
        public string HauliersName { get; set; }
        public string VehicleRegistrationNumber { get; set; }
        public OceanDocumentType DocumentType { get; set; }
        public string DocumentTypeDescription { get; set; }
        public CargoInsuranceType CargoInsurance { get; set; }
        public string CargoInsuranceDescription { get; set; }
        public string NameOfContact { get; set; }
        public string NameAndTelephoneNumberOfCompany { get; set; }
        public bool IsExpressBillOfLading { get; set; }
    }
}
