/*
 * Defines the internal property-bag types that together describe one customs declaration: a header
 * class, a separate per-item class, and small child records that both point to. The header and
 * item classes reuse shared child types, so a party, container, previous-document or
 * fiscal-reference record has the same shape wherever it sits. Nothing here has behaviour: every
 * member is an auto-property, so unset reference and nullable members stay null, and unset int,
 * decimal, bool and DateTime members take their defaults. Repeated data is held as lists of child
 * records, each with its own Order integer.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.CdsDeclarationImplementation
{
    /// <summary>
    /// This class exists so that we can serialize what we are going to write into the database
    /// into a persisted format.  This is what has replaced all of those cds_* tables that can
    /// just get in the way if they are not needed.
    /// </summary>
    internal class SerializableCdsDeclarationData
    {
        /// <summary>
        /// Header-level values for one declaration; this class has no property of the item type, so
        /// an instance on its own holds no item data.
        /// </summary>
        public string BadgeCode { get; set; }
        public string DeclarationType { get; set; }
        public DateTime? AcceptanceDate { get; set; }
        public DateTime? EntryDate { get; set; }
        public string MovementReferenceNumber { get; set; }
        public string DeclarationUcr { get; set; }
        public string DeclarationUcrPartNumber { get; set; }
        /// <summary>
        /// The same party type fills nine header roles; any role left unset stays null, so code
        /// reading a role's fields has to allow for null.
        /// </summary>
        public SerializableCdsDeclarationPartyData Exporter { get; set; }
        public SerializableCdsDeclarationPartyData Importer { get; set; }
        public SerializableCdsDeclarationPartyData Seller { get; set; }
        public SerializableCdsDeclarationPartyData Buyer { get; set; }
        public SerializableCdsDeclarationPartyData Declarant { get; set; }
        public SerializableCdsDeclarationPartyData Representative { get; set; }
        public SerializableCdsDeclarationPartyData Consignee { get; set; }
        public SerializableCdsDeclarationPartyData Consignor { get; set; }
        public SerializableCdsDeclarationPartyData Carrier { get; set; }
        public string SpecificCircumstanceType { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        /// <summary>
        /// Representation is a plain int, unlike the nullable transport fields around it, so an
        /// unset value reads as 0 rather than null.
        /// </summary>
        public int Representation { get; set; }
        /// <summary>
        /// Transport is described three times (on arrival, on departure, and at the border via
        /// TransportTypeAtBorder further down), each as a nullable int type plus a free-text
        /// identity string.
        /// </summary>
        public int? TransportTypeOnArrival { get; set; }
        public string TransportIdentityOnArrival { get; set; }
        public int? BorderTransportMode { get; set; }
        public string TransportCountryAtBorder { get; set; }
        public int? InlandTransportMode { get; set; }
        public int? TotalPackages { get; set; }
        public string DispatchCountry { get; set; }
        public string DestinationCountry { get; set; }
        /// <summary>
        /// Amounts on the header are bare decimals whose currency sits in a separate string field;
        /// ExchangeRate is likewise a nullable decimal with no currency of its own.
        /// </summary>
        public string InvoiceCurrency { get; set; }
        public decimal? InvoiceTotal { get; set; }
        public string DeliveryTerms { get; set; }
        public string DeliveryTermsUnLocation { get; set; }
        public string DeliveryTermsLocation { get; set; }
        public decimal? ExchangeRate { get; set; }
        public string NatureOfTransaction { get; set; }
        public string FirstDeferment { get; set; }
        public string SecondDeferment { get; set; }
        public string WarehouseIdentity { get; set; }
        public string WarehouseSite { get; set; }
        public string SupervisingOffice { get; set; }
        public int? TransportTypeOnDeparture { get; set; }
        public string TransportIdentityOnDeparture { get; set; }
        public decimal? GrossMass { get; set; }
        public string OfficeOfExit { get; set; }
        public string GoodsLocationCountry { get; set; }
        public string GoodsLocationType { get; set; }
        public string GoodsLocationQualifier { get; set; }
        public string GoodsLocationIdentifier { get; set; }
        public string GoodsLocationDetail { get; set; }
        /// <summary>
        /// A nullable Guid, so a declaration without a regime holds null instead of Guid.Empty.
        /// </summary>
        public Guid? DeclarationRegimeId { get; set; }
        public string PresentationOffice { get; set; }
        public decimal? TotalNetMass { get; set; }
        public decimal? AncillaryCharges { get; set; }
        /// <summary>
        /// None of the list properties has an initialiser, so a freshly created instance has null
        /// lists, not empty ones.
        /// </summary>
        public IList<SerializableCdsAuthorisationHolderData> AuthorisationHolders { get; set; }
        public IList<SerializableCdsContainerData> Containers { get; set; }
        public IList<SerializableCdsGuaranteeData> Guarantees { get; set; }
        public IList<SerializableCdsFiscalReferenceData> AdditionalFiscalReferences { get; set; }
        public IList<SerializableCdsSupplyChainActorData> AdditionalSupplyChainActors { get; set; }
        public IList<SerializableCdsPreviousDocumentData> PreviousDocuments { get; set; }
        public IList<SerializableCdsDeclarationRoutingCountryData> RoutingCountries { get; set; }
        public IList<SerializableCdsDeclarationSealData> Seals { get; set; }
        public IList<SerializableCdsHeaderAdditionalInformationData> AdditionalInformation { get; set; }
        /// <summary>
        /// A single nested object rather than a list; it is null until assigned.
        /// </summary>
        public SerializableCdsValueBuildUpData ValueBuildUp { get; set; }
        public int? TransportTypeAtBorder { get; set; }
        public string TransportIdentityAtBorder { get; set; }
        /// <summary>
        /// StatusDateTime is the only non-nullable date on the header, so an unset value reads as
        /// DateTime.MinValue, whereas AcceptanceDate and EntryDate read as null.
        /// </summary>
        public DateTime StatusDateTime { get; set; }
        /// <summary>
        /// Revenue figures come as total/paid pairs for duty, VAT and other, plus TotalAssessedVat
        /// and an overall TotalRevenue; all are nullable, so a missing figure is null rather than
        /// 0.
        /// </summary>
        public decimal? TotalDuty { get; set; }
        public decimal? DutyPaid { get; set; }
        public decimal? TotalVat { get; set; }
        public decimal? TotalAssessedVat { get; set; }
        public decimal? VatPaid { get; set; }
        public decimal? TotalOther { get; set; }
        public decimal? OtherPaid { get; set; }
        public decimal? TotalRevenue { get; set; }
        /// <summary>
        /// A non-nullable int here and on the value build-up type, so it reads as 0 when never set.
        /// </summary>
        public int TaxTypeStatusCode { get; set; }
        /// <summary>
        /// Unlike the IList collections above, this is a concrete List&lt;string&gt; of plain
        /// strings with no Order field.
        /// </summary>
        public List<string> AssociatedMovementReferenceNumbers { get; set; }
        public bool DeclarationCreatedUsingApi { get; set; }
    }

    /// <summary>
    /// Valuation build-up reached through the header's ValueBuildUp property; each charge is a
    /// nullable amount with its own currency string and, for most charges, a code string.
    /// </summary>
    internal class SerializableCdsValueBuildUpData
    {
        public string ApportionmentMode { get; set; }
        public string AirportOfLoading { get; set; }
        public decimal? AirTransportCosts { get; set; }
        public string AirTransportCostsCode { get; set; }
        public string FreightChargesCurrency { get; set; }
        public decimal? FreightCharges { get; set; }
        public string HandlingChargesCurrency { get; set; }
        public decimal? HandlingCharges { get; set; }
        public string HandlingChargesCode { get; set; }
        public string AllowableDiscountCurrency { get; set; }
        public decimal? AllowableDiscountAmount { get; set; }
        public string AllowableDiscountAmountCode { get; set; }
        /// <summary>
        /// The discount can be given as an amount or as a percentage; each form has its own code
        /// field, and the percentage has no currency field.
        /// </summary>
        public decimal? AllowableDiscountPercentage { get; set; }
        public string AllowableDiscountPercentageCode { get; set; }
        public string InsuranceCurrency { get; set; }
        public decimal? Insurance { get; set; }
        public string InsuranceCode { get; set; }
        public string OtherChargesCurrency { get; set; }
        public decimal? OtherCharges { get; set; }
        public string OtherChargesCode { get; set; }
        public string VatAdjustmentCurrency { get; set; }
        public decimal? VatAdjustment { get; set; }
        public string VatAdjustmentCode { get; set; }
        /// <summary>
        /// Belongs with AirTransportCosts and AirTransportCostsCode above despite its position.
        /// </summary>
        public string AirTransportCostsCurrency { get; set; }
        public IList<SerializableCdsAdditionsDeductions> OtherAdditionsAndDeductions { get; set; }
        public int TaxTypeStatusCode { get; set; }
    }

    /// <summary>
    /// One addition or deduction, used both in the build-up's OtherAdditionsAndDeductions and in
    /// each item's AdditionsAndDeductions.
    /// </summary>
    internal class SerializableCdsAdditionsDeductions
    {
        public string Currency { get; set; }
        /// <summary>
        /// Amount is a non-nullable decimal, unlike the nullable charges in the build-up, so every
        /// entry carries a number, defaulting to 0.
        /// </summary>
        public decimal Amount { get; set; }
        public string Code { get; set; }
        public int Order { get; set; }
    }

    /// <summary>
    /// Party details shared by every party role on the header and on items; AssociatedAccountId is
    /// a nullable Guid, so a party need not be linked to an account.
    /// </summary>
    internal class SerializableCdsDeclarationPartyData
    {
        public Guid? AssociatedAccountId { get; set; }
        public string IdentificationNumber { get; set; }
        public string Name { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string PostCode { get; set; }
        public string Country { get; set; }
    }

    /// <summary>
    /// Authorisation holder entry; Order is a plain int, so entries created without it all share
    /// the value 0.
    /// </summary>
    internal class SerializableCdsAuthorisationHolderData
    {
        public string Code { get; set; }
        public string Identifier { get; set; }
        public int Order { get; set; }
    }

    internal class SerializableCdsContainerData
    {
        public string Number { get; set; }
        public int Order { get; set; }
    }

    /// <summary>
    /// Guarantee entry; Amount is nullable and Currency is a separate string, so an amount can
    /// exist without a currency.
    /// </summary>
    internal class SerializableCdsGuaranteeData
    {
        public string Type { get; set; }
        public string Reference { get; set; }
        public string OtherReference { get; set; }
        public string AccessCode { get; set; }
        public string Currency { get; set; }
        public decimal? Amount { get; set; }
        public string Office { get; set; }
        public int Order { get; set; }
    }

    /// <summary>
    /// Fiscal reference entry, used by the header's AdditionalFiscalReferences and the item's
    /// FiscalReferences; it has the same fields as the supply-chain actor entry below but is a
    /// distinct type.
    /// </summary>
    internal class SerializableCdsFiscalReferenceData
    {
        public string Role { get; set; }
        public string Identifier { get; set; }
        public int Order { get; set; }
    }

    internal class SerializableCdsSupplyChainActorData
    {
        public string Role { get; set; }
        public string Identifier { get; set; }
        public int Order { get; set; }
    }

    internal class SerializableCdsPreviousDocumentData
    {
        public string Category { get; set; }
        public string Type { get; set; }
        public string Reference { get; set; }
        public string Identifier { get; set; }
        public int Order { get; set; }
    }

    /// <summary>
    /// Package entry, referenced only from the item's Packages list; Number is a non-nullable int,
    /// so an unset count reads as 0.
    /// </summary>
    internal class SerializableCdsPackageData
    {
        public string Type { get; set; }
        public int Number { get; set; }
        public string Marks { get; set; }
        public int Order { get; set; }
    }

    internal class SerializableCdsDeclarationRoutingCountryData
    {
        public string Country { get; set; }
        public int Order { get; set; }
    }

    internal class SerializableCdsDeclarationSealData
    {
        public string IdentificationNumber { get; set; }
        public int Order { get; set; }
    }

    /// <summary>
    /// Header additional-information entry with the same fields as
    /// SerializableCdsAdditionalInformationData, which the item class uses instead.
    /// </summary>
    internal class SerializableCdsHeaderAdditionalInformationData
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public int Order { get; set; }
    }

    /// <summary>
    /// Per-item data; ItemNumber is a non-nullable int, so an item built without one reads as 0.
    /// Items repeat several header fields, such as countries, nature of transaction and five party
    /// roles, so each item can hold its own values for them.
    /// </summary>
    internal class SerializableCdsDeclarationItemData
    {
        public int ItemNumber { get; set; }
        public string CountryOfOrigin { get; set; }
        public string Preference { get; set; }
        public string Quota { get; set; }
        public string GoodsDescription { get; set; }
        /// <summary>
        /// Prices and values are nullable decimals paired with separate currency strings;
        /// ItemPriceCurrency sits further down.
        /// </summary>
        public decimal? ItemPrice { get; set; }
        public string StatisticalValueCurrency { get; set; }
        public decimal? StatisticalValue { get; set; }
        public decimal? NetMass { get; set; }
        public decimal? GrossMass { get; set; }
        public decimal? SupplementaryUnits { get; set; }
        public string SupplementaryUnitType { get; set; }
        public string ValuationMethod { get; set; }
        public string ValuationIndicators { get; set; }
        public string DispatchCountry { get; set; }
        public string DestinationCountry { get; set; }
        public string NatureOfTransaction { get; set; }
        public SerializableCdsDeclarationPartyData Exporter { get; set; }
        public SerializableCdsDeclarationPartyData Seller { get; set; }
        public SerializableCdsDeclarationPartyData Buyer { get; set; }
        public SerializableCdsDeclarationPartyData Consignee { get; set; }
        public SerializableCdsDeclarationPartyData Consignor { get; set; }
        public string CommodityCode { get; set; }
        public string CountryPreferentialOrigin { get; set; }
        public string CusCode { get; set; }
        public string ItemPriceCurrency { get; set; }
        public string UndgCode { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        public IList<SerializableCdsCommodityAdditionalCodeData> CommodityAdditionalCodes { get; set; }
        /// <summary>
        /// A single main procedure code; further codes go in AdditionalProcedureCodes as ordered
        /// entries.
        /// </summary>
        public string ProcedureCode { get; set; }
        public IList<SerializableCdsProcedureCodeData> AdditionalProcedureCodes { get; set; }
        public IList<SerializableCdsPreviousDocumentData> PreviousDocuments { get; set; }
        public IList<SerializableCdsContainerData> Containers { get; set; }
        public IList<SerializableCdsPackageData> Packages { get; set; }
        public IList<SerializableCdsFiscalReferenceData> FiscalReferences { get; set; }
        public IList<SerializableCdsSupplyChainActorData> SupplyChainActors { get; set; }
        public IList<SerializableCdsAdditionsDeductions> AdditionsAndDeductions { get; set; }
        public IList<SerializableCdsAdditionalInformationData> AdditionalInformation { get; set; }
        public IList<SerializableCdsDocumentCertificateAuthorisationReferenceData> DocumentCertificateAuthorisationReferences { get; set; }
        public IList<SerializableCdsTaxlineData> Taxlines { get; set; }
    }

    internal class SerializableCdsCommodityAdditionalCodeData
    {
        public string Code { get; set; }
        public int Order { get; set; }
    }

    internal class SerializableCdsProcedureCodeData
    {
        public string Code { get; set; }
        public int Order { get; set; }
    }

    internal class SerializableCdsAdditionalInformationData
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public int Order { get; set; }
    }

    /// <summary>
    /// Document, certificate or authorisation reference on an item; Quantity pairs with Unit, and
    /// ValidityDate is nullable, so an undated reference holds null.
    /// </summary>
    internal class SerializableCdsDocumentCertificateAuthorisationReferenceData
    {
        public string Type { get; set; }
        public string Identifier { get; set; }
        public int Order { get; set; }
        public string Status { get; set; }
        public string Reason { get; set; }
        public decimal? Quantity { get; set; }
        public string Unit { get; set; }
        public DateTime? ValidityDate { get; set; }
        public string IssuingAuthority { get; set; }
    }

    /// <summary>
    /// Tax line for an item; the tax base can be given as a quantity or as an amount with its own
    /// currency, and all numeric fields are nullable.
    /// </summary>
    internal class SerializableCdsTaxlineData
    {
        public string Type { get; set; }
        public string MethodOfPayment { get; set; }
        public decimal? TaxBaseQuantity { get; set; }
        public decimal? TaxPayable { get; set; }
        public decimal? Total { get; set; }
        public string TaxBaseCurrency { get; set; }
        public decimal? TaxBaseAmount { get; set; }
        public int Order { get; set; }
        public string SpecificTaxMeasure { get; set; }
    }
}
