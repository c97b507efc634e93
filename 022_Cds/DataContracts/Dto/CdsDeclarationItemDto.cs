using System.Collections.Generic;

namespace CYRETIX.Sequoia.Mpe.Cds.DataContracts.Dto
{
    /// <summary>
    /// CDS Declaration item
    /// </summary>
    public class CdsDeclarationItemDto
    {
        /// <summary>
        /// Gets or sets the item number.
        /// </summary>
        /// <value>
        /// The item number.
        /// </value>
        public int ItemNumber { get; set; }

        /// <summary>
        /// Gets or sets the declaration ucr.
        /// </summary>
        /// <value>
        /// The declaration ucr.
        /// </value>
        public string DeclarationUcr { get; set; }

        /// <summary>
        /// Gets or sets the trader reference.
        /// </summary>
        /// <value>
        /// The trader reference.
        /// </value>
        public string TraderReference { get; set; }

        /// <summary>
        /// Gets or sets the country of origin.
        /// </summary>
        /// <value>
        /// The country of origin.
        /// </value>
        public string CountryOfOrigin { get; set; }

        /// <summary>
        /// Gets or sets the preferential country of origin.
        /// </summary>
        /// <value>
        /// The preferential country of origin.
        /// </value>
        public string PreferentialCountryOfOrigin { get; set; }

        /// <summary>
        /// Gets or sets the preference.
        /// </summary>
        /// <value>
        /// The preference.
        /// </value>
        public string Preference { get; set; }

        /// <summary>
        /// Gets or sets the quota.
        /// </summary>
        /// <value>
        /// The quota.
        /// </value>
        public string Quota { get; set; }

        /// <summary>
        /// Gets or sets the goods description.
        /// </summary>
        /// <value>
        /// The goods description.
        /// </value>
        public string GoodsDescription { get; set; }

        /// <summary>
        /// Gets or sets the item price.
        /// </summary>
        /// <value>
        /// The item price.
        /// </value>
        public decimal? ItemPrice { get; set; }

        /// <summary>
        /// Gets or sets the currency.
        /// </summary>
        /// <value>
        /// The currency.
        /// </value>
        public string ItemCurrency { get; set; }

        /// <summary>
        /// Gets or sets the statistical value.
        /// </summary>
        /// <value>
        /// The statistical value.
        /// </value>
        public decimal? StatisticalValue { get; set; }

        /// <summary>
        /// Gets or sets the statistical value currency.
        /// </summary>
        /// <value>
        /// The statistical value currency.
        /// </value>
        public string StatisticalValueCurrency { get; set; }

        /// <summary>
        /// Gets or sets the net mass.
        /// </summary>
        /// <value>
        /// The net mass.
        /// </value>
        public decimal? NetMass { get; set; }

        /// <summary>
        /// Gets or sets the gross mass.
        /// </summary>
        /// <value>
        /// The gross mass.
        /// </value>
        public decimal? GrossMass { get; set; }

        /// <summary>
        /// Gets or sets the supplementary units.
        /// </summary>
        /// <value>
        /// The supplementary units.
        /// </value>
        public decimal? SupplementaryUnits { get; set; }

        /// <summary>
        /// Gets or sets the valuation method.
        /// </summary>
        /// <value>
        /// The valuation method.
        /// </value>
        public string ValuationMethod { get; set; }

        /// <summary>
        /// Gets or sets the valuation indicators.
        /// </summary>
        /// <value>
        /// The valuation indicators.
        /// </value>
        public string ValuationIndicators { get; set; }

        /// <summary>
        /// Gets or sets the dispatch country.
        /// </summary>
        /// <value>
        /// The dispatch country.
        /// </value>
        public string DispatchCountry { get; set; }

        /// <summary>
        /// Gets or sets the destination country.
        /// </summary>
        /// <value>
        /// The destination country.
        /// </value>
        public string DestinationCountry { get; set; }

        /// <summary>
        /// Gets or sets the nature of transaction.
        /// </summary>
        /// <value>
        /// The nature of transaction.
        /// </value>
        public string NatureOfTransaction { get; set; }

        /// <summary>
        /// Gets or sets the exporter.
        /// </summary>
        /// <value>
        /// The exporter.
        /// </value>
        public CdsDeclarationPartyDto Exporter { get; set; }

        /// <summary>
        /// Gets or sets the seller.
        /// </summary>
        /// <value>
        /// The seller.
        /// </value>
        public CdsDeclarationPartyDto Seller { get; set; }

        /// <summary>
        /// Gets or sets the buyer.
        /// </summary>
        /// <value>
        /// The buyer.
        /// </value>
        public CdsDeclarationPartyDto Buyer { get; set; }

        /// <summary>
        /// Gets or sets the consignee.
        /// </summary>
        /// <value>
        /// The consignee.
        /// </value>
        public CdsDeclarationPartyDto Consignee { get; set; }

        /// <summary>
        /// Gets or sets the consignor.
        /// </summary>
        /// <value>
        /// The consignor.
        /// </value>
        public CdsDeclarationPartyDto Consignor { get; set; }

        /// <summary>
        /// Gets or sets the customs union and statistics number.
        /// </summary>
        /// <value>
        /// The customs union and statistics number.
        /// </value>
        public string CustomsUnionAndStatisticsNumber { get; set; }

        /// <summary>
        /// Gets or sets the commodity code.
        /// </summary>
        /// <value>
        /// The commodity code.
        /// </value>
        public string CommodityCode { get; set; }

        /// <summary>
        /// Gets or sets the procedure code.
        /// </summary>
        /// <value>
        /// The procedure code.
        /// </value>
        public string ProcedureCode { get; set; }

        /// <summary>
        /// Gets or sets the undg code.
        /// </summary>
        /// <value>
        /// The undg code.
        /// </value>
        public string UndgCode { get; set; }

        /// <summary>
        /// Gets or sets the transport charges method of payment.
        /// </summary>
        /// <value>
        /// The transport charges method of payment.
        /// </value>
        public string TransportChargesMethodOfPayment { get; set; }

        /// <summary>
        /// Gets or sets the commodity additional codes.
        /// </summary>
        /// <value>
        /// The commodity additional codes.
        /// </value>
        public List<CdsCommodityAdditionalCodeDto> CommodityAdditionalCodes { get; set; }

        /// <summary>
        /// Gets or sets the additional procedure codes.
        /// </summary>
        /// <value>
        /// The additional procedure codes.
        /// </value>
        public List<CdsProcedureCodeDto> AdditionalProcedureCodes { get; set; }

        /// <summary>
        /// Gets or sets the previous documents.
        /// </summary>
        /// <value>
        /// The previous documents.
        /// </value>
        public List<CdsPreviousDocumentDto> PreviousDocuments { get; set; }

        /// <summary>
        /// Gets or sets the containers.
        /// </summary>
        /// <value>
        /// The containers.
        /// </value>
        public List<CdsContainerDto> Containers { get; set; }

        /// <summary>
        /// Gets or sets the packages.
        /// </summary>
        /// <value>
        /// The packages.
        /// </value>
        public List<CdsPackageDto> Packages { get; set; }

        /// <summary>
        /// Gets or sets the fiscal references.
        /// </summary>
        /// <value>
        /// The fiscal references.
        /// </value>
        public List<CdsFiscalReferenceDto> FiscalReferences { get; set; }

        /// <summary>
        /// Gets or sets the supply chain actors.
        /// </summary>
        /// <value>
        /// The supply chain actors.
        /// </value>
        public List<CdsSupplyChainActorDto> SupplyChainActors { get; set; }

        /// <summary>
        /// Gets or sets the additions and deductions.
        /// </summary>
        /// <value>
        /// The additions and deductions.
        /// </value>
        public List<CdsAdditionsDeductionsDto> AdditionsAndDeductions { get; set; }

        /// <summary>
        /// Gets or sets the additional information.
        /// </summary>
        /// <value>
        /// The additional information.
        /// </value>
        public List<CdsAdditionalInformationDto> AdditionalInformation { get; set; }

        /// <summary>
        /// Gets or sets the document certificate authorisation references.
        /// </summary>
        /// <value>
        /// The document certificate authorisation references.
        /// </value>
        public List<CdsDocumentCertificateAuthorisationReferenceDto> DocumentCertificateAuthorisationReferences { get; set; }

        /// <summary>
        /// Gets or sets the tax lines.
        /// </summary>
        /// <value>
        /// The tax lines.
        /// </value>
        public List<CdsTaxlineDto> TaxLines { get; set; }
    }
}
