/*
 * Plain data holders for one worksheet row and its nested parts. A row carries scalar customs
 * fields, five party records and lists of child records such as tax lines, packages, documents and
 * containers. The types have no behaviour, and every member is an auto-property with a public
 * getter and setter. No member is initialised, so reference and list members stay null and value
 * members hold their defaults until a caller assigns them.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Common.DataAccess.PetaPoco;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.Poco;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    /// <summary>
    /// Numeric amounts and masses are nullable decimals, so an absent value stays null rather than
    /// becoming zero. LineNumber is a plain int and reads 0 when it is never set.
    /// </summary>
    public class SerializableCdsWorksheetRowData
    {
        public int LineNumber { get; set; }

        public string OrderNumber { get; set; }

        public string ProductCode { get; set; }

        public string Sku { get; set; }

        public string SerialNumber { get; set; }

        public string PurchaseOrder { get; set; }

        public string InvoiceNumber { get; set; }

        public string CommodityCode { get; set; }

        /// <summary>
        /// Like every list member here, this is null unless assigned. A reader has to check it
        /// before enumerating, and a null list and an empty list are distinct states.
        /// </summary>
        public IList<SerializableCdsCommodityAdditionalCodeData> CommodityAdditionalCodes { get; set; }

        public string ProcedureCode { get; set; }

        public IList<SerializableCdsProcedureCodeData> AdditionalProcedureCodes { get; set; }

        public string GoodsDescription { get; set; }

        public string OriginCountry { get; set; }

        public string CountryPreferentialOrigin { get; set; }

        public string Preference { get; set; }

        public string Quota { get; set; }

        /// <summary>
        /// Quantity, UnitPrice and TotalValue are held independently. Nothing here derives
        /// TotalValue from the other two or checks that the three agree.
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

        public string CusCode { get; set; }

        /// <summary>
        /// All five party members share one type, and each is null until set without depending on
        /// the others.
        /// </summary>
        public SerializableCdsDeclarationPartyData Exporter { get; set; }

        public SerializableCdsDeclarationPartyData Seller { get; set; }

        public SerializableCdsDeclarationPartyData Buyer { get; set; }

        public SerializableCdsDeclarationPartyData Consignor { get; set; }

        public SerializableCdsDeclarationPartyData Consignee { get; set; }

        /// <summary>
        /// Each child record type below carries an int Order. Nothing in these types ties Order to
        /// the entry's position in its list, and an unset Order reads 0, so several entries can
        /// share 0.
        /// </summary>
        public IList<SerializableCdsTaxlineData> Taxlines { get; set; }

        public IList<SerializableCdsPackageData> Packages { get; set; }

        public IList<SerializableCdsPreviousDocumentData> PreviousDocuments { get; set; }

        public IList<SerializableCdsDocumentCertificateAuthorisationReferenceData> DocumentCertificateAuthorisationReferences { get; set; }

        public IList<SerializableCdsAdditionsDeductionsData> AdditionsAndDeductions { get; set; }

        public IList<SerializableCdsAdditionalInformationData> AdditionalInformation { get; set; }

        public IList<SerializableCdsCustomerDefinedInformationData> CustomerDefinedInformation { get; set; }

        public IList<SerializableCdsFiscalReferenceData> FiscalReferences { get; set; }

        public IList<SerializableCdsSupplyChainActorData> SupplyChainActors { get; set; }

        public IList<SerializableCdsContainerData> Containers { get; set; }
    }
    /// <summary>
    /// The commodity additional code and procedure code entries have the same shape, a code string
    /// plus its Order. Because they are separate types, one list cannot hold the other's entries.
    /// </summary>
    public class SerializableCdsCommodityAdditionalCodeData
    {
        public string Code { get; set; }

        public int Order { get; set; }
    }
    public class SerializableCdsProcedureCodeData
    {
        public string Code { get; set; }

        public int Order { get; set; }
    }
    /// <summary>
    /// TaxBaseAmount and TaxBaseCurrency are separate members, as are TaxPayable and Total. No
    /// relation between any of them is enforced here.
    /// </summary>
    public class SerializableCdsTaxlineData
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
    public class SerializableCdsDocumentCertificateAuthorisationReferenceData
    {
        public string Type { get; set; }
        public string Identifier { get; set; }
        public int Order { get; set; }
        public string Status { get; set; }
        public string Reason { get; set; }
        public decimal? Quantity { get; set; }
        public string Unit { get; set; }
        /// <summary>
        /// ValidityDate is nullable, so a reference without a date stays null rather than holding
        /// DateTime.MinValue.
        /// </summary>
        public DateTime? ValidityDate { get; set; }
        public string IssuingAuthority { get; set; }
    }
    public class SerializableCdsAdditionsDeductionsData
    {
        public string Currency { get; set; }
        /// <summary>
        /// Unlike the amounts on the row, Amount is a non-nullable decimal. An unset entry
        /// therefore reads 0 and cannot be told apart from a real zero.
        /// </summary>
        public decimal Amount { get; set; }
        public string Code { get; set; }
        public int Order { get; set; }
    }
    public class SerializableCdsDeclarationPartyData
    {
        /// <summary>
        /// This is the only nullable Guid in these types, and it stays null when not set.
        /// </summary>
        public Guid? AssociatedAccountId { get; set; }
        public string IdentificationNumber { get; set; }
        public string Name { get; set; }
        public string Street { get; set; }
        public string City { get; set; }
        public string PostCode { get; set; }
        public string Country { get; set; }
    }
    public class SerializableCdsCustomerDefinedInformationData
    {
        public string Code { get; set; }
        public string Value { get; set; }

        public int Order { get; set; }
    }
    public class SerializableCdsPreviousDocumentData
    {
        public string Category { get; set; }
        public string Type { get; set; }
        public string Reference { get; set; }
        public string Identifier { get; set; }
        public int Order { get; set; }
    }
    public class SerializableCdsPackageData
    {
        public string Type { get; set; }
        /// <summary>
        /// Number is a non-nullable int, so an unset package count reads 0.
        /// </summary>
        public int Number { get; set; }
        public string Marks { get; set; }
        public int Order { get; set; }
    }
    public class SerializableCdsAdditionalInformationData
    {
        public string Code { get; set; }
        public string Description { get; set; }
        public int Order { get; set; }
    }
    public class SerializableCdsFiscalReferenceData
    {
        public string Role { get; set; }
        public string Identifier { get; set; }
        public int Order { get; set; }
    }
    public class SerializableCdsSupplyChainActorData
    {
        public string Role { get; set; }
        public string Identifier { get; set; }
        public int Order { get; set; }
    }
    public class SerializableCdsContainerData
    {
        /// <summary>
        /// A container Number is a string, unlike the int Number on packages.
        /// </summary>
        public string Number { get; set; }
        public int Order { get; set; }
    }
}
