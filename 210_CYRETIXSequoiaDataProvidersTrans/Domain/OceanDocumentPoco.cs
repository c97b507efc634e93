/*
 * Maps one row of [Transportation].[OceanDocument], holding the fields of an ocean shipping
 * document: bill of lading numbers, parties, references, ports, freight, container, haulage and
 * issue details. The class has no logic; PetaPoco reads and writes each property through its
 * Column attribute. Because autoIncrement is false, the caller must set OceanDocumentId before
 * insert. Each party is a single name-and-address string, so no structure inside it is kept here.
 */
using PetaPoco;
using System;

namespace CYRETIX.Sequoia.DataProviders.Transportation.PetaPoco.Domain
{
    [TableName("[Transportation].[OceanDocument]")]
    [PrimaryKey("OceanDocumentId", autoIncrement = false)]
    public class OceanDocumentPoco
    {
        [Column("OceanDocumentID")]
        public Guid OceanDocumentId { get; set; }

        [Column("HouseBillOfLadingNumber")]
        public string HouseBillOfLadingNumber { get; set; }

        [Column("MasterBillOfLadingNumber")]
        public string MasterBillOfLadingNumber { get; set; }

        [Column("ShipperNameAndAddress")]
        public string ShipperNameAndAddress { get; set; }

        [Column("ConsigneeNameAndAddress")]
        public string ConsigneeNameAndAddress { get; set; }

        [Column("NotifyPartyNameAndAddress")]
        public string NotifyPartyNameAndAddress { get; set; }

        [Column("CustomsReference")]
        public string CustomsReference { get; set; }

        [Column("ShippersReference")]
        public string ShippersReference { get; set; }

        [Column("ForwardersReference")]
        public string ForwardersReference { get; set; }

        [Column("PlaceOfReceipt")]
        public string PlaceOfReceipt { get; set; }

        [Column("OceanVessel")]
        public string OceanVessel { get; set; }

        [Column("PortOfLoading")]
        public string PortOfLoading { get; set; }

        [Column("PortOfDischarge")]
        public string PortOfDischarge { get; set; }

        [Column("PlaceOfDelivery")]
        public string PlaceOfDelivery { get; set; }

        [Column("ShippingInformation")]
        public string ShippingInformation { get; set; }

        /// <summary>
        /// FreightAmount is a nullable decimal, so NULL can be told apart from 0. FreightPayableAt
        /// is free text and is not checked against any place list.
        /// </summary>
        [Column("FreightAmount")]
        public Nullable<decimal> FreightAmount { get; set; }

        [Column("FreightPayableAt")]
        public string FreightPayableAt { get; set; }

        [Column("PlaceOfIssue")]
        public string PlaceOfIssue { get; set; }

        /// <summary>
        /// The count of original bills is a nullable int with no range check, so any integer or
        /// NULL is stored.
        /// </summary>
        [Column("NumberOfOriginalBillsOfLading")]
        public Nullable<int> NumberOfOriginalBillsOfLading { get; set; }

        /// <summary>
        /// DateOfIssue is a nullable DateTime, unlike the string ExecutedOnDate that AirWaybillPoco
        /// uses.
        /// </summary>
        [Column("DateOfIssue")]
        public Nullable<DateTime> DateOfIssue { get; set; }

        [Column("DeliveryInstructions")]
        public string DeliveryInstructions { get; set; }

        [Column("ForwardersNameAndAddress")]
        public string ForwardersNameAndAddress { get; set; }

        [Column("TransportDetails")]
        public string TransportDetails { get; set; }

        [Column("InternationalCarrier")]
        public string InternationalCarrier { get; set; }

        [Column("ContainerSizeAndType")]
        public string ContainerSizeAndType { get; set; }

        /// <summary>
        /// The weight and cube columns are stored independently. For example,
        /// TotalGrossWeightOfGoods 1000 and TareKilos 2200 do not make
        /// TotalGrossWeightIncludingTare 3200 here; it holds whatever was assigned.
        /// </summary>
        [Column("TotalGrossWeightOfGoods")]
        public Nullable<decimal> TotalGrossWeightOfGoods { get; set; }

        [Column("TotalCubeOfGoods")]
        public Nullable<decimal> TotalCubeOfGoods { get; set; }

        [Column("TareKilos")]
        public Nullable<decimal> TareKilos { get; set; }

        [Column("TotalGrossWeightIncludingTare")]
        public Nullable<decimal> TotalGrossWeightIncludingTare { get; set; }

        [Column("BookingNumber")]
        public string BookingNumber { get; set; }

        /// <summary>
        /// ContainerOrVehicleRegistrationNumber and VehicleRegistrationNumber are separate columns.
        /// This class copies nothing between them.
        /// </summary>
        [Column("ContainerOrVehicleRegistrationNumber")]
        public string ContainerOrVehicleRegistrationNumber { get; set; }

        [Column("SealNumbers")]
        public string SealNumbers { get; set; }

        [Column("HauliersName")]
        public string HauliersName { get; set; }

        [Column("VehicleRegistrationNumber")]
        public string VehicleRegistrationNumber { get; set; }

        /// <summary>
        /// DocumentType and CargoInsurance are raw non-nullable ints with no enum here, so they are
        /// written as 0 when unset.
        /// </summary>
        [Column("DocumentType")]
        public int DocumentType { get; set; }

        [Column("CargoInsurance")]
        public int CargoInsurance { get; set; }

        /// <summary>
        /// IsExpressBillOfLading is non-nullable and is written as false unless set.
        /// </summary>
        [Column("IsExpressBillOfLading")]
        public bool IsExpressBillOfLading { get; set; }
    }
}
