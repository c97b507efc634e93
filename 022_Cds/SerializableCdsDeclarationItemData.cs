/*
 * Per-item record of a declaration, held in SerializableCdsDeclarationData.DeclarationItems. It
 * carries item-level copies of four party slots and of the dispatch, destination and transaction
 * fields. It also nests lists of the shared child types, some of which (containers, previous
 * documents, additions and deductions) are used at header or value build-up level as well.
 * ItemNumber is a plain int, so an unset item reads as 0, and no collection is initialised.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class SerializableCdsDeclarationItemData
    {
        public int ItemNumber { get; set; }

        public string CountryOfOrigin { get; set; }

        public string Preference { get; set; }

        public string Quota { get; set; }

        public string GoodsDescription { get; set; }

        /// <summary>
        /// ItemPrice pairs with ItemPriceCurrency further down, and StatisticalValue pairs with
        /// StatisticalValueCurrency just below.
        /// </summary>
        public decimal? ItemPrice { get; set; }

        public string StatisticalValueCurrency { get; set; }

        public decimal? StatisticalValue { get; set; }

        public decimal? NetMass { get; set; }

        public decimal? GrossMass { get; set; }

        public decimal? SupplementaryUnits { get; set; }

        public string ValuationMethod { get; set; }

        public string ValuationIndicators { get; set; }

        public string DispatchCountry { get; set; }

        public string DestinationCountry { get; set; }

        public string NatureOfTransaction { get; set; }

        public SerializableCdsDeclarationPartyData Exporter { get; set; }

        public SerializableCdsDeclarationPartyData Seller { get; set; }

        public SerializableCdsDeclarationPartyData Buyer { get; set; }

        public SerializableCdsDeclarationPartyData Consignee { get; set; }

        public string CommodityCode { get; set; }

        public string CountryPreferentialOrigin { get; set; }

        public string CusCode { get; set; }

        public string ItemPriceCurrency { get; set; }

        public IList<SerializableCdsCommodityAdditionalCodeData> CommodityAdditionalCodes { get; set; }

        /// <summary>
        /// Holds the single main procedure code as a string; further codes are listed separately in
        /// AdditionalProcedureCodes, each with its own Order.
        /// </summary>
        public string ProcedureCode { get; set; }

        public IList<SerializableCdsProcedureCodeData> AdditionalProcedureCodes { get; set; }

        public IList<SerializableCdsPreviousDocumentData> PreviousDocuments { get; set; }

        public IList<SerializableCdsContainerData> Containers { get; set; }

        public IList<SerializableCdsPackageData> Packages { get; set; }

        public IList<SerializableCdsFiscalReferenceData> FiscalReferences { get; set; }

        public IList<SerializableCdsSupplyChainActorData> SupplyChainActors { get; set; }

        public IList<SerializableCdsAdditionsDeductions> AdditionsAndDeductions { get; set; }

        public IList<SerializableCdsItemAdditionalInformationData> AdditionalInformation { get; set; }

        public IList<SerializableCdsDocumentCertificateAuthorisationReferenceData> DocumentCertificateAuthorisationReferences { get; set; }

        /// <summary>
        /// Tax lines carry their own Order field, as do most of the listed child types here.
        /// </summary>
        public IList<SerializableCdsTaxlineData> Taxlines { get; set; }
    }
}
