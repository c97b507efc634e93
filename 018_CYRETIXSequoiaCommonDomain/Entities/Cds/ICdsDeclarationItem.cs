/*
 * Describes one line item of a CDS declaration: origin, description, valuation, mass, codes and
 * item-level parties, plus child lists for packages, documents, tax lines and similar records.
 * Several fields repeat header-level fields of ICdsDeclaration, and the interface does not decide
 * which value wins when both are set.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsDeclarationItem : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// ItemNumber is a non-nullable int; nothing here requires it to be unique or consecutive
        /// within a declaration.
        /// </summary>
        int ItemNumber { get; set; }

        string CountryOfOrigin { get; set; }

        string Preference { get; set; }

        string Quota { get; set; }

        string GoodsDescription { get; set; }

        decimal? ItemPrice { get; set; }

        string StatisticalValueCurrency { get; set; }

        decimal? StatisticalValue { get; set; }

        /// <summary>
        /// Net and gross mass are separate nullable decimals, and the interface does not require
        /// net to be no more than gross.
        /// </summary>
        decimal? NetMass { get; set; }

        decimal? GrossMass { get; set; }

        /// <summary>
        /// SupplementaryUnits holds the quantity and SupplementaryUnitType holds its unit as a
        /// string.
        /// </summary>
        decimal? SupplementaryUnits { get; set; }

        string SupplementaryUnitType { get; set; }

        string ValuationMethod { get; set; }

        string ValuationIndicators { get; set; }

        string DispatchCountry { get; set; }

        string DestinationCountry { get; set; }

        string NatureOfTransaction { get; set; }

        /// <summary>
        /// Item-level parties use the same type as the header parties.
        /// </summary>
        ICdsDeclarationParty Exporter { get; set; }

        ICdsDeclarationParty Seller { get; set; }

        ICdsDeclarationParty Buyer { get; set; }

        ICdsDeclarationParty Consignee { get; set; }

        ICdsDeclarationParty Consignor { get; set; }

        string CommodityCode { get; set; }

        string ProcedureCode { get; set; }

        string CountryPreferentialOrigin { get; set; }

        string CusCode { get; set; }

        string ItemPriceCurrency { get; set; }

        string UndgCode { get; set; }

        string TransportChargesMethodOfPayment { get; set; }

        /// <summary>
        /// Additional commodity codes are a concrete List, unlike the other child collections,
        /// which are IList.
        /// </summary>
        List<ICdsCommodityAdditionalCode> CommodityAdditionalCodes { get; set; }

        IList<ICdsProcedureCode> AdditionalProcedureCodes { get; set; }

        IList<ICdsPreviousDocument> PreviousDocuments { get; set; }

        IList<ICdsContainer> Containers { get; set; }

        IList<ICdsFiscalReference> FiscalReferences { get; set; }

        IList<ICdsSupplyChainActor> SupplyChainActors { get; set; }

        IList<ICdsAdditionsDeductions> AdditionsAndDeductions { get; set; }

        IList<ICdsPackage> Packages { get; set; }

        IList<ICdsAdditionalInformation> AdditionalInformation { get; set; }

        /// <summary>
        /// Document, certificate and authorisation references for this item live here, each with
        /// its own status, quantity and validity.
        /// </summary>
        IList<ICdsDocumentCertificateAuthorisationReference> DocumentCertificateAuthorisationReferences { get; set; }
        IList<ICdsTaxline> Taxlines { get; set; }
    }
}
