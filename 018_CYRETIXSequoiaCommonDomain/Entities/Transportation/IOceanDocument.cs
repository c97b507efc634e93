/*
 * Declares each field of an ocean shipping document as an independent settable property. The
 * fields cover party blocks, references, routing, freight, container and weight details, and two
 * enum choices, each paired with a text description. Numeric and date fields are nullable, so a
 * document can exist before they are known. Nothing here links one field to another.
 */
using CYRETIX.Sequoia.Common.Domain.Enum;
using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Transportation
{
    public interface IOceanDocument : ISequoiaEntity, IUniqueIdentifier
    {

        string HouseBillOfLadingNumber { get; set; }
        string MasterBillOfLadingNumber { get; set; }
        string ShipperNameAndAddress { get; set; }
        string ConsigneeNameAndAddress { get; set; }
        string NotifyPartyNameAndAddress { get; set; }
        string CustomsReference { get; set; }
        string ShippersReference { get; set; }
        string ForwardersReference { get; set; }
        string PlaceOfReceipt { get; set; }
        string OceanVessel { get; set; }
        string PortOfLoading { get; set; }
        string PortOfDischarge { get; set; }
        string PlaceOfDelivery { get; set; }
        string ShippingInformation { get; set; }
        decimal? FreightAmount { get; set; }
        string FreightPayableAt { get; set; }
        string PlaceOfIssue { get; set; }
        /// <summary>
        /// Nullable here, while the documentation configuration declares its count as a plain int.
        /// A value copied from the configuration always fits, but copying one back needs a null
        /// check.
        /// </summary>
        int? NumberOfOriginalBillsOfLading { get; set; }
        DateTime? DateOfIssue { get; set; }
        string DeliveryInstructions { get; set; }
        string ForwardersNameAndAddress { get; set; }
        string TransportDetails { get; set; }
        string InternationalCarrier { get; set; }
        string ContainerSizeAndType { get; set; }
        /// <summary>
        /// These four weight and cube values have separate setters, and nothing here keeps the
        /// including-tare total equal to gross weight plus tare.
        /// </summary>
        decimal? TotalGrossWeightOfGoods { get; set; }
        decimal? TotalCubeOfGoods { get; set; }
        decimal? TareKilos { get; set; }
        decimal? TotalGrossWeightIncludingTare { get; set; }
        string BookingNumber { get; set; }
        /// <summary>
        /// Kept apart from the plain vehicle registration further down, and the two are not linked.
        /// </summary>
        string ContainerOrVehicleRegistrationNumber { get; set; }
        string SealNumbers { get; set; }
        string HauliersName { get; set; }
        string VehicleRegistrationNumber { get; set; }
        /// <summary>
        /// The enum and its description are set separately, so nothing here stops them from
        /// disagreeing. The cargo insurance pair below works the same way.
        /// </summary>
        OceanDocumentType DocumentType { get; set; }
        string DocumentTypeDescription { get; set; }
        CargoInsuranceType CargoInsurance { get; set; }
        string CargoInsuranceDescription { get; set; }
        string NameOfContact { get; set; }
        string NameAndTelephoneNumberOfCompany { get; set; }
        bool IsExpressBillOfLading { get; set; }
    }
}
