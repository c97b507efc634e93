/*
 * Describes one declaration item: identifiers and codes, origin and valuation strings, nullable
 * price, value and mass figures, five optional party references, and eleven child lists including
 * tax lines. Like the header class, it has no serialization attributes and creates none of its
 * lists.
 */
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Service.Contracts.HeliosGatewayService.Dto.Cds
{
    public class CdsDeclarationItemHeliosDto
    {
        /// <summary>
        /// Plain int, so an item whose number was never set reads as 0.
        /// </summary>
        public int ItemNumber { get; set; }
        public string DeclarationUcr { get; set; }
        public string TraderReference { get; set; }
        public string CountryOfOrigin { get; set; }
        public string PreferentialCountryOfOrigin { get; set; }
        public string Preference { get; set; }
        public string Quota { get; set; }
        public string GoodsDescription { get; set; }
        /// <summary>
        /// Nullable decimals distinguish missing amounts and masses from zero; the currency for
        /// each amount is held in a separate string.
        /// </summary>
        public decimal? ItemPrice { get; set; }
        public string ItemCurrency { get; set; }
        public decimal? StatisticalValue { get; set; }
        public string StatisticalValueCurrency { get; set; }
        public decimal? NetMass { get; set; }
        public decimal? GrossMass { get; set; }
        public decimal? SupplementaryUnits { get; set; }
        public string ValuationMethod { get; set; }
        public string ValuationIndicators { get; set; }
        public string DispatchCountry { get; set; }
        public string DestinationCountry { get; set; }
        public string NatureOfTransaction { get; set; }
        /// <summary>
        /// Same party type as the header; each is null unless set on this item.
        /// </summary>
        public CdsDeclarationPartyHeliosDto Exporter { get; set; }
        public CdsDeclarationPartyHeliosDto Seller { get; set; }
        public CdsDeclarationPartyHeliosDto Buyer { get; set; }
        public CdsDeclarationPartyHeliosDto Consignee { get; set; }
        public CdsDeclarationPartyHeliosDto Consignor { get; set; }
        public string CustomsUnionAndStatisticsNumber { get; set; }
        public string CommodityCode { get; set; }
        public string ProcedureCode { get; set; }
        public string UndgCode { get; set; }
        public string TransportChargesMethodOfPayment { get; set; }
        /// <summary>
        /// All eleven lists start as null and must be assigned before entries can be added.
        /// </summary>
        public List<CdsCommodityAdditionalCodeHeliosDto> CommodityAdditionalCodes { get; set; }
        public List<CdsProcedureCodeHeliosDto> AdditionalProcedureCodes { get; set; }
        public List<CdsPreviousDocumentHeliosDto> PreviousDocuments { get; set; }
        public List<CdsContainerHeliosDto> Containers { get; set; }
        public List<CdsPackageHeliosDto> Packages { get; set; }
        public List<CdsFiscalReferenceHeliosDto> FiscalReferences { get; set; }
        public List<CdsSupplyChainActorHeliosDto> SupplyChainActors { get; set; }
        public List<CdsAdditionsDeductionsHeliosDto> AdditionsAndDeductions { get; set; }
        public List<CdsAdditionalInformationHeliosDto> AdditionalInformation { get; set; }
        public List<CdsDocumentCertificateAuthorisationReferenceHeliosDto> DocumentCertificateAuthorisationReferences { get; set; }
        /// <summary>
        /// Tax lines carry their own Order values; the position in this list is not tied to them.
        /// </summary>
        public List<CdsTaxlineHeliosDto> TaxLines { get; set; }
    }
}
