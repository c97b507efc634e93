/*
 * Carries one goods item of a declaration template as a plain serializable data object. It
 * satisfies both the item-template contract and the ordinary declaration-item contract, so one
 * instance can be passed to code expecting either. It holds scalar item fields, party references
 * and child lists. Nothing is initialised, so every reference and list stays null until a caller
 * assigns it.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    /// <summary>
    /// Serializable covers only this class; for an instance to serialize, the objects assigned to
    /// its interface-typed party and list properties must be serializable too.
    /// </summary>
    [Serializable]
    internal class CdsDeclarationItemTemplateData : ICdsDeclarationItemTemplateData, ICdsDeclarationItemData
    {
        public Guid DeclarationItemId { get; set; }
        public Guid DeclarationId { get; set; }
        public int ItemNumber { get; set; }
        public string CountryOfOrigin { get; set; }
        public string Preference { get; set; }
        public string Quota { get; set; }
        public string GoodsDescription { get; set; }
        /// <summary>
        /// Nullable decimals keep an absent price, value or mass distinct from zero.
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
        public ICdsDeclarationPartyData Exporter { get; set; }
        public ICdsDeclarationPartyData Seller { get; set; }
        public ICdsDeclarationPartyData Buyer { get; set; }
        public ICdsDeclarationPartyData Consignee { get; set; }
        public ICdsDeclarationPartyData Consignor { get; set; }
        public string CommodityCode { get; set; }
        public string CountryPreferentialOrigin { get; set; }
        public string CusCode { get; set; }
        public string ItemPriceCurrency { get; set; }
        public string UndgCode { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        /// <summary>
        /// No list is created here, so callers must assign one before adding entries.
        /// </summary>
        public IList<ICdsCommodityAdditionalCodeData> CommodityAdditionalCodes { get; set; }
        public string ProcedureCode { get; set; }
        public IList<ICdsProcedureCodeData> AdditionalProcedureCodes { get; set; }
        public IList<ICdsPreviousDocumentData> PreviousDocuments { get; set; }
        public IList<ICdsContainerData> Containers { get; set; }
        public IList<ICdsPackageData> Packages { get; set; }
        public IList<ICdsFiscalReferenceData> FiscalReferences { get; set; }
        public IList<ICdsSupplyChainActorData> SupplyChainActors { get; set; }
        public IList<ICdsAdditionsDeductionsData> AdditionsAndDeductions { get; set; }
        public IList<ICdsAdditionalInformationData> AdditionalInformation { get; set; }
        public IList<ICdsDocumentCertificateAuthorisationReferenceData> DocumentCertificateAuthorisationReferences { get; set; }
        public IList<ICdsTaxlineData> Taxlines { get; set; }
        /// <summary>
        /// The template keys sit beside the declaration keys above and link the item to its parent
        /// template; nothing here checks that the two sets agree.
        /// </summary>
        public Guid CdsDeclarationItemTemplateId { get; set; }
        public Guid CdsDeclarationTemplateId { get; set; }
    }
}
