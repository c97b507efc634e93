using System;
using System.Runtime.Serialization;
using CYRETIX.Sequoia.Service.Contracts.Events.Dto;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.TransportationService.Dto
{
    /// <summary>
    /// Represents an OceanDocument DTO.
    /// </summary>
    [Serializable]
    [DataContract]
    [ProtoContract]
    public class OceanDocumentDto
    {
        /// <summary>
        /// Gets or sets the OceanDocumentId.
        /// </summary>
        /// <value>
        /// The ocean document id.
        /// </value>
        [DataMember]
        [ProtoMember(10)]
        public Guid OceanDocumentId { get; set; }

        /// <summary>
        /// Gets or sets the Parent Identifier.
        /// </summary>
        /// <value>
        /// The Parent Identifier.
        /// </value>
        [DataMember]
        [ProtoMember(15)]
        public EntityIdentifierDto Parent { get; set; }

        /// <summary>
        /// Gets or sets the house bill of lading number.
        /// </summary>
        /// <value>
        /// The house bill of lading number.
        /// </value>
        [DataMember]
        [ProtoMember(20)]
        public string HouseBillOfLadingNumber { get; set; }

        /// <summary>
        /// Gets or sets the master bill of lading number.
        /// </summary>
        /// <value>
        /// The master bill of lading number.
        /// </value>
        [DataMember]
        [ProtoMember(30)]
        public string MasterBillOfLadingNumber { get; set; }

        /// <summary>
        /// Gets or sets the shipper name and address.
        /// </summary>
        /// <value>
        /// The shipper name and address.
        /// </value>
        [DataMember]
        [ProtoMember(40)]
        public string ShipperNameAndAddress { get; set; }

        /// <summary>
        /// Gets or sets the consignee name and address.
        /// </summary>
        /// <value>
        /// The consignee name and address.
        /// </value>
        [DataMember]
        [ProtoMember(50)]
        public string ConsigneeNameAndAddress { get; set; }

        /// <summary>
        /// Gets or sets the notify party name and address.
        /// </summary>
        /// <value>
        /// The notify party name and address.
        /// </value>
        [DataMember]
        [ProtoMember(60)]
        public string NotifyPartyNameAndAddress { get; set; }

        /// <summary>
        /// Gets or sets the customs reference.
        /// </summary>
        /// <value>
        /// The customs reference.
        /// </value>
        [DataMember]
        [ProtoMember(70)]
        public string CustomsReference { get; set; }

        /// <summary>
        /// Gets or sets the shippers reference.
        /// </summary>
        /// <value>
        /// The shippers reference.
        /// </value>
        [DataMember]
        [ProtoMember(80)]
        public string ShippersReference { get; set; }

        /// <summary>
        /// Gets or sets the forwarders reference.
        /// </summary>
        /// <value>
        /// The forwarders reference.
        /// </value>
        [DataMember]
        [ProtoMember(90)]
        public string ForwardersReference { get; set; }

        /// <summary>
        /// Gets or sets the place of receipt.
        /// </summary>
        /// <value>
        /// The place of receipt.
        /// </value>
        [DataMember]
        [ProtoMember(100)]
        public string PlaceOfReceipt { get; set; }

        /// <summary>
        /// Gets or sets the ocean vessel.
        /// </summary>
        /// <value>
        /// The ocean vessel.
        /// </value>
        [DataMember]
        [ProtoMember(110)]
        public string OceanVessel { get; set; }

        /// <summary>
        /// Gets or sets the port of loading.
        /// </summary>
        /// <value>
        /// The port of loading.
        /// </value>
        [DataMember]
        [ProtoMember(120)]
        public string PortOfLoading { get; set; }

        /// <summary>
        /// Gets or sets the port of discharge.
        /// </summary>
        /// <value>
        /// The port of discharge.
        /// </value>
        [DataMember]
        [ProtoMember(130)]
        public string PortOfDischarge { get; set; }

        /// <summary>
        /// Gets or sets the place of delivery.
        /// </summary>
        /// <value>
        /// The place of delivery.
        /// </value>
        [DataMember]
        [ProtoMember(140)]
        public string PlaceOfDelivery { get; set; }

        /// <summary>
        /// Gets or sets the shipping information.
        /// </summary>
        /// <value>
        /// The shipping information.
        /// </value>
        [DataMember]
        [ProtoMember(150)]
        public string ShippingInformation { get; set; }

        /// <summary>
        /// Gets or sets the freight amount.
        /// </summary>
        /// <value>
        /// The freight amount.
        /// </value>
        [DataMember]
        [ProtoMember(160)]
        public decimal? FreightAmount { get; set; }

        /// <summary>
        /// Gets or sets the freight payable at.
        /// </summary>
        /// <value>
        /// The freight payable at.
        /// </value>
        [DataMember]
        [ProtoMember(170)]
        public string FreightPayableAt { get; set; }

        /// <summary>
        /// Gets or sets the place of issue.
        /// </summary>
        /// <value>
        /// The place of issue.
        /// </value>
        [DataMember]
        [ProtoMember(180)]
        public string PlaceOfIssue { get; set; }

        /// <summary>
        /// Gets or sets the number of original bills of lading.
        /// </summary>
        /// <value>
        /// The number of original bills of lading.
        /// </value>
        [DataMember]
        [ProtoMember(190)]
        public int? NumberOfOriginalBillsOfLading { get; set; }

        /// <summary>
        /// Gets or sets the date of issue.
        /// </summary>
        /// <value>
        /// The date of issue.
        /// </value>
        [DataMember]
        [ProtoMember(200)]
        public DateTime? DateOfIssue { get; set; }

        /// <summary>
        /// Gets or sets the delivery instructions.
        /// </summary>
        /// <value>
        /// The delivery instructions.
        /// </value>
        [DataMember]
        [ProtoMember(210)]
        public string DeliveryInstructions { get; set; }

        /// <summary>
        /// Gets or sets the forwarders name and address.
        /// </summary>
        /// <value>
        /// The forwarders name and address.
        /// </value>
        [DataMember]
        [ProtoMember(220)]
        public string ForwardersNameAndAddress { get; set; }

        /// <summary>
        /// Gets or sets the transport details.
        /// </summary>
        /// <value>
        /// The transport details.
        /// </value>
        [DataMember]
        [ProtoMember(230)]
        public string TransportDetails { get; set; }

        /// <summary>
        /// Gets or sets the international carrier.
        /// </summary>
        /// <value>
        /// The international carrier.
        /// </value>
        [DataMember]
        [ProtoMember(240)]
        public string InternationalCarrier { get; set; }

        /// <summary>
        /// Gets or sets the size and type of the container.
        /// </summary>
        /// <value>
        /// The size and type of the container.
        /// </value>
        [DataMember]
        [ProtoMember(250)]
        public string ContainerSizeAndType { get; set; }

        /// <summary>
        /// Gets or sets the total gross weight of goods.
        /// </summary>
        /// <value>
        /// The total gross weight of goods.
        /// </value>
        [DataMember]
        [ProtoMember(260)]
        public decimal? TotalGrossWeightOfGoods { get; set; }

        /// <summary>
        /// Gets or sets the total cube of goods.
        /// </summary>
        /// <value>
        /// The total cube of goods.
        /// </value>
        [DataMember]
        [ProtoMember(270)]
        public decimal? TotalCubeOfGoods { get; set; }

        /// <summary>
        /// Gets or sets the tare kilos.
        /// </summary>
        /// <value>
        /// The tare kilos.
        /// </value>
        [DataMember]
        [ProtoMember(280)]
        public decimal? TareKilos { get; set; }

        /// <summary>
        /// Gets or sets the total gross weight including tare.
        /// </summary>
        /// <value>
        /// The total gross weight including tare.
        /// </value>
        [DataMember]
        [ProtoMember(290)]
        public decimal? TotalGrossWeightIncludingTare { get; set; }

        /// <summary>
        /// Gets or sets the booking number.
        /// </summary>
        /// <value>
        /// The booking number.
        /// </value>
        [DataMember]
        [ProtoMember(300)]
        public string BookingNumber { get; set; }

        /// <summary>
        /// Gets or sets the container or vehicle registration number.
        /// </summary>
        /// <value>
        /// The container or vehicle registration number.
        /// </value>
        [DataMember]
        [ProtoMember(310)]
        public string ContainerOrVehicleRegistrationNumber { get; set; }

        /// <summary>
        /// Gets or sets the seal numbers.
        /// </summary>
        /// <value>
        /// The seal numbers.
        /// </value>
        [DataMember]
        [ProtoMember(320)]
        public string SealNumbers { get; set; }

        /// <summary>
        /// Gets or sets the hauliers name.
        /// </summary>
        /// <value>
        /// The hauliers name.
        /// </value>
        [DataMember]
        [ProtoMember(330)]
        public string HauliersName { get; set; }

        /// <summary>
        /// Gets or sets the vehicle registration number.
        /// </summary>
        /// <value>
        /// The vehicle registration number.
        /// </value>
        [DataMember]
        [ProtoMember(340)]
        public string VehicleRegistrationNumber { get; set; }

        /// <summary>
        /// Gets or sets the DocumentType.
        /// </summary>
        /// <value>
        /// The DocumentType.
        /// </value>
        [DataMember]
        [ProtoMember(350)]
        public int DocumentType { get; set; }

        /// <summary>
        /// Gets or sets the DocumentTypeDescription.
        /// </summary>
        /// <value>
        /// The DocumentTypeDescription.
        /// </value>
        [DataMember]
        [ProtoMember(360)]
        public string DocumentTypeDescription { get; set; }

        /// <summary>
        /// Gets or sets the CargoInsurance.
        /// </summary>
        /// <value>
        /// The CargoInsurance.
        /// </value>
        [DataMember]
        [ProtoMember(370)]
        public int CargoInsurance { get; set; }

        /// <summary>
        /// Gets or sets the CargoInsuranceDescription.
        /// </summary>
        /// <value>
        /// The CargoInsuranceDescription.
        /// </value>
        [DataMember]
        [ProtoMember(380)]
        public string CargoInsuranceDescription { get; set; }

        /// <summary>
        /// Gets or sets the NameOfContact.
        /// </summary>
        /// <value>
        /// The NameOfContact.
        /// </value>
        [DataMember]
        [ProtoMember(390)]
        public string NameOfContact { get; set; }

        /// <summary>
        /// Gets or sets the NameAndTelephoneNumberOfCompany.
        /// </summary>
        /// <value>
        /// The NameAndTelephoneNumberOfCompany.
        /// </value>
        [DataMember]
        [ProtoMember(400)]
        public string NameAndTelephoneNumberOfCompany { get; set; }

        /// <summary>
        /// Gets or sets IsExpressBillOfLading.
        /// </summary>
        /// <value>
        /// The IsExpressBillOfLading.
        /// </value>
        [DataMember]
        [ProtoMember(410)]
        public bool IsExpressBillOfLading { get; set; }
    }
}
