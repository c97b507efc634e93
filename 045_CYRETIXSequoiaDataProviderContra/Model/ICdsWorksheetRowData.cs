#region

using System;
using System.Collections.Generic;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Definition of worksheet row data.
    /// </summary>
    public interface ICdsWorksheetRowData
    {
        /// <summary>
        ///     The worksheet row id.
        /// </summary>
        Guid WorksheetRowId { get; set; }

        /// <summary>
        ///     The worksheet header id.
        /// </summary>
        Guid WorksheetHeaderId { get; set; }

        /// <summary>
        ///     The line number.
        /// </summary>
        int LineNumber { get; set; }

        /// <summary>
        ///     The order number.
        /// </summary>
        string OrderNumber { get; set; }

        /// <summary>
        ///     The product code.
        /// </summary>
        string ProductCode { get; set; }

        /// <summary>
        ///     The sku.
        /// </summary>
        string Sku { get; set; }

        /// <summary>
        ///     The serial number.
        /// </summary>
        string SerialNumber { get; set; }

        /// <summary>
        ///     The purchase order.
        /// </summary>
        string PurchaseOrder { get; set; }

        /// <summary>
        ///     The invoice number.
        /// </summary>
        string InvoiceNumber { get; set; }

        /// <summary>
        ///     The commodity code.
        /// </summary>
        string CommodityCode { get; set; }

        /// <summary>
        ///     The commodity additional codes.
        /// </summary>
        IList<ICdsCommodityAdditionalCodeData> CommodityAdditionalCodes { get; set; }

        /// <summary>
        ///     The procedure code.
        /// </summary>
        string ProcedureCode { get; set; }

        /// <summary>
        ///     The additional procedure codes.
        /// </summary>
        IList<ICdsProcedureCodeData> AdditionalProcedureCodes { get; set; }

        /// <summary>
        ///     The goods description.
        /// </summary>
        string GoodsDescription { get; set; }

        /// <summary>
        ///     The origin country.
        /// </summary>
        string OriginCountry { get; set; }

        /// <summary>
        ///     The country preferential origin.
        /// </summary>
        string CountryPreferentialOrigin { get; set; }

        /// <summary>
        ///     The preference.
        /// </summary>
        string Preference { get; set; }

        /// <summary>
        ///     The quota.
        /// </summary>
        string Quota { get; set; }

        /// <summary>
        ///     The quantity.
        /// </summary>
        decimal? Quantity { get; set; }

        /// <summary>
        ///     The currency.
        /// </summary>
        string Currency { get; set; }

        /// <summary>
        ///     The unit price.
        /// </summary>
        decimal? UnitPrice { get; set; }

        /// <summary>
        ///     The total value.
        /// </summary>
        decimal? TotalValue { get; set; }

        /// <summary>
        ///     The statistical value.
        /// </summary>
        decimal? StatisticalValue { get; set; }

        /// <summary>
        ///     The net mass.
        /// </summary>
        decimal? NetMass { get; set; }

        /// <summary>
        /// The gross mass.
        /// </summary>
        decimal? GrossMass { get; set; }

        /// <summary>
        ///     The valuation method.
        /// </summary>
        string ValuationMethod { get; set; }

        /// <summary>
        ///     The valuation indictors.
        /// </summary>
        string ValuationIndicators { get; set; }

        /// <summary>
        ///     The destination country.
        /// </summary>
        string DestinationCountry { get; set; }

        /// <summary>
        ///     The dispatch country.
        /// </summary>
        string DispatchCountry { get; set; }

        /// <summary>
        ///     The nature of transaction.
        /// </summary>
        string NatureOfTransaction { get; set; }

        /// <summary>
        ///     The exporter.
        /// </summary>
        ICdsDeclarationPartyData Exporter { get; set; }

        /// <summary>
        ///     The seller.
        /// </summary>
        ICdsDeclarationPartyData Seller { get; set; }

        /// <summary>
        ///     The buyer.
        /// </summary>
        ICdsDeclarationPartyData Buyer { get; set; }

        /// <summary>
        ///     The consignor.
        /// </summary>
        ICdsDeclarationPartyData Consignor { get; set; }

        /// <summary>
        ///     The consignee.
        /// </summary>
        ICdsDeclarationPartyData Consignee { get; set; }

        /// <summary>
        ///     The taxlines.
        /// </summary>
        IList<ICdsTaxlineData> Taxlines { get; set; }

        /// <summary>
        ///     The packages.
        /// </summary>
        IList<ICdsPackageData> Packages { get; set; }

        /// <summary>
        ///     The previous documents.
        /// </summary>
        IList<ICdsPreviousDocumentData> PreviousDocuments { get; set; }

        /// <summary>
        ///     The document certificate authorisation references.
        /// </summary>
        IList<ICdsDocumentCertificateAuthorisationReferenceData> DocumentCertificateAuthorisationReferences { get; set; }

        /// <summary>
        ///     The additions and deductions.
        /// </summary>
        IList<ICdsAdditionsDeductionsData> AdditionsAndDeductions { get; set; }

        /// <summary>
        ///     The additional information.
        /// </summary>
        IList<ICdsAdditionalInformationData> AdditionalInformation { get; set; }

        /// <summary>
        ///     The customer defined information.
        /// </summary>
        IList<ICdsCustomerDefinedInformationData> CustomerDefinedInformation { get; set; }

        /// <summary>
        ///     The fiscal references.
        /// </summary>
        IList<ICdsFiscalReferenceData> FiscalReferences { get; set; }

        /// <summary>
        ///     The supply chain actors.
        /// </summary>
        IList<ICdsSupplyChainActorData> SupplyChainActors { get; set; }

        /// <summary>
        ///     The containers.
        /// </summary>
        IList<ICdsContainerData> Containers { get; set; }

        /// <summary>
        ///     The CusCode.
        /// </summary>
        string CusCode { get; set; }

        /// <summary>
        ///     The is used flag.
        /// </summary>
        bool IsUsed { get; set; }
    }
}
