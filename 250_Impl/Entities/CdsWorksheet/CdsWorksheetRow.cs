/*
 * Represents one line of a worksheet. It holds product and order references, commodity and
 * procedure codes, origin and destination countries, quantity, price and values, masses, the
 * parties involved and many child lists. The constructor creates every list property as an empty
 * list, so entries can be added to a new row without null checks. Numeric values are nullable, and
 * nothing here derives one from another. The row refers to its header through an identifier, not
 * an object.
 */
using System;
using Microsoft.Practices.Unity;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using System.Collections.Generic;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds.SafetyAndSecurity;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.CdsWorksheet {

    public class CdsWorksheetRow : ICdsWorksheetRow {

        /// <summary>
        /// Twelve list properties are created here, one for each list the class declares; a new
        /// list property must also be added here, or it will start null.
        /// </summary>
        public CdsWorksheetRow() {
            CommodityAdditionalCodes = new List<ICdsCommodityAdditionalCode>();
            AdditionalProcedureCodes = new List<ICdsProcedureCode>();
            Taxlines = new List<ICdsTaxline>();
            Packages = new List<ICdsPackage>();
            PreviousDocuments = new List<ICdsPreviousDocument>();
            DocumentCertificateAuthorisationReferences = new List<ICdsDocumentCertificateAuthorisationReference>();
            AdditionsAndDeductions = new List<ICdsAdditionsDeductions>();
            AdditionalInformation = new List<ICdsAdditionalInformation>();
            CustomerDefinedInformation = new List<ICdsCustomerDefinedInformation>();
            FiscalReferences = new List<ICdsFiscalReference>();
            SupplyChainActors = new List<ICdsSupplyChainActor>();
            Containers = new List<ICdsContainer>();
        }


        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public bool IsUsed { get; set; }
        /// <summary>
        /// LineNumber is a plain int that defaults to 0, and nothing here keeps numbers unique or
        /// in sequence across a header's rows.
        /// </summary>
        public int LineNumber { get; set; }
        public string OrderNumber { get; set; }
        public string ProductCode { get; set; }
        public string Sku { get; set; }
        public string SerialNumber { get; set; }
        public string PurchaseOrder { get; set; }
        public string InvoiceNumber { get; set; }
        public string CommodityCode { get; set; }
        public IList<ICdsCommodityAdditionalCode> CommodityAdditionalCodes { get; set; }
        /// <summary>
        /// ProcedureCode is a single string, while any further procedure codes go in
        /// AdditionalProcedureCodes.
        /// </summary>
        public string ProcedureCode { get; set; }
        public IList<ICdsProcedureCode> AdditionalProcedureCodes { get; set; }
        public string GoodsDescription { get; set; }
        public string OriginCountry { get; set; }
        public string CountryPreferentialOrigin { get; set; }
        public string Preference { get; set; }
        public string Quota { get; set; }
        /// <summary>
        /// Quantity, UnitPrice and TotalValue are set separately. Nothing here computes TotalValue,
        /// so a quantity of 10 at a price of 2.50 does not by itself give 25.00.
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
        /// The five parties share one declaration party type and are not created by the
        /// constructor, so each may be null.
        /// </summary>
        public ICdsDeclarationParty Exporter { get; set; }
        public ICdsDeclarationParty Seller { get; set; }
        public ICdsDeclarationParty Buyer { get; set; }
        public ICdsDeclarationParty Consignor { get; set; }
        public ICdsDeclarationParty Consignee { get; set; }
        public IList<ICdsTaxline> Taxlines { get; set; }
        public IList<ICdsPackage> Packages { get; set; }
        public IList<ICdsPreviousDocument> PreviousDocuments { get; set; }
        public IList<ICdsDocumentCertificateAuthorisationReference> DocumentCertificateAuthorisationReferences { get; set; }
        public IList<ICdsAdditionsDeductions> AdditionsAndDeductions { get; set; }
        public IList<ICdsAdditionalInformation> AdditionalInformation { get; set; }
        public IList<ICdsCustomerDefinedInformation> CustomerDefinedInformation { get; set; }
        public IList<ICdsFiscalReference> FiscalReferences { get; set; }
        public IList<ICdsSupplyChainActor> SupplyChainActors { get; set; }
        public IList<ICdsContainer> Containers { get; set; }
        public string CusCode { get; set; }

        /// <summary>
        /// Holds only an identifier for the owning header rather than the header object, and is
        /// kept apart from the Parent entity reference.
        /// </summary>
        public IEntityIdentifier WorksheetHeader { get; set; }
        
    }
}
