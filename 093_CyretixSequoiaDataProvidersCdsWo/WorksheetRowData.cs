/*
 * Holds one worksheet row and the records attached to it as plain in-memory objects, each class
 * implementing one contract interface so callers can work through those interfaces. No member
 * holds logic or validation: every one is an auto-property without an initializer, so strings,
 * party objects and lists stay null, and numbers stay zero or null, until other code sets them.
 * WorksheetRowData reaches its child records only through its list and party properties, and the
 * summary class stands beside it with header-level fields. Child classes carry an Order integer,
 * but nothing here sorts by it, so sequence depends on the code that fills or reads the lists.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco
{
    /// <summary>
    /// Public, unlike every other class in this file, so code in other assemblies can construct it
    /// directly as well as use it through ICdsWorksheetRowData.
    /// </summary>
    public class WorksheetRowData : ICdsWorksheetRowData
    {
        public Guid WorksheetRowId { get; set; }
        
        public Guid WorksheetHeaderId { get; set; }
        
        /// <summary>
        /// LineNumber is a plain int, so an unset row reports 0 rather than null.
        /// </summary>
        public int LineNumber { get; set; }
        
        public string OrderNumber { get; set; }
        
        public string ProductCode { get; set; }

        public string Sku { get; set; }

        public string SerialNumber { get; set; }

        public string PurchaseOrder { get; set; }
        
        public string InvoiceNumber { get; set; }
        
        public string CommodityCode { get; set; }
        
        public string ProcedureCode { get; set; }
        
        public string GoodsDescription { get; set; }
        
        public string OriginCountry { get; set; }

        public string CountryPreferentialOrigin { get; set; }

        public string Preference { get; set; }

        public string Quota { get; set; }

        /// <summary>
        /// Quantity, prices, values and masses are nullable decimals, so null marks an absent
        /// figure while 0 is a real value.
        /// </summary>
        public decimal? Quantity { get; set; }
        
        public string Currency { get; set; }
        
        public decimal? UnitPrice { get; set; }

        public decimal? TotalValue { get; set; }
        
        public decimal? StatisticalValue { get; set; }

        public decimal? NetMass { get; set; }

        public decimal? GrossMass { get; set; }

        public string ValuationMethod { get; set; }

        public string ValuationIndicators { get; set; }

        public string DestinationCountry { get; set; }

        public string DispatchCountry { get; set; }

        public string NatureOfTransaction { get; set; }

        /// <summary>
        /// The collection properties have no initializer and are null until assigned, so a reader
        /// must check for null before iterating or adding.
        /// </summary>
        public IList<ICdsProcedureCodeData> AdditionalProcedureCodes { get; set; }
        
        public IList<ICdsCommodityAdditionalCodeData> CommodityAdditionalCodes { get; set; }

        /// <summary>
        /// Each party role is a separate reference of the same interface type, and any of them may
        /// be null, since nothing here assigns them.
        /// </summary>
        public ICdsDeclarationPartyData Exporter { get; set; }

        public ICdsDeclarationPartyData Seller { get; set; }

        public ICdsDeclarationPartyData Buyer { get; set; }
        
        public ICdsDeclarationPartyData Consignor { get; set; }
        
        public ICdsDeclarationPartyData Consignee { get; set; }
        
        public IList<ICdsTaxlineData> Taxlines { get; set; }

        public IList<ICdsPackageData> Packages { get; set; }

        public IList<ICdsPreviousDocumentData> PreviousDocuments { get; set; }

        public IList<ICdsDocumentCertificateAuthorisationReferenceData> DocumentCertificateAuthorisationReferences { get; set; }

        public IList<ICdsAdditionsDeductionsData> AdditionsAndDeductions { get; set; }

        public IList<ICdsAdditionalInformationData> AdditionalInformation { get; set; }

        public IList<ICdsCustomerDefinedInformationData> CustomerDefinedInformation { get; set; }

        public IList<ICdsFiscalReferenceData> FiscalReferences { get; set; }

        public IList<ICdsSupplyChainActorData> SupplyChainActors { get; set; }

        public IList<ICdsContainerData> Containers { get; set; }

        public string CusCode { get; set; }

        public bool IsUsed { get; set; }
    }

    /// <summary>
    /// The remaining classes are internal, so outside this assembly they are reachable only through
    /// their interfaces, for example as items of the row's lists.
    /// </summary>
    internal class CdsCommodityAdditionalCodeData : ICdsCommodityAdditionalCodeData
    {
        public string Code { get; set; }

        public int Order { get; set; }
    }

    internal class CdsProcedureCodeData : ICdsProcedureCodeData
    {
        public string Code { get; set; }
        /// <summary>
        /// Order is a plain int defaulting to 0, so items whose Order was never set all share 0 and
        /// get no defined relative sequence from this field alone.
        /// </summary>
        public int Order { get; set; }
    }

    internal class CdsDeclarationPartyData : ICdsDeclarationPartyData
    {
        /// <summary>
        /// Nullable, so a party can carry name and address details without a linked account id.
        /// </summary>
        public Guid? AssociatedAccountId { get; set; }

        public string IdentificationNumber { get; set; }

        public string Name { get; set; }

        public string Street { get; set; }

        public string City { get; set; }

        public string PostCode { get; set; }

        public string Country { get; set; }
    }

    /// <summary>
    /// Implements ICdsTaxlineData, the element type of WorksheetRowData.Taxlines, despite the
    /// different class name.
    /// </summary>
    internal class CdsDeclarationTaxlineData : ICdsTaxlineData
    {
        public string Type { get; set; }

        public string MethodOfPayment { get; set; }

        /// <summary>
        /// The tax amounts are nullable decimals, and TaxBaseCurrency is a separate string, so no
        /// amount is tied to a currency by its type.
        /// </summary>
        public decimal? TaxBaseQuantity { get; set; }

        public decimal? TaxPayable { get; set; }

        public decimal? Total { get; set; }

        public string TaxBaseCurrency { get; set; }

        public decimal? TaxBaseAmount { get; set; }

        public int Order { get; set; }

        public string SpecificTaxMeasure { get; set; }
    }

    internal class CdsPackageData : ICdsPackageData
    {
        public string Type { get; set; }

        /// <summary>
        /// Number is a non-nullable int, so an unset package count reads as 0, not null.
        /// </summary>
        public int Number { get; set; }

        public string Marks { get; set; }

        public int Order { get; set; }
    }

    internal class CdsPreviousDocumentData : ICdsPreviousDocumentData
    {
        public string Category { get; set; }

        public string Type { get; set; }

        public string Reference { get; set; }

        public string Identifier { get; set; }

        public int Order { get; set; }
    }

    internal class CdsDocumentsAndCertificateAuthorisationReferenceData : ICdsDocumentCertificateAuthorisationReferenceData
    {
        public string Type { get; set; }

        public string Identifier { get; set; }

        public int Order { get; set; }

        public string Status { get; set; }

        public string Reason { get; set; }

        public decimal? Quantity { get; set; }

        public string Unit { get; set; }

        /// <summary>
        /// Nullable, so a reference may have no validity date.
        /// </summary>
        public DateTime? ValidityDate { get; set; }

        public string IssuingAuthority { get; set; }
    }

    internal class CdsAdditionsAndDeductionsData : ICdsAdditionsDeductionsData
    {
        public string Currency { get; set; }

        public decimal? Amount { get; set; }

        public string Code { get; set; }

        public int Order { get; set; }
    }

    internal class CdsAdditionalInformation : ICdsAdditionalInformationData
    {
        public string Code { get; set; }

        public string Description { get; set; }

        public int Order { get; set; }
    }

    internal class CdsWorksheetCustomerDefinedData : ICdsCustomerDefinedInformationData
    {
        public string Code { get; set; }

        public string Value { get; set; }

        public int Order { get; set; }
    }

    /// <summary>
    /// Header-level summary that WorksheetRowData does not reference; the only property names they
    /// share are WorksheetHeaderId, InvoiceNumber and IsUsed.
    /// </summary>
    internal class CdsWorksheetSummaryData : ICdsWorksheetSummaryData
    {
        public Guid WorksheetHeaderId { get; set; }

        public Guid CustomerId { get; set; }
        
        public DateTime CreatedOn { get; set; }
        
        public string WorksheetReference { get; set; }
        
        public string InvoiceNumber { get; set; }
        
        public string PurchaseOrderNumber { get; set; }

        public string DeliveryTerms { get; set; }

        public string DeliveryTermsLocation { get; set; }

        public string DeliveryTermsLocode { get; set; }
        
        public string WorksheetType { get; set; }
        
        public DateTime? ShipmentDate { get; set; }
        
        public string ShipmentMaster { get; set; }
        
        public string ShipmentHouse { get; set; }
        
        /// <summary>
        /// Finalised and ShipmentDate are nullable, so null means no date has been stored, unlike
        /// CreatedOn, which defaults to DateTime.MinValue.
        /// </summary>
        public DateTime? Finalised { get; set; }
        
        public string TransportIdentifier { get; set; }
        
        public bool IsUsed { get; set; }
    }

    internal class CdsFiscalReferenceData : ICdsFiscalReferenceData
    {
        public string Role { get; set; }

        public string Identifier { get; set; }

        public int Order { get; set; }
    }

    internal class CdsSupplyChainActorData : ICdsSupplyChainActorData
    {
        public string Role { get; set; }

        public string Identifier { get; set; }

        public int Order { get; set; }
    }

    internal class CdsContainerData : ICdsContainerData
    {
        /// <summary>
        /// Container Number is a string, unlike the int Number on CdsPackageData, so leading zeros
        /// and letters are kept.
        /// </summary>
        public string Number { get; set; }
        
        public int Order { get; set; }
    }
}
