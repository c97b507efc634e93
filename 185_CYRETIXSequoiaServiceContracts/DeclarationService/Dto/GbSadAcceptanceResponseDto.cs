/*
 * Carries the full acceptance reply for one declaration: arrival, acceptance, entry and departure
 * times, entry identifiers, revenue and tax totals, and charges that each come with a currency
 * lookup and an exchange rate. Nested lists hold item, tax line, amendment and
 * accounting-rejection responses, and one warehousing response may be attached. WCF data contracts
 * and protobuf-net both serialise the type, and for protobuf-net each ProtoMember number is the
 * wire tag, so existing numbers have to stay fixed for old and new peers to read each other.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;
using CYRETIX.Sequoia.Service.Contracts;
using CYRETIX.Sequoia.Service.Contracts.LookupService.Dto;

namespace CYRETIX.Sequoia.Service.Contracts.DeclarationService.Dto
{
    /// <summary>
    /// Nearly every scalar is nullable, so null marks a value the reply did not give, which is
    /// different from zero or a default date.
    /// </summary>
    [DataContract,
     ProtoContract]
    public class GbSadAcceptanceResponseDto
    {
        [DataMember, ProtoMember(10)]
        public Guid SadAcceptanceResponseId { get; set; }

        [DataMember, ProtoMember(20)]
        public string AcceptanceEpuNumber { get; set; }

        [DataMember, ProtoMember(30)]
        public DateTime? ArrivalTime { get; set; }

        [DataMember, ProtoMember(40)]
        public DateTime? AcceptanceTime { get; set; }

        [DataMember, ProtoMember(50)]
        public string DeclarantTraderIdentity { get; set; }

        /// <summary>
        /// Each charge block keeps an amount, a currency lookup and an exchange rate in separate
        /// members; for the declaration itself there is a currency and a rate but no amount.
        /// </summary>
        [DataMember, ProtoMember(60)]
        public CurrencyLookupDto DeclarationCurrency { get; set; }

        [DataMember, ProtoMember(70)]
        public decimal? DeclarationExchangeRate { get; set; }

        [DataMember, ProtoMember(80)]
        public DateTime? DepartureTime { get; set; }

        /// <summary>
        /// Tag 85 falls in the gap between 80 and 90; steps of ten leave room to add members
        /// without renumbering existing tags.
        /// </summary>
        [DataMember, ProtoMember(85)]
        public string InventoryConsignmentRef { get; set; }

        /// <summary>
        /// This rate goes with InvoiceDiscount and InvoiceDiscountCurrency at tags 240 and 250; tag
        /// numbers need not follow that grouping or the order of the source.
        /// </summary>
        [DataMember, ProtoMember(90)]
        public decimal? InvoiceDiscountExchangeRate { get; set; }

        [DataMember, ProtoMember(100)]
        public DateTime? EntryTime { get; set; }

        [DataMember, ProtoMember(110)]
        public string EntryNumber { get; set; }

        [DataMember, ProtoMember(120)]
        public string EntryType { get; set; }

        [DataMember, ProtoMember(130)]
        public string EntryEpuNumber { get; set; }

        [DataMember, ProtoMember(140)]
        public string EntryVersionNumber { get; set; }

        [DataMember, ProtoMember(150)]
        public CurrencyLookupDto FreightChargeCurrency { get; set; }

        [DataMember, ProtoMember(160)]
        public decimal? FreightChargeExchangeRate { get; set; }

        /// <summary>
        /// A shed lookup holds the goods location code, while the port and the EPU number sit in
        /// the next two members.
        /// </summary>
        [DataMember, ProtoMember(170)]
        public ShedLookupDto GoodsLocationCode { get; set; }

        [DataMember, ProtoMember(180)]
        public UnLocationLookupDto GoodsLocationPort { get; set; }

        [DataMember, ProtoMember(190)]
        public string GoodsLocationEpuNumber { get; set; }

        [DataMember, ProtoMember(200)]
        public CurrencyLookupDto InsuranceCurrency { get; set; }

        [DataMember, ProtoMember(210)]
        public decimal? InsuranceExchangeRate { get; set; }

        [DataMember, ProtoMember(220)]
        public CurrencyLookupDto InvoiceCurrency { get; set; }

        [DataMember, ProtoMember(230)]
        public decimal? InvoiceExchangeRate { get; set; }

        [DataMember, ProtoMember(240)]
        public decimal? InvoiceDiscount { get; set; }

        [DataMember, ProtoMember(250)]
        public CurrencyLookupDto InvoiceDiscountCurrency { get; set; }

        /// <summary>
        /// Tag 255 is another number inserted into a gap, between 250 and 260.
        /// </summary>
        [DataMember, ProtoMember(255)]
        public string MovementReference { get; set; }

        [DataMember, ProtoMember(260)]
        public string Mrn { get; set; }

        [DataMember, ProtoMember(270)]
        public decimal? OtherCharges { get; set; }

        [DataMember, ProtoMember(280)]
        public CurrencyLookupDto OtherChargesCurrency { get; set; }

        [DataMember, ProtoMember(290)]
        public decimal? OtherChargesExchangeRate { get; set; }

        /// <summary>
        /// Only a currency is held here, with no exchange rate member of its own.
        /// </summary>
        [DataMember, ProtoMember(300)]
        public CurrencyLookupDto ResponseCurrency { get; set; }

        [DataMember, ProtoMember(310)]
        public decimal? RevenuePayable { get; set; }

        [DataMember, ProtoMember(320)]
        public EntryRouteLookupDto EntryRoute { get; set; }

        [DataMember, ProtoMember(330)]
        public StatusOfExportEntryLookupDto StatusOfExportEntry { get; set; }

        /// <summary>
        /// From here on, duty, VAT and revenue figures are separate nullable amounts; the type
        /// derives none of them from the others.
        /// </summary>
        [DataMember, ProtoMember(340)]
        public decimal? CustomsValueForDuty { get; set; }

        [DataMember, ProtoMember(350)]
        public decimal? DeferedRevenue { get; set; }

        [DataMember, ProtoMember(360)]
        public decimal? CustomsDutyPayable { get; set; }

        [DataMember, ProtoMember(370)]
        public decimal? ImmediateRevenue { get; set; }

        [DataMember, ProtoMember(380)]
        public decimal? VatPayable { get; set; }

        [DataMember, ProtoMember(390)]
        public decimal? VatValueForDuty { get; set; }

        [DataMember, ProtoMember(400)]
        public decimal? VatAdjustment { get; set; }

        [DataMember, ProtoMember(410)]
        public CurrencyLookupDto VatAdjustmentCurrency { get; set; }

        [DataMember, ProtoMember(420)]
        public decimal? VatAdjustmentExchangeRate { get; set; }

        [DataMember, ProtoMember(430)]
        public decimal? DutyPaid { get; set; }

        [DataMember, ProtoMember(440)]
        public decimal? VatPaid { get; set; }

        [DataMember, ProtoMember(450)]
        public decimal? OtherRevenuePaid { get; set; }

        [DataMember, ProtoMember(460)]
        public decimal? RevenuePaid { get; set; }

        [DataMember, ProtoMember(470)]
        public string IcsCode { get; set; }

        [DataMember, ProtoMember(480)]
        public decimal? AirTransportCost { get; set; }

        [DataMember, ProtoMember(490)]
        public decimal? FreightCharge { get; set; }

        [DataMember, ProtoMember(500)]
        public decimal? Insurance { get; set; }

        [DataMember, ProtoMember(510)]
        public decimal? InvoiceTotal { get; set; }

        [DataMember, ProtoMember(520)]
        public DateTime? LatestPresentationTime { get; set; }

        [DataMember, ProtoMember(530)]
        public DateTime? ProgressPermissionTime { get; set; }

        [DataMember, ProtoMember(540)]
        public string SubmittingTurn { get; set; }

        [DataMember, ProtoMember(550)]
        public string EntryIdentifier { get; set; }

        [DataMember, ProtoMember(560)]
        public string UserReference { get; set; }

        [DataMember, ProtoMember(570)]
        public string Reason { get; set; }

        [DataMember, ProtoMember(580)]
        public string ReportTypeCode { get; set; }

        [DataMember, ProtoMember(590)]
        public string ReportTypeDescription { get; set; }

        /// <summary>
        /// A single nested response, left null by the constructor unless it is set.
        /// </summary>
        [DataMember, ProtoMember(600)]
        public GbDeclarationWarehousingResponseDto DeclarationWarehousingResponse { get; set; }

        [DataMember, ProtoMember(610)]
        public IList<GbAmendmentResponseDto> AmendmentResponses { get; set; }

        [DataMember, ProtoMember(620)]
        public IList<GbItemResponseDto> ItemResponses { get; set; }

        [DataMember, ProtoMember(630)]
        public IList<GbTaxlineResponseDto> TaxlineResponses { get; set; }

        [DataMember, ProtoMember(640)]
        public IList<GbAccountingRejectionDto> AccountingRejections { get; set; }

        /// <summary>
        /// Gives each of the four lists an empty instance, so code that builds a reply can add
        /// entries at once; the warehousing response is not created here. DataContractSerializer
        /// does not run constructors, so after WCF deserialisation a list that was absent from the
        /// message can be null. Protobuf-net runs this constructor and adds received entries to
        /// these lists.
        /// </summary>
        public GbSadAcceptanceResponseDto()
        {
            ItemResponses = new List<GbItemResponseDto>();
            TaxlineResponses = new List<GbTaxlineResponseDto>();
            AmendmentResponses = new List<GbAmendmentResponseDto>();
            AccountingRejections = new List<GbAccountingRejectionDto>();
        }
    }
}
