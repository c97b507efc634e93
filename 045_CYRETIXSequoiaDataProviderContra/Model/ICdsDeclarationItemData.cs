namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    ///     The cds declaration item data interface.
    /// </summary>
    public interface ICdsDeclarationItemData
    {
        /// <summary>
        ///     Gets or sets the cds declaration item id.
        /// </summary>
        Guid DeclarationItemId { get; set; }

        /// <summary>
        ///     Gets or sets the declaration id.
        /// </summary>
        Guid DeclarationId { get; set; }

        /// <summary>
        ///     Gets or sets the item number.
        /// </summary>
        int ItemNumber { get; set; }

        /// <summary>
        ///     Gets or sets the country of origin.
        /// </summary>
        string CountryOfOrigin { get; set; }

        /// <summary>
        ///     Gets or sets the preference.
        /// </summary>
        string Preference { get; set; }

        /// <summary>
        ///     Gets or sets the quota.
        /// </summary>
        string Quota { get; set; }

        /// <summary>
        ///     Gets or sets the goods description.
        /// </summary>
        string GoodsDescription { get; set; }

        /// <summary>
        ///     Gets or sets the item price.
        /// </summary>
        decimal? ItemPrice { get; set; }

        /// <summary>
        ///     Gets or sets the statistical value currency.
        /// </summary>
        string StatisticalValueCurrency { get; set; }

        /// <summary>
        ///     Gets or sets the statistical value.
        /// </summary>
        decimal? StatisticalValue { get; set; }

        /// <summary>
        ///     Gets or sets the net mass.
        /// </summary>
        decimal? NetMass { get; set; }

        /// <summary>
        ///     Gets or sets the gross mass.
        /// </summary>
        decimal? GrossMass { get; set; }

        /// <summary>
        ///     Gets or sets the supplementary units.
        /// </summary>
        decimal? SupplementaryUnits { get; set; }

        /// <summary>
        ///     Gets or sets the supplementary unit type.
        /// </summary>
        string SupplementaryUnitType { get; set; }

        /// <summary>
        ///     Gets or sets the valuation method.
        /// </summary>
        string ValuationMethod { get; set; }

        /// <summary>
        ///     Gets or sets the valuation indicators.
        /// </summary>
        string ValuationIndicators { get; set; }

        /// <summary>
        ///     Gets or sets the dispatch country.
        /// </summary>
        string DispatchCountry { get; set; }

        /// <summary>
        ///     Gets or sets the destination country.
        /// </summary>
        string DestinationCountry { get; set; }

        /// <summary>
        ///     Gets or sets the nature of transaction.
        /// </summary>
        string NatureOfTransaction { get; set; }

        /// <summary>
        ///     Gets or sets the exporter.
        /// </summary>
        ICdsDeclarationPartyData Exporter { get; set; }

        /// <summary>
        ///     Gets or sets the seller.
        /// </summary>
        ICdsDeclarationPartyData Seller { get; set; }

        /// <summary>
        ///     Gets or sets the buyer.
        /// </summary>
        ICdsDeclarationPartyData Buyer { get; set; }

        /// <summary>
        ///     Gets or sets the consignee.
        /// </summary>
        ICdsDeclarationPartyData Consignee { get; set; }

        /// <summary>
        ///     Gets or sets the consignor.
        /// </summary>
        ICdsDeclarationPartyData Consignor { get; set; }

        /// <summary>
        ///     Gets or sets the commodity code.
        /// </summary>
        string CommodityCode { get; set; }

        /// <summary>
        ///     Gets or sets the country preferential origin.
        /// </summary>
        string CountryPreferentialOrigin { get; set; }

        /// <summary>
        ///     Gets or sets the cus code.
        /// </summary>
        string CusCode { get; set; }

        /// <summary>
        ///     Gets or sets the item price currency.
        /// </summary>
        string ItemPriceCurrency { get; set; }

        /// <summary>
        ///     Gets or sets the undg code.
        /// </summary>
        string UndgCode { get; set; }

        /// <summary>
        ///     Gets or sets the transport charges method of payment.
        /// </summary>
        string TransportChargesMethodOfPayment { get; set; }

        /// <summary>
        ///     Gets or sets the commodity additional codes.
        /// </summary>
        IList<ICdsCommodityAdditionalCodeData> CommodityAdditionalCodes { get; set; }

        /// <summary>
        ///     Gets or sets the procedure code.
        /// </summary>
        string ProcedureCode { get; set; }

        /// <summary>
        ///     Gets or sets the additional procedure codes.
        /// </summary>
        IList<ICdsProcedureCodeData> AdditionalProcedureCodes { get; set; }

        /// <summary>
        ///     Gets or sets the previous documents.
        /// </summary>
        IList<ICdsPreviousDocumentData> PreviousDocuments { get; set; }

        /// <summary>
        ///     Gets or sets the containers.
        /// </summary>
        IList<ICdsContainerData> Containers { get; set; }

        /// <summary>
        ///     Gets or sets the packages.
        /// </summary>
        IList<ICdsPackageData> Packages { get; set; }

        /// <summary>
        ///     Gets or sets the fiscal references.
        /// </summary>
        IList<ICdsFiscalReferenceData> FiscalReferences { get; set; }

        /// <summary>
        ///     Gets or sets the supply chain actors.
        /// </summary>
        IList<ICdsSupplyChainActorData> SupplyChainActors { get; set; }

        /// <summary>
        ///     Gets or sets the additions and deductions.
        /// </summary>
        IList<ICdsAdditionsDeductionsData> AdditionsAndDeductions { get; set; }

        /// <summary>
        ///     Gets or sets the additional information.
        /// </summary>
        IList<ICdsAdditionalInformationData> AdditionalInformation { get; set; }

        /// <summary>
        ///     Gets or sets the document certificate authorisation references.
        /// </summary>
        IList<ICdsDocumentCertificateAuthorisationReferenceData> DocumentCertificateAuthorisationReferences { get; set; }

        /// <summary>
        ///     Gets or sets the taxlines.
        /// </summary>
        IList<ICdsTaxlineData> Taxlines { get; set; }
    }
}
