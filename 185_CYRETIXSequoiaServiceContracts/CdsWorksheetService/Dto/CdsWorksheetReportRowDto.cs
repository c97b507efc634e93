/*
 * Defines the flat record for one line of a worksheet report. It holds worksheet, invoice and
 * order references, line identifiers, declaration status and dates, amounts with their currencies
 * and exchange rates, classification and origin codes, transport details and parties. Nested lists
 * carry the repeating parts, each typed by a DTO from the sibling files. The constructor prepares
 * most of these lists so that a builder can fill a row by appending. Every property is exposed to
 * both DataContractSerializer, which matches members by property name, and protobuf-net, which
 * matches them by ProtoMember tag.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using ProtoBuf;

namespace CYRETIX.Sequoia.Service.Contracts.CdsWorksheetService.Dto
{
    /// <summary>
    /// Tags climb in steps of 10, which leaves room for new members between existing ones, as 845
    /// and 885 show. A tag already in use must keep its number and must not be reused, or data
    /// written under the old tag is read into the wrong property or dropped. Renaming a property
    /// leaves protobuf data intact but changes the DataContract member name.
    /// </summary>
    [DataContract]
    [ProtoContract]
    public class CdsWorksheetReportRowDto
    {
        [DataMember]
        [ProtoMember(10)]
        public string WorksheetReference { get; set; }

        [DataMember]
        [ProtoMember(20)]
        public string InvoiceNumber { get; set; }

        [DataMember]
        [ProtoMember(30)]
        public string OrderNumber { get; set; }

        [DataMember]
        [ProtoMember(40)]
        public string SerialNumber { get; set; }

        [DataMember]
        [ProtoMember(50)]
        public string PurchaseOrder { get; set; }

        [DataMember]
        [ProtoMember(60)]
        public string DeliveryTerms { get; set; }

        [DataMember]
        [ProtoMember(70)]
        public string DeliveryTermsLocation { get; set; }

        [DataMember]
        [ProtoMember(80)]
        public string DeliveryTermsLocode { get; set; }

        /// <summary>
        /// LineNumber is non-nullable and reads as 0 when unset, while ItemNumber further down is
        /// int? and stays null when unset.
        /// </summary>
        [DataMember]
        [ProtoMember(90)]
        public int LineNumber { get; set; }

        [DataMember]
        [ProtoMember(100)]
        public string LineOrderNumber { get; set; }

        [DataMember]
        [ProtoMember(110)]
        public string ProductCode { get; set; }

        [DataMember]
        [ProtoMember(120)]
        public string Sku { get; set; }

        [DataMember]
        [ProtoMember(130)]
        public string DeclarationType { get; set; }

        [DataMember]
        [ProtoMember(140)]
        public string DeclarationStatus { get; set; }

        [DataMember]
        [ProtoMember(150)]
        public string MovementReferenceNumber { get; set; }

        /// <summary>
        /// AcceptanceDate is nullable, so an unset date stays null rather than DateTime.MinValue.
        /// </summary>
        [DataMember]
        [ProtoMember(160)]
        public DateTime? AcceptanceDate { get; set; }

        /// <summary>
        /// Amounts, rates, masses and quantities here are decimal?, so an absent figure stays null
        /// and is distinct from a real 0. C# lifted arithmetic on them yields null if either
        /// operand is null; for example, Quantity 3 times a null UnitPrice gives null, not 0.
        /// </summary>
        [DataMember]
        [ProtoMember(170)]
        public decimal? Quantity { get; set; }

        [DataMember]
        [ProtoMember(180)]
        public decimal? UnitPrice { get; set; }

        [DataMember]
        [ProtoMember(190)]
        public decimal? TotalValue { get; set; }

        /// <summary>
        /// Invoice figures come as a currency, an amount and an exchange rate. The freight,
        /// discount, insurance, other and VAT adjustment groups below follow the same pattern, and
        /// the freight and discount groups each add one extra field.
        /// </summary>
        [DataMember]
        [ProtoMember(200)]
        public string InvoiceCurrency { get; set; }

        [DataMember]
        [ProtoMember(210)]
        public decimal? InvoiceAmount { get; set; }

        [DataMember]
        [ProtoMember(220)]
        public decimal? InvoiceExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(230)]
        public decimal? CustomsValue { get; set; }

        [DataMember]
        [ProtoMember(240)]
        public decimal? ValueForVat { get; set; }

        /// <summary>
        /// Duty, Vat and OtherRevenue each have a separate paid counterpart, and RevenuePaid is its
        /// own field. Nothing in this class derives one from another, so whoever fills the row must
        /// set each value.
        /// </summary>
        [DataMember]
        [ProtoMember(250)]
        public decimal? Duty { get; set; }

        [DataMember]
        [ProtoMember(260)]
        public decimal? DutyPaid { get; set; }

        [DataMember]
        [ProtoMember(270)]
        public decimal? DutyRate { get; set; }

        [DataMember]
        [ProtoMember(280)]
        public decimal? Vat { get; set; }

        [DataMember]
        [ProtoMember(290)]
        public decimal? VatPaid { get; set; }

        [DataMember]
        [ProtoMember(300)]
        public decimal? VatRate { get; set; }

        [DataMember]
        [ProtoMember(310)]
        public decimal? OtherRevenue { get; set; }

        [DataMember]
        [ProtoMember(320)]
        public decimal? OtherRevenuePaid { get; set; }

        [DataMember]
        [ProtoMember(330)]
        public decimal? RevenuePaid { get; set; }

        [DataMember]
        [ProtoMember(340)]
        public int? ItemNumber { get; set; }

        [DataMember]
        [ProtoMember(350)]
        public string ProcedureCode { get; set; }

        /// <summary>
        /// AdditionalProcedureCodes and AdditionalCommodityCodes are not created by the
        /// constructor, unlike the other lists, so they stay null until a caller assigns them.
        /// </summary>
        [DataMember]
        [ProtoMember(360)]
        public IList<string> AdditionalProcedureCodes { get; set; }

        [DataMember]
        [ProtoMember(370)]
        public string CommodityCode { get; set; }

        [DataMember]
        [ProtoMember(380)]
        public IList<string> AdditionalCommodityCodes { get; set; }

        [DataMember]
        [ProtoMember(390)]
        public decimal? SupplementaryUnits { get; set; }

        [DataMember]
        [ProtoMember(400)]
        public string OriginCountry { get; set; }

        [DataMember]
        [ProtoMember(410)]
        public string CountryOfPreferentialOrigin { get; set; }

        [DataMember]
        [ProtoMember(420)]
        public string Preference { get; set; }

        [DataMember]
        [ProtoMember(430)]
        public string Quota { get; set; }

        [DataMember]
        [ProtoMember(440)]
        public string Currency { get; set; }

        [DataMember]
        [ProtoMember(450)]
        public decimal? ItemPrice { get; set; }

        [DataMember]
        [ProtoMember(460)]
        public decimal? StatisticalValue { get; set; }

        [DataMember]
        [ProtoMember(470)]
        public decimal? NetMass { get; set; }

        [DataMember]
        [ProtoMember(480)]
        public decimal? GrossMass { get; set; }

        [DataMember]
        [ProtoMember(490)]
        public string Representation { get; set; }

        [DataMember]
        [ProtoMember(500)]
        public string ValuationMethod { get; set; }

        [DataMember]
        [ProtoMember(510)]
        public string ValuationIndicators { get; set; }

        [DataMember]
        [ProtoMember(520)]
        public string NatureOfTransaction { get; set; }

        [DataMember]
        [ProtoMember(530)]
        public string DeclarationUniqueConsignmentReference { get; set; }

        [DataMember]
        [ProtoMember(540)]
        public string TraderReference { get; set; }

        [DataMember]
        [ProtoMember(550)]
        public string FirstDefermentNumber { get; set; }

        [DataMember]
        [ProtoMember(560)]
        public string SecondDefermentNumber { get; set; }

        [DataMember]
        [ProtoMember(570)]
        public string WarehouseIdentity { get; set; }

        [DataMember]
        [ProtoMember(580)]
        public string TransportIdentification { get; set; }

        [DataMember]
        [ProtoMember(590)]
        public string TransportCountry { get; set; }

        [DataMember]
        [ProtoMember(600)]
        public string TransportMode { get; set; }

        [DataMember]
        [ProtoMember(610)]
        public string DispatchCountry { get; set; }

        [DataMember]
        [ProtoMember(620)]
        public string DestinationCountry { get; set; }

        [DataMember]
        [ProtoMember(630)]
        public string ExitOffice { get; set; }

        [DataMember]
        [ProtoMember(640)]
        public string LoadingAirport { get; set; }

        [DataMember]
        [ProtoMember(650)]
        public decimal? AirTransportCosts { get; set; }

        [DataMember]
        [ProtoMember(660)]
        public string FreightChargesCurrency { get; set; }

        [DataMember]
        [ProtoMember(670)]
        public decimal? FreightCharges { get; set; }

        [DataMember]
        [ProtoMember(680)]
        public decimal? FreightChargesExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(690)]
        public string FreightApportionment { get; set; }

        [DataMember]
        [ProtoMember(700)]
        public string DiscountCurrency { get; set; }

        [DataMember]
        [ProtoMember(710)]
        public decimal? DiscountAmount { get; set; }

        [DataMember]
        [ProtoMember(720)]
        public decimal? DiscountExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(730)]
        public decimal? DiscountPercent { get; set; }

        [DataMember]
        [ProtoMember(740)]
        public string InsuranceCurrency { get; set; }

        [DataMember]
        [ProtoMember(750)]
        public decimal? InsuranceAmount { get; set; }

        [DataMember]
        [ProtoMember(760)]
        public decimal? InsuranceExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(770)]
        public string OtherCurrency { get; set; }

        [DataMember]
        [ProtoMember(780)]
        public decimal? OtherAmount { get; set; }

        [DataMember]
        [ProtoMember(790)]
        public decimal? OtherExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(800)]
        public string VatAdjustmentCurrency { get; set; }

        [DataMember]
        [ProtoMember(810)]
        public decimal? VatAdjustmentAmount { get; set; }

        [DataMember]
        [ProtoMember(820)]
        public decimal? VatAdjustmentExchangeRate { get; set; }

        [DataMember]
        [ProtoMember(830)]
        public string GoodsDescription { get; set; }

        [DataMember]
        [ProtoMember(840)]
        public string CusCode { get; set; }

        [DataMember]
        [ProtoMember(845)]
        public string CustomerShortCode { get; set; }

        /// <summary>
        /// The five parties share CdsWorksheetReportPartyDto. The constructor does not create them,
        /// so each one is null until it is assigned.
        /// </summary>
        [DataMember]
        [ProtoMember(850)]
        public CdsWorksheetReportPartyDto Exporter { get; set; }

        [DataMember]
        [ProtoMember(860)]
        public CdsWorksheetReportPartyDto Seller { get; set; }

        [DataMember]
        [ProtoMember(870)]
        public CdsWorksheetReportPartyDto Buyer { get; set; }

        [DataMember]
        [ProtoMember(880)]
        public CdsWorksheetReportPartyDto Consignor { get; set; }

        [DataMember]
        [ProtoMember(885)]
        public CdsWorksheetReportPartyDto Consignee { get; set; }

        /// <summary>
        /// Both serializers keep list items in the order they were added, so the sequence of tax
        /// lines, packages and documents survives a round trip.
        /// </summary>
        [DataMember]
        [ProtoMember(890)]
        public IList<CdsWorksheetReportTaxLineDto> TaxLines { get; set; }

        [DataMember]
        [ProtoMember(900)]
        public IList<CdsWorksheetReportPackageDto> Packages { get; set; }

        [DataMember]
        [ProtoMember(910)]
        public IList<CdsWorksheetReportPreviousDocumentDto> PreviousDocuments { get; set; }

        [DataMember]
        [ProtoMember(920)]
        public IList<CdsWorksheetReportDocumentAndCertificateDto> DocumentsAndCertificates { get; set; }

        [DataMember]
        [ProtoMember(930)]
        public IList<CdsWorksheetReportAdditionsDeductionsDto> AdditionsAndDeductions { get; set; }

        [DataMember]
        [ProtoMember(940)]
        public IList<CdsWorksheetReportAdditionalInformationDto> AiStatements { get; set; }

        [DataMember]
        [ProtoMember(950)]
        public IList<CdsWorksheetReportAdditionalFiscalReferencesDto> AdditionalFiscalReferences { get; set; }

        [DataMember]
        [ProtoMember(960)]
        public IList<CdsWorksheetReporSupplyChainActorsDto> SupplyChainActors { get; set; }

        [DataMember]
        [ProtoMember(970)]
        public IList<string> Containers { get; set; }

        /// <summary>
        /// Entries are Code and Value pairs, and nothing here prevents two entries from having the
        /// same code.
        /// </summary>
        [DataMember]
        [ProtoMember(980)]
        public IList<CustomerDefinedDataDto> CustomerDefinedValues { get; set; }

        /// <summary>
        /// Creates empty lists for ten collection properties so callers can add items at once
        /// without null checks. protobuf-net runs this constructor before reading and then appends
        /// incoming items, so a list that was sent empty or null arrives empty.
        /// DataContractSerializer does not run constructors, so on that path a list absent from the
        /// message stays null.
        /// </summary>
        public CdsWorksheetReportRowDto()
        {
            TaxLines = new List<CdsWorksheetReportTaxLineDto>();
            Packages = new List<CdsWorksheetReportPackageDto>();
            PreviousDocuments = new List<CdsWorksheetReportPreviousDocumentDto>();
            DocumentsAndCertificates = new List<CdsWorksheetReportDocumentAndCertificateDto>();
            AdditionsAndDeductions = new List<CdsWorksheetReportAdditionsDeductionsDto>();
            AiStatements = new List<CdsWorksheetReportAdditionalInformationDto>();
            AdditionalFiscalReferences = new List<CdsWorksheetReportAdditionalFiscalReferencesDto>();
            SupplyChainActors = new List<CdsWorksheetReporSupplyChainActorsDto>();
            Containers = new List<string>();
            CustomerDefinedValues = new List<CustomerDefinedDataDto>();
        }
    }
}
