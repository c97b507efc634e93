/*
 * Carries the report view of one customs declaration between services: job details, the parties
 * with their Eori, name and short code, references, invoice and cost figures, totals, per-item
 * details and audit fields. The attributes let both DataContractSerializer and protobuf-net
 * serialize the same object. DataContract matches members by property name, and protobuf matches
 * them by the ProtoMember number. The numbers mostly step by ten, which leaves gaps that 185 and
 * 321 to 326 fill. Most values are nullable, so a missing figure stays distinct from zero.
 */
namespace CYRETIX.Sequoia.Service.Contracts.CdsService.Dto
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.Serialization;
    using ProtoBuf;

    /// <summary>
    /// With no Name or Namespace set on DataContract, the contract name comes from the class name
    /// and its CLR namespace, so renaming either changes what DataContract peers expect.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CdsDeclarationReportDetailsDto
    {       
        /// <summary>
        /// Each ProtoMember number is this property's protobuf field key. If a number changes or is
        /// reused, existing payloads decode into the wrong property or are dropped, so keep the
        /// numbers fixed even when properties are renamed or reordered.
        /// </summary>
        [DataMember]
        [ProtoMember(10)]
        public string JobReference { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string JobType { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string JobMode { get; set; }

        /// <summary>
        /// Nullable, so an unknown creation time is sent as absent rather than as
        /// DateTime.MinValue; compare CreationDate below.
        /// </summary>
        [DataMember]
        [ProtoMember(40)]
        public DateTime? JobCreatedOn { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string JobOrigin { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string JobDestination { get; set; }

        /// <summary>
        /// Packages and gross weight are nullable here, unlike the non-nullable Packages in
        /// CdsDeclartionForCtcMovementDto.
        /// </summary>
        [DataMember]
        [ProtoMember(70)]
        public int? JobPackages { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public decimal? JobGrossWeight { get; set; }

        [DataMember]
        [ProtoMember(90)]
        public string JobCustomer { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string JobCustomerShortCode { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public string JobShipper { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public string JobShipperShortCode { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public string JobConsignee { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public string JobConsigneeShortCode { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public string Master { get; set; }

        [DataMember]
        [ProtoMember(160)]
        public string House { get; set; }

        [DataMember]
        [ProtoMember(170)]
        public string SplitReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public string EntryType { get; set; }

        /// <summary>
        /// Tag 185 sits between 180 and 190, so the tag order on the wire follows the numbers, not
        /// the order in which properties are declared.
        /// </summary>
        [DataMember]
        [ProtoMember(185)]
        public string LocalReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public string MovementReferenceNumber { get; set; }

        [DataMember]
        [ProtoMember(200)]
        public DateTime? DeclarationAcceptanceDate { get; set; }

        [DataMember]
        [ProtoMember(210)]
        public DateTime? TaxPointDate { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public string DeclarationType { get; set; }

        [DataMember]
        [ProtoMember(230)]
        public string TraderReference { get; set; }

        /// <summary>
        /// Exporter, importer, declarant, seller and buyer each use the same three string fields
        /// (Eori, name, short code); nothing here checks that they agree.
        /// </summary>
        [DataMember]
        [ProtoMember(240)]
        public string ExporterEori { get; set; }

        [DataMember]
        [ProtoMember(250)]
        public string ExporterName { get; set; }

        [DataMember]
        [ProtoMember(260)]
        public string ExporterShortCode { get; set; }

        [DataMember]
        [ProtoMember(270)]
        public string ImporterEori { get; set; }

        [DataMember]
        [ProtoMember(280)]
        public string ImporterName { get; set; }

        [DataMember]
        [ProtoMember(290)]
        public string ImporterShortCode { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public string DeclarantEori { get; set; }

        [DataMember]
        [ProtoMember(310)]
        public string DeclarantName { get; set; }

        [DataMember]
        [ProtoMember(320)]
        public string DeclarantShortCode { get; set; }

        /// <summary>
        /// Tags 321 to 326 fill the gap between DeclarantShortCode (320) and
        /// DeclarationRepresentation (330). Seller and buyer members therefore come between those
        /// two in protobuf order.
        /// </summary>
        [DataMember]
        [ProtoMember(321)]
        public string SellerEori { get; set; }

        [DataMember]
        [ProtoMember(322)]
        public string SellerName { get; set; }

        [DataMember]
        [ProtoMember(323)]
        public string SellerShortCode { get; set; }

        [DataMember]
        [ProtoMember(324)]
        public string BuyerEori { get; set; }

        [DataMember]
        [ProtoMember(325)]
        public string BuyerName { get; set; }

        [DataMember]
        [ProtoMember(326)]
        public string BuyerShortCode { get; set; }

        [DataMember]
        [ProtoMember(330)]
        public string DeclarationRepresentation { get; set; }

        [DataMember]
        [ProtoMember(340)]
        public string DispatchCountry { get; set; }

        [DataMember]
        [ProtoMember(350)]
        public string DestinationCountry { get; set; }

        [DataMember]
        [ProtoMember(360)]
        public string InvoiceCurrency { get; set; }

        /// <summary>
        /// The invoice total, its currency and its exchange rate are kept as separate values, and
        /// no conversion is done in this class.
        /// </summary>
        [DataMember]
        [ProtoMember(370)]
        public decimal? InvoiceTotal { get; set; }

        [DataMember]
        [ProtoMember(380)]
        public decimal? InvoiceExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(390)]
        public string TransportMode { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string InlandTransportMode { get; set; }

        [DataMember]
        [ProtoMember(410)]
        public string GoodsLocation { get; set; }

        [DataMember]
        [ProtoMember(420)]
        public string ExitOffice { get; set; }

        [DataMember]
        [ProtoMember(430)]
        public string DeclarationUcr { get; set; }

        [DataMember]
        [ProtoMember(440)]
        public string DeclarationUcrPart { get; set; }

        [DataMember]
        [ProtoMember(450)]
        public string MasterUcr { get; set; }

        [DataMember]
        [ProtoMember(460)]
        public string WarehouseIdentity { get; set; }

        [DataMember]
        [ProtoMember(470)]
        public string Containers { get; set; }

        [DataMember]
        [ProtoMember(480)]
        public string FirstDeferment { get; set; }

        [DataMember]
        [ProtoMember(490)]
        public string SecondDeferment { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string AirportOfLoading { get; set; }

        [DataMember]
        [ProtoMember(510)]
        public decimal? AirTransportCosts { get; set; }

        /// <summary>
        /// Freight, discount, insurance, other and VAT adjustment each carry a currency string, a
        /// nullable amount and a nullable exchange rate. Discount also has a percentage, and
        /// nothing here chooses between the amount and the percentage.
        /// </summary>
        [DataMember]
        [ProtoMember(520)]
        public string FreightChargesCurrency { get; set; }

        [DataMember]
        [ProtoMember(530)]
        public decimal? FreightCharges { get; set; }

        [DataMember]
        [ProtoMember(540)]
        public decimal? FreightChargesExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(550)]
        public string FreightApportionment { get; set; }

        [DataMember]
        [ProtoMember(560)]
        public string DiscountCurrency { get; set; }

        [DataMember]
        [ProtoMember(570)]
        public decimal? DiscountAmount { get; set; }

        [DataMember]
        [ProtoMember(580)]
        public decimal? DiscountExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(590)]
        public decimal? DiscountPercentage { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public string InsuranceCurrency { get; set; }

        [DataMember]
        [ProtoMember(610)]
        public decimal? InsuranceAmount { get; set; }

        [DataMember]
        [ProtoMember(620)]
        public decimal? InsuranceExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(630)]
        public string OtherCurrency { get; set; }

        [DataMember]
        [ProtoMember(640)]
        public decimal? OtherAmount { get; set; }

        [DataMember]
        [ProtoMember(650)]
        public decimal? OtherExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(660)]
        public string VatAdjustmentCurrency { get; set; }

        [DataMember]
        [ProtoMember(670)]
        public decimal? VatAdjustmentAmount { get; set; }

        [DataMember]
        [ProtoMember(680)]
        public decimal? VatAdjustmentExchangeRate { get; set; }

        /// <summary>
        /// A single free-text string, not a structured list of additions or deductions.
        /// </summary>
        [DataMember]
        [ProtoMember(690)]
        public string OtherAdditionsAndDeductions { get; set; }

        /// <summary>
        /// Numbering jumps from 690 to 760, and tags 700 to 750 are unused in this class.
        /// </summary>
        [DataMember]
        [ProtoMember(760)]
        public decimal? TotalCustomsValue { get; set; }

        [DataMember]
        [ProtoMember(770)]
        public decimal? TotalVatValue { get; set; }

        [DataMember]
        [ProtoMember(780)]
        public decimal? TotalDuty { get; set; }

        [DataMember]
        [ProtoMember(790)]
        public decimal? TotalVat { get; set; }

        [DataMember]
        [ProtoMember(800)]
        public decimal? TotalOther { get; set; }

        [DataMember]
        [ProtoMember(810)]
        public decimal? TotalDutyPaid { get; set; }

        [DataMember]
        [ProtoMember(820)]
        public decimal? TotalVatPaid { get; set; }

        [DataMember]
        [ProtoMember(830)]
        public decimal? TotalOtherPaid { get; set; }

        /// <summary>
        /// No constructor creates this list, so it stays null until it is set. protobuf-net writes
        /// nothing for both a null and an empty list, so an empty list sent this way is read back
        /// as null.
        /// </summary>
        [DataMember]
        [ProtoMember(840)]
        public IList<CdsDeclarationItemReportDetailsDto> ItemsDetails { get; set; }

        [DataMember]
        [ProtoMember(850)]
        public string ModifiedBy { get; set; }

        [DataMember]
        [ProtoMember(860)]
        public DateTime? ModifiedDate { get; set; }

        [DataMember]
        [ProtoMember(870)]
        public string CreatedBy { get; set; }

        /// <summary>
        /// The only non-nullable date in the class. Left unset, it holds default(DateTime) instead
        /// of being absent.
        /// </summary>
        [DataMember]
        [ProtoMember(880)]
        public DateTime CreationDate { get; set; }

        /// <summary>
        /// Status is a plain string here, not the lookup object used in
        /// CdsOfflineExportDeclarationDto.
        /// </summary>
        [DataMember]
        [ProtoMember(890)]
        public string DeclarationStatus { get; set; }

        [DataMember]
        [ProtoMember(900)]
        public string ArrivalTransportType { get; set; }

        [DataMember]
        [ProtoMember(910)]
        public string ArrivalTransportIdentity { get; set; }

        [DataMember]
        [ProtoMember(920)]
        public string RepresentativeName { get; set; }

        [DataMember]
        [ProtoMember(930)]
        public string RepresentativeShortCode { get; set; }

        [DataMember]
        [ProtoMember(940)]
        public string DeliveryTerms { get; set; }

        [DataMember]
        [ProtoMember(950)]
        public string DeliveryTermsUnLocation { get; set; }

        /// <summary>
        /// Previous documents and additional fiscal references are each held as one string rather
        /// than a collection.
        /// </summary>
        [DataMember]
        [ProtoMember(960)]
        public string PreviousDocuments { get; set; }

        [DataMember]
        [ProtoMember(970)]
        public string AdditionalFiscalReferences { get; set; }
    }
}
