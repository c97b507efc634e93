/*
 * Defines plain data classes for a customs declaration. They cover a header with parties,
 * transport, financial and location values; a list of items with their own parties, codes and
 * child lists; and small entry classes for seals, routing countries, packages, guarantees, tax
 * lines and similar records. None of the classes holds logic or validation, and every property is
 * an auto-property with no initializer, so parties, nested objects and lists all start as null and
 * must be created by whoever fills the object. Each list entry class defined here carries an int
 * Order, and nothing here ties Order to the entry's index in its list.
 */
namespace CYRETIX.Sequoia.Common.Domain.BusinessLogicExtensions.CDS.Helios.HeliosDeclaration
{
    using System;
    using System.Collections.Generic;

    public class HeliosCdsDeclaration
    {
        // Common
        public string DeclarationType { get; set; }
        /// <summary>
        /// A DateTime? records time zone only through DateTime.Kind, so the UTC meaning of this
        /// value depends on whoever sets it.
        /// </summary>
        public DateTime? AcceptanceDateUtc { get; set; }
        public string DeclarationUcr { get; set; }
        public string LocalReferenceNumber { get; set; }
        public string TraderReference { get; set; }

        /// <summary>
        /// Nine header party slots share one party shape, and any of them stays null when that role
        /// is not filled.
        /// </summary>
        public HeliosCdsDeclarationParty Exporter { get; set; }
        public HeliosCdsDeclarationParty Importer { get; set; }
        public HeliosCdsDeclarationParty Seller { get; set; }
        public HeliosCdsDeclarationParty Buyer { get; set; }
        public HeliosCdsDeclarationParty Declarant { get; set; }
        public HeliosCdsDeclarationParty Representative { get; set; }
        public HeliosCdsDeclarationParty Consignee { get; set; }
        public HeliosCdsDeclarationParty Consignor { get; set; }
        public HeliosCdsDeclarationParty Carrier { get; set; }
        public String SpecificCircumstanceIndicator { get; set; }
        public String TransportChargesMethodOfPayment { get; set; }
        /// <summary>
        /// Unlike the nullable transport numbers below, Representation is a plain Int32, so an
        /// unset value reads as 0 and cannot be told apart from an explicit 0.
        /// </summary>
        public Int32 Representation { get; set; }

        /// <summary>
        /// Transport modes and types are int? while identities and the border country are strings,
        /// so each can be set independently, and a null mode means none was supplied.
        /// </summary>
        public int? TransportTypeOnArrival { get; set; }
        public String TransportIdentityOnArrival { get; set; }
        public int? TransportTypeOnDeparture { get; set; }
        public String TransportIdentityOnDeparture { get; set; }
        public int? BorderTransportMode { get; set; }
        public String TransportCountryAtBorder { get; set; }
        public int? TransportTypeAtBorder { get; set; }
        public String TransportIdentityAtBorder { get; set; }
        public int? InlandTransportMode { get; set; }

        /// <summary>
        /// TotalPackages is a separate header value; no code here sums item package Number values
        /// into it.
        /// </summary>
        public int? TotalPackages { get; set; }

        public string DispatchCountry { get; set; }
        public string DestinationCountry { get; set; }

        // Financial Values
        public string InvoiceCurrency { get; set; }
        /// <summary>
        /// InvoiceTotal holds only the amount; its currency is the separate InvoiceCurrency string,
        /// and a null total stays distinct from 0.
        /// </summary>
        public decimal? InvoiceTotal { get; set; }

        public HeliosCdsDeliveryTerms DeliveryTerms { get; set; }

        public decimal? ExchangeRate { get; set; }

        public string NatureOfTransaction { get; set; }

        public string CustomsOfficeOfExit { get; set; }

        public HeliosCdsGoodsLocation GoodsLocation { get; set; }

        public string FirstDeferment { get; set; }
        public string SecondDeferment { get; set; }

        public string WarehouseIdentity { get; set; }
        public string WarehouseType { get; set; }

        public string SupervisingOffice { get; set; }
        public string PresentationOffice { get; set; }
        public string AirportOfLoading { get; set; }
        public string MovementReferenceNumber { get; set; }
        /// <summary>
        /// Masses and charges are decimal?; no code here checks TotalNetMass against TotalGrossMass
        /// or against the item masses.
        /// </summary>
        public decimal? TotalNetMass { get; set; }
        public decimal? AncillaryCharges { get; set; }
        public decimal? TotalGrossMass { get; set; }
        // Complex Objects
        public List<HelliosCdsAuthorisationHolder> AuthorisationHolders { get; set; }
        public List<HeliosCdsContainer> Containers { get; set; }
        public List<HeliosCdsGuarantee> Guarantees { get; set; }

        public List<HeliosCdsFiscalReference> AdditionalFiscalReferences { get; set; }

        public List<HeliosCdsSupplyChainActor> AdditionalSupplyChainActors { get; set; }

        public List<HeliosCdsPreviousDocument> PreviousDocuments { get; set; }

        public List<HeliosCdsDeclarationRoutingCountry> RoutingCountries { get; set; }

        public List<HeliosCdsDeclarationSeal> Seals { get; set; }

        public List<HeliosCdsAdditionalInformation> AdditionalInformation { get; set; }
        /// <summary>
        /// Each entry's ItemNumber is a plain int, and nothing here keeps the numbers unique or in
        /// sequence.
        /// </summary>
        public List<HeliosCdsDeclarationItem> Items { get; set; }

        public List<HeliosCdsAdditionsDeductions> OtherAdditionsAndDeductions { get; set; }

        /// <summary>
        /// Duty, VAT and other figures sit beside their paid amounts as separate decimal? values,
        /// and nothing here computes TotalRevenue from the others.
        /// </summary>
        public DateTime? EntryDate { get; set; }
        public decimal? TotalDuty { get; set; }
        public decimal? DutyPaid { get; set; }
        public decimal? TotalVat { get; set; }
        public decimal? VatPaid { get; set; }
        public decimal? TotalOther { get; set; }
        public decimal? OtherPaid { get; set; }
        public decimal? TotalRevenue { get; set; }
    }


    /// <summary>
    /// One goods line. It repeats several header fields (trader reference, countries, nature of
    /// transaction, transport charges payment) and has five party slots of its own, and the class
    /// does not fall back to header values when an item field is null.
    /// </summary>
    public class HeliosCdsDeclarationItem
    {
        public int ItemNumber { get; set; }
        public string DeclarationUcr { get; set; }
        public String TraderReference { get; set; }
        public String CountryOfOrigin { get; set; }
        public String PreferentialCountryOfOrigin { get; set; }
        public String Preference { get; set; }
        public String Quota { get; set; }
        public String GoodsDescription { get; set; }
        /// <summary>
        /// ItemPrice and StatisticalValue each have their own currency string, separate from the
        /// header's InvoiceCurrency.
        /// </summary>
        public decimal? ItemPrice { get; set; }
        public String ItemCurrency { get; set; }
        public decimal? StatisticalValue { get; set; }
        public String StatisticalValueCurrency { get; set; }
        public decimal? NetMass { get; set; }
        public decimal? GrossMass { get; set; }
        public decimal? SupplementaryUnits { get; set; }
        public String ValuationMethod { get; set; }
        public String ValuationIndicators { get; set; }
        public String DispatchCountry { get; set; }
        public String DestinationCountry { get; set; }
        public String NatureOfTransaction { get; set; }

        public HeliosCdsDeclarationParty Exporter { get; set; }
        public HeliosCdsDeclarationParty Seller { get; set; }
        public HeliosCdsDeclarationParty Buyer { get; set; }
        public HeliosCdsDeclarationParty Consignor { get; set; }
        public HeliosCdsDeclarationParty Consignee { get; set; }

        public String CustomsUnionAndStatisticsNumber { get; set; }
        public String CommodityCode { get; set; }
        public String ProcedureCode { get; set; }
        public String UndgCode { get; set; }
        public String TransportChargesMethodOfPayment { get; set; }

        /// <summary>
        /// All item collections, TaxLines included, start as null, so code reading an item built
        /// elsewhere has to check for null before iterating.
        /// </summary>
        public List<HeliosCdsCommodityAdditionalCode> CommodityAdditionalCodes { get; set; }

        public List<HeliosCdsProcedureCode> AdditionalProcedureCodes { get; set; }

        public List<HeliosCdsPreviousDocument> PreviousDocuments { get; set; }

        public List<HeliosCdsContainer> Containers { get; set; }

        public List<HeliosCdsPackage> Packages { get; set; }

        public List<HeliosCdsFiscalReference> FiscalReferences { get; set; }

        public List<HeliosCdsSupplyChainActor> SupplyChainActors { get; set; }
        public List<HeliosCdsAdditionsDeductions> AdditionsAndDeductions { get; set; }

        public List<HeliosCdsAdditionalInformation> AdditionalInformation { get; set; }

        public List<HeliosCdsDocumentCertificateAuthorisationReference> DocumentCertificateAuthorisationReferences { get; set; }
        public List<HeliosCdsTaxline> TaxLines { get; set; }
    }

    /// <summary>
    /// One party shape reused for every header and item role; every field is a string,
    /// IdentificationNumber included.
    /// </summary>
    public class HeliosCdsDeclarationParty
    {
        public String IdentificationNumber { get; set; }
        public String Name { get; set; }
        public String Street { get; set; }
        public String City { get; set; }
        public String PostCode { get; set; }
        public String Country { get; set; }
        public String ShortCode { get; set; }
    }

    public class HeliosCdsDeclarationRoutingCountry
    {
        public String Country { get; set; }
        public int Order { get; set; }
    }

    public class HeliosCdsDeclarationSeal
    {
        public String IdentificationNumber { get; set; }
        public int Order { get; set; }
    }

    /// <summary>
    /// Delivery terms are a single optional object on the header rather than a list, so a
    /// declaration holds at most one set.
    /// </summary>
    public class HeliosCdsDeliveryTerms
    {
        public string IncoTerm { get; set; }
        public string CountryCode { get; set; }
        public string Description { get; set; }
        public string UnLocation { get; set; }
        public String Name { get; set; }
    }

    /// <summary>
    /// WriteOffQuantity is a decimal? paired with the WriteOffUnits string, and ValidityDate is
    /// optional.
    /// </summary>
    public class HeliosCdsDocumentCertificateAuthorisationReference
    {
        public string Category { get; set; }
        public string ExemptionCode { get; set; }
        public string Type { get; set; }
        public string Identifier { get; set; }
        public Int32 Order { get; set; }
        public decimal? WriteOffQuantity { get; set; }
        public string WriteOffUnits { get; set; }
        public string Reason { get; set; }
        public string IssuingAuthority { get; set; }
        public DateTime? ValidityDate { get; set; }
    }

    public class HeliosCdsFiscalReference
    {
        public String Role { get; set; }
        public String Identifier { get; set; }
        public int Order { get; set; }
    }

    /// <summary>
    /// A single nested object on the header rather than a list entry, so it has no Order.
    /// </summary>
    public class HeliosCdsGoodsLocation
    {
        public string CountryCode { get; set; }
        public string Type { get; set; }
        public string Quantifier { get; set; }
        public string Identification { get; set; }
        public string Name { get; set; }

    }

    public class HeliosCdsGuarantee
    {
        public string Type { get; set; }
        public string Reference { get; set; }
        public string OtherReference { get; set; }
        public string AccessCode { get; set; }
        public string Currency { get; set; }
        /// <summary>
        /// Amount is decimal? alongside a Currency string, so a guarantee can name a currency with
        /// no amount.
        /// </summary>
        public decimal? Amount { get; set; }
        public string Office { get; set; }
        public int Order { get; set; }
    }

    public class HeliosCdsPackage
    {
        public String Type { get; set; }
        /// <summary>
        /// Number is Int32?, so an unknown count stays null rather than 0.
        /// </summary>
        public Int32? Number { get; set; }
        public String Marks { get; set; }
        public int Order { get; set; }
    }

    public class HeliosCdsPreviousDocument
    {
        public String Category { get; set; }
        public String Type { get; set; }
        public String Reference { get; set; }
        /// <summary>
        /// Identifier is a nullable number while Reference is a string, so a previous document can
        /// carry either or both.
        /// </summary>
        public Int32? Identifier { get; set; }
        public int Order { get; set; }
    }

    public class HeliosCdsProcedureCode
    {
        public string Code { get; set; }
        public int Order { get; set; }
    }

    public class HeliosCdsSupplyChainActor
    {
        public String Role { get; set; }
        public String Identifier { get; set; }
        public int Order { get; set; }
    }

    /// <summary>
    /// Tax line amounts are separate decimal? values, and nothing here derives Total or TaxPayable
    /// from the bases.
    /// </summary>
    public class HeliosCdsTaxline
    {
        public String Type { get; set; }
        public String MethodOfPayment { get; set; }
        public decimal? SpecificTaxBase { get; set; }
        public decimal? TaxPayable { get; set; }
        public decimal? Total { get; set; }
        public String SpecificTaxMeasure { get; set; }
        public string AdValoremTaxCurrency { get; set; }
        public decimal? AdValoremTaxBase { get; set; }
        public int Order { get; set; }
    }
}
