/*
 * Defines one flat row of an audit report that pairs an item's arrival in the warehouse with a
 * removal against it. A single record therefore carries the received and remaining quantity, mass
 * and value, the tariff and valuation details, and the removal, declaration and duty figures. The
 * class has no behaviour and only carries data between service and client. It is marked for both
 * DataContractSerializer and protobuf-net. Each ProtoMember number is the field's tag on the
 * protobuf wire, and each DataMember with no Name is keyed by its property name. Renumbering a tag
 * or renaming a property therefore breaks any reader built against the current contract.
 */
using System;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CustomsWarehousingService.Dto
{
    [DataContract]
    [ProtoContract]
    public class AuditReportRowDto
    {
        /// <summary>
        /// Tags step by ten, so a new field can be slotted between two neighbours without
        /// renumbering. Any new member needs a tag that no other member of this class uses.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string StockHeaderNumber { get; set; }
        [DataMember]
        [ProtoMember(20)]
        public string StockLotNumber { get; set; }
        [DataMember]
        [ProtoMember(30)]
        public string ProductCode { get; set; }
        [DataMember]
        [ProtoMember(40)]
        public string Sku { get; set; }
        [DataMember]
        [ProtoMember(50)]
        public string SerialNumber { get; set; }
        [DataMember]
        [ProtoMember(60)]
        public string GoodsDescription { get; set; }
        [DataMember]
        [ProtoMember(70)]
        public string PurchaseOrder { get; set; }
        [DataMember]
        [ProtoMember(80)]
        public string InvoiceNumber { get; set; }
        /// <summary>
        /// IntoWarehouseDateTime is not nullable, so a row always holds an arrival time. If it is
        /// never set, the client reads the DateTime default, DateTime.MinValue.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public DateTime IntoWarehouseDateTime { get; set; }
        [DataMember]
        [ProtoMember(100)]
        public string Owner { get; set; }
        [DataMember]
        [ProtoMember(110)]
        public string WarehouseSite { get; set; }
        /// <summary>
        /// The original-versus-remaining pairs from here to ItemGrossMassRemaining are nullable, so
        /// null means no figure rather than zero. protobuf-net leaves a null field out of the
        /// message, and the reader gets null back.
        /// </summary>
        [DataMember]
        [ProtoMember(120)]
        public decimal? QuantityIntoWarehouse { get; set; }
        [DataMember]
        [ProtoMember(130)]
        public decimal? QuantityRemaining { get; set; }
        [DataMember]
        [ProtoMember(140)]
        public decimal? ValueIntoWarehouse { get; set; }
        [DataMember]
        [ProtoMember(150)]
        public decimal? ValueRemaining { get; set; }
        [DataMember]
        [ProtoMember(160)]
        public decimal? ItemNetMass { get; set; }
        [DataMember]
        [ProtoMember(170)]
        public decimal? ItemNetMassRemaining { get; set; }
        [DataMember]
        [ProtoMember(180)]
        public decimal? ItemGrossMass { get; set; }
        [DataMember]
        [ProtoMember(190)]
        public decimal? ItemGrossMassRemaining { get; set; }
        [DataMember]
        [ProtoMember(200)]
        public string Currency { get; set; }
        /// <summary>
        /// UnitPrice is a plain decimal, like RemovalQuantity and Value further down. An unset
        /// price reads as 0 and cannot be told apart from a real zero price.
        /// </summary>
        [DataMember]
        [ProtoMember(210)]
        public decimal UnitPrice { get; set; }
        [DataMember]
        [ProtoMember(220)]
        public string DispatchCountryCode { get; set; }
        [DataMember]
        [ProtoMember(230)]
        public string CommodityCode { get; set; }
        [DataMember]
        [ProtoMember(240)]
        public string CommodityAdditionalCode { get; set; }
        [DataMember]
        [ProtoMember(250)]
        public string OriginCountryCode { get; set; }
        [DataMember]
        [ProtoMember(260)]
        public string PreferenceCode { get; set; }
        [DataMember]
        [ProtoMember(270)]
        public string QuotaOrderNumber { get; set; }
        [DataMember]
        [ProtoMember(280)]
        public string ValuationMethod { get; set; }
        [DataMember]
        [ProtoMember(290)]
        public decimal? ItemThirdQuantity { get; set; }
        [DataMember]
        [ProtoMember(300)]
        public string ValuationAdjustmentCode { get; set; }
        [DataMember]
        [ProtoMember(310)]
        public decimal? ValuationAdjustmentPercentage { get; set; }
        [DataMember]
        [ProtoMember(320)]
        public string VatRateCode { get; set; }
        [DataMember]
        [ProtoMember(330)]
        public string CustomerReference { get; set; }
        [DataMember]
        [ProtoMember(340)]
        public string DutyStatus { get; set; }
        /// <summary>
        /// If the removal fields are left unset, RemovalDate stays null while RemovalQuantity and
        /// Value read 0. Readers should test the date rather than the amounts to see whether a
        /// removal is present.
        /// </summary>
        [DataMember]
        [ProtoMember(350)]
        public DateTime? RemovalDate { get; set; }
        [DataMember]
        [ProtoMember(360)]
        public string StockRemovalReference { get; set; }
        [DataMember]
        [ProtoMember(370)]
        public decimal RemovalQuantity { get; set; }
        [DataMember]
        [ProtoMember(380)]
        public decimal Value { get; set; }
        [DataMember]
        [ProtoMember(390)]
        public decimal? NetMass { get; set; }
        [DataMember]
        [ProtoMember(400)]
        public decimal? GrossMass { get; set; }
        [DataMember]
        [ProtoMember(410)]
        public string RemovalCpcCode { get; set; }
        [DataMember]
        [ProtoMember(420)]
        public string RemovalCustomer { get; set; }
        [DataMember]
        [ProtoMember(430)]
        public string StockRemovalDestinationCode { get; set; }
        [DataMember]
        [ProtoMember(440)]
        public string EntryDetails { get; set; }
        [DataMember]
        [ProtoMember(450)]
        public string DeclarationUcr { get; set; }
        [DataMember]
        [ProtoMember(460)]
        public string DeclarationUcrPartNumber { get; set; }
        /// <summary>
        /// InvoiceExchangeRate is a double while the money fields are decimal. Changing either type
        /// alters how protobuf-net encodes the field, so clients built on the current types would
        /// no longer read it.
        /// </summary>
        [DataMember]
        [ProtoMember(470)]
        public double? InvoiceExchangeRate { get; set; }
        [DataMember]
        [ProtoMember(480)]
        public decimal? CustomsValue { get; set; }
        [DataMember]
        [ProtoMember(490)]
        public decimal? LicenseValue { get; set; }
        [DataMember]
        [ProtoMember(500)]
        public decimal? ValueForVat { get; set; }
        [DataMember]
        [ProtoMember(510)]
        public decimal? Duty { get; set; }
        [DataMember]
        [ProtoMember(520)]
        public decimal? DutyRate { get; set; }
        [DataMember]
        [ProtoMember(530)]
        public decimal? Vat { get; set; }
        [DataMember]
        [ProtoMember(540)]
        public decimal? VatRate { get; set; }
        [DataMember]
        [ProtoMember(550)]
        public decimal? OtherRevenue { get; set; }
        /// <summary>
        /// DeclarationItemNumber is the only integer field and it is nullable, so a missing item
        /// number arrives as null, not 0.
        /// </summary>
        [DataMember]
        [ProtoMember(560)]
        public int? DeclarationItemNumber { get; set; }
        [DataMember]
        [ProtoMember(570)]
        public string TraderReference { get; set; }
        [DataMember]
        [ProtoMember(580)]
        public string FirstDefermentNumber { get; set; }
        [DataMember]
        [ProtoMember(590)]
        public string SecondDefermentNumber { get; set; }
        /// <summary>
        /// Warehouse has the highest tag, 600. New fields should take higher tags, because protobuf
        /// readers skip tags they do not know and older clients keep working.
        /// </summary>
        [DataMember]
        [ProtoMember(600)]
        public string Warehouse { get; set; }
    }
}
