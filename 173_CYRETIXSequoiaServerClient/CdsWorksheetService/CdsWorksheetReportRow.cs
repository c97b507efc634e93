/*
 * Defines the flat row shape of a CDS worksheet report, together with the small record types it
 * nests. Each row holds header-level text such as references and delivery terms, line-level
 * values, many optional amounts and rates, five party records and twelve collections of nested
 * records or strings. The types only carry data. The row's constructor is their only code, and it
 * starts every collection empty so a new row can be filled by adding to its lists without null
 * checks.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.Service.Contracts.CdsService.DataContracts;

namespace CYRETIX.Sequoia.Server.Client.CdsWorksheetService
{
    public class CdsWorksheetReportRow
    {
        public string WorksheetReference { get; set; }

        public string InvoiceNumber { get; set; }

        public string OrderNumber { get; set; }

        public string SerialNumber { get; set; }

        public string PurchaseOrder { get; set; }

        public string DeliveryTerms { get; set; }

        public string DeliveryTermsLocation { get; set; }

        public string DeliveryTermsLocode { get; set; }

        /// <summary>
        /// Unlike most numeric fields further down, LineNumber is a plain int, so an unset row
        /// reports 0 rather than null.
        /// </summary>
        public int LineNumber { get; set; }

        public string LineOrderNumber { get; set; }

        public string ProductCode { get; set; }

        public string Sku { get; set; }

        public string DeclarationType { get; set; }
        public string DeclarationStatus { get; set; }
        public string MovementReferenceNumber { get; set; }
        /// <summary>
        /// AcceptanceDate and the decimal fields after it are nullable, so a missing value stays
        /// distinct from a zero amount or rate, and anything reading the row must handle null for
        /// each of them.
        /// </summary>
        public DateTime? AcceptanceDate { get; set; }
        public decimal? Quantity { get; set; }
        public decimal? UnitPrice { get; set; }
        public decimal? TotalValue { get; set; }
        public string InvoiceCurrency { get; set; }
        public decimal? InvoiceAmount { get; set; }
        public decimal? InvoiceExchangeRate { get; set; }
        public decimal? CustomsValue { get; set; }
        public decimal? ValueForVat { get; set; }
        public decimal? Duty { get; set; }
        public decimal? DutyPaid { get; set; }
        public decimal? DutyRate { get; set; }
        public decimal? Vat { get; set; }
        public decimal? VatPaid { get; set; }
        public decimal? VatRate { get; set; }
        public decimal? OtherRevenue { get; set; }
        public decimal? OtherRevenuePaid { get; set; }
        public decimal? RevenuePaid { get; set; }
        /// <summary>
        /// ItemNumber is nullable, unlike LineNumber, so a row can exist without an item number.
        /// </summary>
        public int? ItemNumber { get; set; }
        public string ProcedureCode { get; set; }
        /// <summary>
        /// The list properties here and below start empty from the constructor, but their setters
        /// are public, so a caller can still replace one with null or with a list shared by other
        /// rows.
        /// </summary>
        public IList<String> AdditionalProcedureCodes { get; set; }
        public string CommodityCode { get; set; }
        public IList<String> AdditionalCommodityCodes { get; set; }
        public decimal? SupplementaryUnits { get; set; }
        public string OriginCountry { get; set; }
        public string CountryOfPreferentialOrigin { get; set; }
        public string Preference { get; set; }
        public string Quota { get; set; }
        public string Currency { get; set; }
        public decimal? ItemPrice { get; set; }
        public decimal? StatisticalValue { get; set; }
        public decimal? NetMass { get; set; }
        public decimal? GrossMass { get; set; }
        public string Representation { get; set; }
        public string ValuationMethod { get; set; }
        public string ValuationIndicators { get; set; }
        public string NatureOfTransaction { get; set; }
        public string DeclarationUniqueConsignmentReference { get; set; }
        public string TraderReference { get; set; }
        public string FirstDefermentNumber { get; set; }
        public string SecondDefermentNumber { get; set; }
        public string WarehouseIdentity { get; set; }
        public string TransportIdentification { get; set; }
        public string TransportCountry { get; set; }
        public string TransportMode { get; set; }
        public string DispatchCountry { get; set; }
        public string DestinationCountry { get; set; }
        public string ExitOffice { get; set; }
        public string LoadingAirport { get; set; }
        public decimal? AirTransportCosts { get; set; }
        public string FreightChargesCurrency { get; set; }
        public decimal? FreightCharges { get; set; }
        public decimal? FreightChargesExchangeRate { get; set; }
        public string FreightApportionment { get; set; }
        public string DiscountCurrency { get; set; }
        public decimal? DiscountAmount { get; set; }
        public decimal? DiscountExchangeRate { get; set; }
        public decimal? DiscountPercent { get; set; }
        public string InsuranceCurrency { get; set; }
        public decimal? InsuranceAmount { get; set; }
        public decimal? InsuranceExchangeRate { get; set; }
        public string OtherCurrency { get; set; }
        public decimal? OtherAmount { get; set; }
        public decimal? OtherExchangeRate { get; set; }
        public string VatAdjustmentCurrency { get; set; }
        public decimal? VatAdjustmentAmount { get; set; }
        public decimal? VatAdjustmentExchangeRate { get; set; }
        public string GoodsDescription { get; set; }
        public string CusCode { get; set; }
        public string CustomerShortCode { get; set; }
        /// <summary>
        /// The five party properties are not set by the constructor and stay null until assigned,
        /// so code reading Exporter, Seller, Buyer, Consignor or Consignee must check for null.
        /// </summary>
        public CdsWorksheetReportParty Exporter { get; set; }
        public CdsWorksheetReportParty Seller { get; set; }
        public CdsWorksheetReportParty Buyer { get; set; }
        public CdsWorksheetReportParty Consignor { get; set; }
        public CdsWorksheetReportParty Consignee { get; set; }
        public IList<CdsWorksheetReportTaxLine> TaxLines { get; set; }
        public IList<CdsWorksheetReportPackage> Packages { get; set; }
        public IList<CdsWorksheetReportPreviousDocument> PreviousDocuments { get; set; }
        public IList<CdsWorksheetReportDocumentAndCertificate> DocumentsAndCertificates { get; set; }
        public IList<CdsWorksheetReportAdditionsDeductions> AdditionsAndDeductions { get; set; }
        public IList<CdsWorksheetReportAdditionalInformation> AiStatements { get; set; }
        public IList<CdsWorksheetReportAdditionalFiscalReferences> AdditionalFiscalReferences { get; set; }
        /// <summary>
        /// Holds Role and Identifier pairs of type CdsWorksheetReporSupplyChainActors, which has
        /// the same two-field shape as the additional fiscal reference type.
        /// </summary>
        public IList<CdsWorksheetReporSupplyChainActors> SupplyChainActors { get; set; }
        public IList<string> Containers { get; set; }

        public IList<CustomerDefinedData> CustomerDefinedValues { get; set; }

        /// <summary>
        /// Creates all twelve list properties as new empty lists for each row, so rows never share
        /// a collection and adding an item to one row leaves the others unchanged.
        /// </summary>
        public CdsWorksheetReportRow()
        {
            AdditionalProcedureCodes = new List<string>();
            AdditionalCommodityCodes = new List<string>();
            TaxLines = new List<CdsWorksheetReportTaxLine>();
            Packages = new List<CdsWorksheetReportPackage>();
            PreviousDocuments = new List<CdsWorksheetReportPreviousDocument>();
            DocumentsAndCertificates = new List<CdsWorksheetReportDocumentAndCertificate>();
            AdditionsAndDeductions = new List<CdsWorksheetReportAdditionsDeductions>();
            AiStatements = new List<CdsWorksheetReportAdditionalInformation>();
            AdditionalFiscalReferences = new List<CdsWorksheetReportAdditionalFiscalReferences>();
            SupplyChainActors = new List<CdsWorksheetReporSupplyChainActors>();
            Containers = new List<string>();
            CustomerDefinedValues = new List<CustomerDefinedData>();
        }
    }

    #region Customer Defined Values

    /// <summary>
    /// Code and Value pair of free strings. The row's list applies no uniqueness check, so the same
    /// Code can appear more than once.
    /// </summary>
    public class CustomerDefinedData
    {
        public string Code { get; set; }

        public string Value { get; set; }

    }

    #endregion Customer Defined Values

    #region Additional Fiscal References

    /// <summary>
    /// Role and Identifier pair with the same shape as CdsWorksheetReporSupplyChainActors, kept as
    /// a separate type.
    /// </summary>
    public class CdsWorksheetReportAdditionalFiscalReferences
    {
        public string Role { get; set; }

        public string Identifier { get; set; }
    }

    #endregion Additional Fiscal References

    #region SupplyChainActors

    public class CdsWorksheetReporSupplyChainActors
    {
        public string Role { get; set; }

        public string Identifier { get; set; }
    }

    #endregion
    
    #region Additional Information

    public class CdsWorksheetReportAdditionalInformation
    {
        public string Code { get; set; }

        public string Description { get; set; }
    }

    #endregion Additional Information

    #region Additions & Deductions

    /// <summary>
    /// Amount is nullable, so an entry can carry a Code and Currency with no amount.
    /// </summary>
    public class CdsWorksheetReportAdditionsDeductions
    {
        public string Currency { get; set; }
        public decimal? Amount { get; set; }
        public string Code { get; set; }
    }

    #endregion Additions & Deductions

    #region Previous Document

    public class CdsWorksheetReportPreviousDocument
    {
        public string Category { get; set; }
        public string Type { get; set; }
        public string Reference { get; set; }
        public string Identifier { get; set; }
    }

    #endregion Previous Document

    #region Document And Certificate

    /// <summary>
    /// Quantity and ValidityDate are nullable, so a document entry may omit either one, while the
    /// other members are plain strings.
    /// </summary>
    public class CdsWorksheetReportDocumentAndCertificate
    {
        public string Type { get; set; }
        public string Status { get; set; }
        public string Reference { get; set; }
        public string Unit { get; set; }
        public decimal? Quantity { get; set; }
        public DateTime? ValidityDate { get; set; }
        public string IssuingAuthority { get; set; }
        public string Reason { get; set; }
    }

    #endregion Document And Certificate

    #region Packages

    public class CdsWorksheetReportPackage
    {
        public string Type { get; set; }
        /// <summary>
        /// Number is a non-nullable int, so a package whose count was never set reads as 0.
        /// </summary>
        public int Number { get; set; }
        public string Marks { get; set; }
    }

    #endregion Packages

    #region Tax Lines

    /// <summary>
    /// Every amount and quantity member is a nullable decimal, and Total is stored as given rather
    /// than computed here from TaxBaseAmount or TaxPayable.
    /// </summary>
    public class CdsWorksheetReportTaxLine
    {
        public string Type { get; set; }
        public string MethodOfPayment { get; set; }
        public string MeasurementUnit { get; set; }
        public decimal? TaxBaseQuantity { get; set; }
        public string Currency { get; set; }
        public decimal? TaxBaseAmount { get; set; }
        public decimal? TaxPayable { get; set; }
        public decimal? Total { get; set; }
    }

    #endregion Tax Lines

    #region Party

    /// <summary>
    /// Identity and address strings for one party, each optional text with no validation.
    /// </summary>
    public class CdsWorksheetReportParty
    {
        public string Eori { get; set; }
        public string Name { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string PostCode { get; set; }
        public string Country { get; set; }
        public string ShortCode { get; set; }
        public string ExternalId { get; set; }
    }

    #endregion Party
}
