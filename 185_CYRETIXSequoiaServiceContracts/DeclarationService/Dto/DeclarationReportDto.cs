/*
 * Carries one flat report row for a declaration across a service boundary, in a form that both
 * WCF's data contract serializer and protobuf-net can write and read. Each public property is
 * marked twice. [DataMember] puts it in the data contract under its property name, and
 * [ProtoMember(n)] gives it the numeric tag that protobuf-net writes. The two formats are
 * therefore wired up separately and break for different reasons. Most values are strings or
 * nullable numbers and dates, where null means no value was set; a few are plain value types. The
 * constructor starts seven collection properties as empty lists.
 */
namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// Both attributes are needed. Without [DataContract] the data contract serializer would not
    /// use the [DataMember] opt-in, and without [ProtoContract] protobuf-net will not treat the
    /// class as a message. No Name or Namespace is given, so the data contract name comes from the
    /// class name and its CLR namespace; renaming or moving the class changes that contract.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class DeclarationReportDto
    {
        /// <summary>
        /// In protobuf data the tag number, not the name, identifies a field. Changing a tag, or
        /// giving a number another property used to hold, makes data written under the old number
        /// land in the wrong property or be dropped. Renaming a property leaves protobuf untouched
        /// but changes the data contract element name.
        /// </summary>
        [DataMember]
        [ProtoMember(5)]
        public System.Guid DeclarationId { get; set; }

        [DataMember]
        [ProtoMember(10)]
        public string FirstDefermentNumber { get; set; }

        [DataMember]
        [ProtoMember(15)]
        public string SecondDefermentNumber { get; set; }

        /// <summary>
        /// The data contract serializer writes a null here as a nil element, and protobuf-net
        /// leaves it out; both read it back as null. That is how a declaration with no such time is
        /// told apart from one with a real value, which a default DateTime could not do.
        /// </summary>
        [DataMember]
        [ProtoMember(20)]
        public System.Nullable<System.DateTime> AcceptanceTime { get; set; }

        [DataMember]
        [ProtoMember(25)]
        public System.Nullable<decimal> SupplementaryUnits { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public System.Nullable<decimal> AirTransportCosts { get; set; }

        /// <summary>
        /// Tag 32 falls between 30 and 35. Tags only need to be positive and unique within this
        /// class, not evenly spaced, as 417 and the steps of ten from 530 onward also show.
        /// </summary>
        [DataMember]
        [ProtoMember(32)]
        public string CustomerName { get; set; }

        [DataMember]
        [ProtoMember(35)]
        public string TaricCommodityCode { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string Consignee { get; set; }

        [DataMember]
        [ProtoMember(45)]
        public string ConsigneeEori { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string ConsigneeName { get; set; }

        [DataMember]
        [ProtoMember(55)]
        public string ConsignorEori { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string ConsignorName { get; set; }

        [DataMember]
        [ProtoMember(65)]
        public string DeclarantEori { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string DeclarantName { get; set; }

        [DataMember]
        [ProtoMember(75)]
        public string CustomsProcedureCode { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public System.Nullable<System.DateTime> DeclarationCreatedOn { get; set; }

        /// <summary>
        /// The tags go from 80 to 90 at this property; a new member may take any number that no
        /// other property in this class already uses.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public string DeclarationType { get; set; }

        [DataMember]
        [ProtoMember(95)]
        public string DeclarationRepresentation { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string Destination { get; set; }

        [DataMember]
        [ProtoMember(105)]
        public string DestinationCountryCode { get; set; }

        /// <summary>
        /// Amount, currency and exchange rate are separate properties here, and likewise for
        /// freight, insurance, invoice, other charges and VAT adjustment. This class does no
        /// conversion and does not check that a rate goes with its amount. Each value is exactly
        /// what the sender set, and any of them can be null on its own.
        /// </summary>
        [DataMember]
        [ProtoMember(110)]
        public System.Nullable<decimal> DiscountAmount { get; set; }

        [DataMember]
        [ProtoMember(115)]
        public string DiscountCurrency { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public System.Nullable<decimal> DiscountExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(125)]
        public System.Nullable<decimal> DiscountPercent { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public string DispatchCountryCode { get; set; }

        [DataMember]
        [ProtoMember(135)]
        public string DeclarationUcr { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public string DeclarationUcrPartNumber { get; set; }

        [DataMember]
        [ProtoMember(145)]
        public string EntryReference { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public string EntryType { get; set; }

        [DataMember]
        [ProtoMember(155)]
        public string ExitOfficeCode { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public string FreightApportionmentCode { get; set; }

        [DataMember]
        [ProtoMember(165)]
        public System.Nullable<decimal> FreightChargeAmount { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public string FreightChargeCurrency { get; set; }

        [DataMember]
        [ProtoMember(175)]
        public System.Nullable<decimal> FreightChargeExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public System.Nullable<decimal> GrossWeight { get; set; }

        [DataMember]
        [ProtoMember(185)]
        public string InlandTransportMode { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public System.Nullable<decimal> InsuranceAmount { get; set; }

        [DataMember]
        [ProtoMember(195)]
        public string InsuranceCurrency { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public System.Nullable<decimal> InsuranceExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(205)]
        public string InvoiceAmountCurrency { get; set; }

        [DataMember]
        [ProtoMember(210)]
        public System.Nullable<decimal> InvoiceAmount { get; set; }

        [DataMember]
        [ProtoMember(215)]
        public System.Nullable<decimal> ItemCustomsValue { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public System.Nullable<decimal> ItemCustomsDuty { get; set; }

        [DataMember]
        [ProtoMember(225)]
        public System.Nullable<decimal> ItemCustomsDutyRate { get; set; }

        /// <summary>
        /// Unlike most numbers here this is a plain int. When it is not set it reads as 0 in both
        /// formats, so 0 cannot be told apart from an item that was never given a number.
        /// </summary>
        [DataMember]
        [ProtoMember(230)]
        public int ItemNumber { get; set; }

        [DataMember]
        [ProtoMember(235)]
        public System.Nullable<decimal> ItemLicenseValue { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public System.Nullable<decimal> ItemOtherRevenue { get; set; }

        [DataMember]
        [ProtoMember(245)]
        public System.Nullable<decimal> ItemPrice { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public System.Nullable<decimal> ItemVat { get; set; }

        [DataMember]
        [ProtoMember(255)]
        public System.Nullable<decimal> VatPayable { get; set; }

        [DataMember]
        [ProtoMember(260)]
        public System.Nullable<decimal> ItemVatRate { get; set; }

        [DataMember]
        [ProtoMember(265)]
        public string JobReference { get; set; }

        [DataMember]
        [ProtoMember(270)]
        public string AirportOfLoadingCode { get; set; }

        [DataMember]
        [ProtoMember(275)]
        public string Mode { get; set; }

        [DataMember]
        [ProtoMember(280)]
        public System.Nullable<decimal> NetMass { get; set; }

        [DataMember]
        [ProtoMember(285)]
        public string OriginCountryCode { get; set; }

        [DataMember]
        [ProtoMember(290)]
        public string Origin { get; set; }

        [DataMember]
        [ProtoMember(295)]
        public System.Nullable<decimal> OtherChargesDeductionsAmount { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string OtherChargesDeductionsCurrency { get; set; }

        [DataMember]
        [ProtoMember(305)]
        public System.Nullable<decimal> OtherChargesExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(310)]
        public string Packages { get; set; }

        [DataMember]
        [ProtoMember(315)]
        public string PreferenceCode { get; set; }

        [DataMember]
        [ProtoMember(320)]
        public string QuotaOrderNumber { get; set; }

        [DataMember]
        [ProtoMember(325)]
        public System.Nullable<decimal> RevenuePayable { get; set; }

        [DataMember]
        [ProtoMember(330)]
        public string EntryRoute { get; set; }

        [DataMember]
        [ProtoMember(335)]
        public string Shipper { get; set; }

        [DataMember]
        [ProtoMember(340)]
        public System.Nullable<decimal> StatisticalValue { get; set; }

        [DataMember]
        [ProtoMember(345)]
        public System.Nullable<decimal> ThirdQuantity { get; set; }

        [DataMember]
        [ProtoMember(350)]
        public System.Nullable<decimal> TotalCustomsValue { get; set; }

        [DataMember]
        [ProtoMember(355)]
        public System.Nullable<decimal> TotalDeferedRevenue { get; set; }

        [DataMember]
        [ProtoMember(360)]
        public System.Nullable<decimal> TotalDuty { get; set; }

        [DataMember]
        [ProtoMember(365)]
        public System.Nullable<decimal> TotalImmediateRevenue { get; set; }

        [DataMember]
        [ProtoMember(370)]
        public System.Nullable<decimal> TotalVat { get; set; }

        [DataMember]
        [ProtoMember(375)]
        public System.Nullable<decimal> TotalVatValue { get; set; }

        [DataMember]
        [ProtoMember(380)]
        public string TraderReference { get; set; }

        [DataMember]
        [ProtoMember(385)]
        public string TransportMode { get; set; }

        [DataMember]
        [ProtoMember(390)]
        public string Type { get; set; }

        [DataMember]
        [ProtoMember(395)]
        public System.Nullable<decimal> VatValueAdjustmentAmount { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string VatValueAdjustmentCurrency { get; set; }

        [DataMember]
        [ProtoMember(405)]
        public System.Nullable<decimal> VatAdjustmentExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(410)]
        public string UnDangerousGoods { get; set; }

        [DataMember]
        [ProtoMember(415)]
        public string AdditionalCode { get; set; }

        [DataMember]
        [ProtoMember(417)]
        public string AdditionalCode2 { get; set; }

        [DataMember]
        [ProtoMember(420)]
        public System.Nullable<decimal> InvoiceExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(425)]
        public string Description { get; set; }

        /// <summary>
        /// decimal? is the same type as the System.Nullable&lt;decimal&gt; spelled out above, and
        /// both serialize the same way.
        /// </summary>
        [DataMember]
        [ProtoMember(430)]
        public decimal? DutyPaid { get; set; }

        [DataMember]
        [ProtoMember(435)]
        public decimal? VatPaid { get; set; }

        [DataMember]
        [ProtoMember(440)]
        public decimal? OtherRevenuePaid { get; set; }

        [DataMember]
        [ProtoMember(445)]
        public decimal? RevenuePaid { get; set; }

        [DataMember]
        [ProtoMember(450)]
        public string MasterUcr { get; set; }

        [DataMember]
        [ProtoMember(455)]
        public string WarehouseId { get; set; }

        [DataMember]
        [ProtoMember(460)]
        public string ItemDispatchCountryCode { get; set; }

        [DataMember]
        [ProtoMember(465)]
        public string ItemDestinationCountryCode { get; set; }

        [DataMember]
        [ProtoMember(470)]
        public string ItemOriginCountryCode { get; set; }

        [DataMember]
        [ProtoMember(475)]
        public System.Nullable<System.DateTime> ModifiedOn { get; set; }

        [DataMember]
        [ProtoMember(480)]
        public string ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(485)]
        public string CreatedBy { get; set; }
        /// <summary>
        /// Unlike DeclarationCreatedOn and ModifiedOn, CreatedOn is not nullable. An unset value is
        /// DateTime.MinValue rather than null, and that is what a reader sees when the sender did
        /// not set it.
        /// </summary>
        [DataMember]
        [ProtoMember(490)]
        public System.DateTime CreatedOn { get; set; }

        /// <summary>
        /// HeaderAiStatements and ItemAiStatements share one element type, and HeaderDocuments and
        /// ItemDocuments share another. Only the property, and so its tag and contract name,
        /// separates header entries from item entries. Nothing in an element records which list it
        /// belongs to.
        /// </summary>
        [DataMember]
        [ProtoMember(495)]
        public System.Collections.Generic.IList<DeclarationReportAiStatementDto> HeaderAiStatements { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public System.Collections.Generic.IList<DeclarationReportProducedDocumentDto> HeaderDocuments { get; set; }

        [DataMember]
        [ProtoMember(505)]
        public System.Collections.Generic.IList<DeclarationReportAiStatementDto> ItemAiStatements { get; set; }

        [DataMember]
        [ProtoMember(510)]
        public System.Collections.Generic.IList<DeclarationReportProducedDocumentDto> ItemDocuments { get; set; }

        [DataMember]
        [ProtoMember(515)]
        public System.Collections.Generic.IList<DeclarationReportPreviousDocumentDto> ItemPreviousDocuments { get; set; }

        [DataMember]
        [ProtoMember(520)]
        public System.Collections.Generic.IList<DeclarationReportTaxLineDto> TaxLines { get; set; }

        [DataMember]
        [ProtoMember(525)]
        public System.Collections.Generic.IList<string> Containers { get; set; }

        [DataMember]
        [ProtoMember(530)]
        public string Master { get; set; }

        [DataMember]
        [ProtoMember(540)]
        public string House { get; set; }

        [DataMember]
        [ProtoMember(550)]
        public string SplitReference { get; set; }

        [DataMember]
        [ProtoMember(560)]
        public string GoodsLocation { get; set; }

        [DataMember]
        [ProtoMember(570)]
        public System.DateTime? TaxPointDate { get; set; }

        [DataMember]
        [ProtoMember(580)]
        public string Status { get; set; }

        /// <summary>
        /// Starting the lists empty means code that builds a report with new can call Add at once
        /// and loop over every list without null checks. protobuf-net runs this constructor by
        /// default and adds received items to the existing lists, so an empty list comes back empty
        /// rather than null. The data contract serializer does not run constructors, so on that
        /// path a list absent from the input stays null.
        /// </summary>
        public DeclarationReportDto()
        {
            // List<T> is only the starting value behind each IList property. Any code may assign
            // another IList, such as an array, on which Add would then throw
            // NotSupportedException.
            HeaderAiStatements = new List<DeclarationReportAiStatementDto>();
            HeaderDocuments = new List<DeclarationReportProducedDocumentDto>();
            ItemAiStatements = new List<DeclarationReportAiStatementDto>();
            ItemDocuments = new List<DeclarationReportProducedDocumentDto>();
            ItemPreviousDocuments = new List<DeclarationReportPreviousDocumentDto>();
            TaxLines = new List<DeclarationReportTaxLineDto>();
            Containers = new List<string>();
        }
    }
}
