/*
 * Declares one worksheet row. It holds a back-reference to its header, line and order numbers,
 * product identifiers, commodity and procedure codes, and origin, destination and dispatch
 * countries. It also holds quantity, price and value figures, masses, valuation data, five parties
 * and lists of Cds child entities such as tax lines, packages, documents and containers. Several
 * of those list element types carry an integer Order.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.CdsWorksheet
{
    public interface ICdsWorksheetRow: ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// The header is referenced by identifier, not by the ICdsWorksheetHeader type, while the
        /// header holds its rows as full objects.
        /// </summary>
        Events.IEntityIdentifier WorksheetHeader { get; set; }

        bool IsUsed { get; set; }

        int LineNumber { get; set; }

        string OrderNumber { get; set; }

        string ProductCode { get; set; }

        string Sku { get; set; }

        string SerialNumber { get; set; }

        string PurchaseOrder { get; set; }

        string InvoiceNumber { get; set; }

        string CommodityCode { get; set; }
        
        IList<Cds.ICdsCommodityAdditionalCode> CommodityAdditionalCodes { get; set; }

        /// <summary>
        /// ProcedureCode is a single string; extra codes go in AdditionalProcedureCodes as
        /// ICdsProcedureCode entries with their own Order.
        /// </summary>
        string ProcedureCode { get; set; }
        
        IList<Cds.ICdsProcedureCode> AdditionalProcedureCodes { get; set; }
        
        string GoodsDescription { get; set; }

        string OriginCountry { get; set; }

        string CountryPreferentialOrigin { get; set; }

        string Preference { get; set; }

        string Quota { get; set; }

        /// <summary>
        /// Quantity, UnitPrice and TotalValue are separate nullable values, and nothing here ties
        /// them together; for example, a quantity of 3 at 2.50 need not store a TotalValue of 7.50.
        /// </summary>
        decimal? Quantity { get; set; }

        string Currency { get; set; }

        decimal? UnitPrice { get; set; }

        decimal? TotalValue { get; set; }

        decimal? StatisticalValue { get; set; }

        /// <summary>
        /// Row masses are nullable decimals, alongside the header's own NetMass and GrossMass
        /// totals.
        /// </summary>
        decimal? NetMass { get; set; }

        decimal? GrossMass { get; set; }

        string ValuationMethod { get; set; }

        string ValuationIndicators { get; set; }

        string DestinationCountry { get; set; }

        string DispatchCountry { get; set; }

        string NatureOfTransaction { get; set; }

        /// <summary>
        /// All five parties share ICdsDeclarationParty, the same type IJobAssociationInformation
        /// uses.
        /// </summary>
        Cds.ICdsDeclarationParty Exporter { get; set; }

        Cds.ICdsDeclarationParty Seller { get; set; }

        Cds.ICdsDeclarationParty Buyer { get; set; }

        Cds.ICdsDeclarationParty Consignee { get; set; }

        Cds.ICdsDeclarationParty Consignor { get; set; }
        
        IList<Cds.ICdsTaxline> Taxlines { get; set; }
        
        IList<Cds.ICdsPackage> Packages { get; set; }
        
        IList<Cds.ICdsPreviousDocument> PreviousDocuments { get; set; }
        
        IList<Cds.ICdsDocumentCertificateAuthorisationReference> DocumentCertificateAuthorisationReferences { get; set; }
        
        IList<Cds.ICdsAdditionsDeductions> AdditionsAndDeductions { get; set; }
        
        IList<Cds.ICdsAdditionalInformation> AdditionalInformation { get; set; }
        
        IList<Cds.ICdsCustomerDefinedInformation> CustomerDefinedInformation { get; set; }
        
        IList<Cds.ICdsFiscalReference> FiscalReferences { get; set; }        
        
        IList<Cds.ICdsSupplyChainActor> SupplyChainActors { get; set; }

        IList<Cds.ICdsContainer> Containers { get; set; }

        string CusCode { get; set; }
    }
}
