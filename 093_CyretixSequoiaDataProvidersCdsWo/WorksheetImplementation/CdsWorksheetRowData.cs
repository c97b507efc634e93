/*
 * Holds one worksheet row as plain settable properties: its identity and owning header, product
 * and order references, commodity and procedure codes, countries, quantities, values and masses,
 * and valuation fields. Five declaration parties (exporter, seller, buyer, consignor, consignee)
 * share the ICdsDeclarationPartyData shape. Repeating details such as tax lines, packages,
 * previous documents, additions and deductions, containers and supply-chain actors are lists of
 * the small Cds*Data types, whose Order field gives each item's position.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsWorksheet.PetaPoco.WorksheetImplementation
{
    internal class CdsWorksheetRowData : ICdsWorksheetRowData
    {
        public Guid WorksheetRowId { get; set; }

        /// <summary>
        /// Ties the row to its header's WorksheetHeaderId.
        /// </summary>
        public Guid WorksheetHeaderId { get; set; }

        /// <summary>
        /// LineNumber is a non-nullable int, so an unset value reads as 0.
        /// </summary>
        public int LineNumber { get; set; }

        public string OrderNumber { get; set; }

        public string ProductCode { get; set; }

        public string Sku { get; set; }

        public string SerialNumber { get; set; }

        public string PurchaseOrder { get; set; }

        public string InvoiceNumber { get; set; }

        public string CommodityCode { get; set; }

        public IList<ICdsCommodityAdditionalCodeData> CommodityAdditionalCodes { get; set; }

        /// <summary>
        /// The main procedure code is a single string, while further codes go in
        /// AdditionalProcedureCodes as ordered items.
        /// </summary>
        public string ProcedureCode { get; set; }

        public IList<ICdsProcedureCodeData> AdditionalProcedureCodes { get; set; }

        public string GoodsDescription { get; set; }

        public string OriginCountry { get; set; }

        public string CountryPreferentialOrigin { get; set; }

        public string Preference { get; set; }

        public string Quota { get; set; }

        /// <summary>
        /// Quantity, prices, values and masses are nullable decimals, so an absent figure stays
        /// null rather than becoming 0.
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

        public ICdsDeclarationPartyData Exporter { get; set; }

        public ICdsDeclarationPartyData Seller { get; set; }

        public ICdsDeclarationPartyData Buyer { get; set; }

        public ICdsDeclarationPartyData Consignor { get; set; }

        public ICdsDeclarationPartyData Consignee { get; set; }

        /// <summary>
        /// Every list property starts null, so a caller has to assign a list before adding items.
        /// </summary>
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
}
