/*
 * PetaPoco row class for one Sequoia.CdsDeclarationItem row. ProcedureCode, the five item-level
 * party slots and every child list carry [Ignore], so PetaPoco reads and writes only the
 * descriptive, value, mass and code columns. The unmapped members keep their defaults after a
 * fetch until other code fills them. CdsDeclarationData holds these items in DeclarationItems as
 * ICdsDeclarationItemData.
 */
using System;
using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;
using global::PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco
{
    [TableName("Sequoia.CdsDeclarationItem")]
    [PrimaryKey("DeclarationItemId", AutoIncrement = false)]
    internal class CdsDeclarationItemData : ICdsDeclarationItemData
    {
        [Ignore]
        public Guid DeclarationItemId { get; set; }

        [Ignore]
        public Guid DeclarationId { get; set; }

        /// <summary>
        /// PetaPoco does not map this property, so it stays 0 after a fetch.
        /// </summary>
        [Ignore]
        public int ItemNumber { get; set; }

        public string CountryOfOrigin { get; set; }

        public string Preference { get; set; }

        public string Quota { get; set; }

        public string GoodsDescription { get; set; }

        /// <summary>
        /// ItemPrice pairs with ItemPriceCurrency further down, and StatisticalValue pairs with
        /// StatisticalValueCurrency; these amounts are nullable and store NULL when absent.
        /// </summary>
        public decimal? ItemPrice { get; set; }

        public string StatisticalValueCurrency { get; set; }

        public decimal? StatisticalValue { get; set; }

        /// <summary>
        /// Masses and supplementary units are nullable decimals, so NULL is distinct from a zero
        /// quantity.
        /// </summary>
        public decimal? NetMass { get; set; }

        public decimal? GrossMass { get; set; }

        public decimal? SupplementaryUnits { get; set; }

        public string SupplementaryUnitType { get; set; }

        public string ValuationMethod { get; set; }

        public string ValuationIndicators { get; set; }

        public string DispatchCountry { get; set; }

        public string DestinationCountry { get; set; }

        public string NatureOfTransaction { get; set; }

        /// <summary>
        /// PetaPoco leaves these item-level parties null; the header class has nine party slots,
        /// including these five names.
        /// </summary>
        [Ignore]
        public ICdsDeclarationPartyData Exporter { get; set; }

        [Ignore]
        public ICdsDeclarationPartyData Seller { get; set; }

        [Ignore]
        public ICdsDeclarationPartyData Buyer { get; set; }

        [Ignore]
        public ICdsDeclarationPartyData Consignee { get; set; }

        [Ignore]
        public ICdsDeclarationPartyData Consignor { get; set; }

        public string CommodityCode { get; set; }

        public string CountryPreferentialOrigin { get; set; }

        public string CusCode { get; set; }

        public string ItemPriceCurrency { get; set; }

        public string UndgCode { get; set; }

        public string TransportChargesMethodOfPayment { get; set; }

        [Ignore]
        public IList<ICdsCommodityAdditionalCodeData> CommodityAdditionalCodes { get; set; }

        /// <summary>
        /// ProcedureCode is a single unmapped string, while further codes go in
        /// AdditionalProcedureCodes as ICdsProcedureCodeData entries.
        /// </summary>
        [Ignore]
        public string ProcedureCode { get; set; }

        [Ignore]
        public IList<ICdsProcedureCodeData> AdditionalProcedureCodes { get; set; }

        [Ignore]
        public IList<ICdsPreviousDocumentData> PreviousDocuments { get; set; }

        [Ignore]
        public IList<ICdsContainerData> Containers { get; set; }

        /// <summary>
        /// PetaPoco leaves this list and the lists below it null, so loop over them only after
        /// checking them or filling them.
        /// </summary>
        [Ignore]
        public IList<ICdsPackageData> Packages { get; set; }

        [Ignore]
        public IList<ICdsFiscalReferenceData> FiscalReferences { get; set; }

        [Ignore]
        public IList<ICdsSupplyChainActorData> SupplyChainActors { get; set; }

        [Ignore]
        public IList<ICdsAdditionsDeductionsData> AdditionsAndDeductions { get; set; }

        [Ignore]
        public IList<ICdsAdditionalInformationData> AdditionalInformation { get; set; }

        [Ignore]
        public IList<ICdsDocumentCertificateAuthorisationReferenceData> DocumentCertificateAuthorisationReferences
        { get; set; }

        [Ignore]
        public IList<ICdsTaxlineData> Taxlines { get; set; }
    }
}
