/*
 * Models one declaration item: optional country, payment and valuation ids, a required ItemNumber,
 * goods and commodity codes, masses, quantities and values. It also carries item-level parties and
 * lists of tax lines, previous documents, packages, statements and documents.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IDeclarationItemData
    {
        Guid ItemId { get; set; }
        Guid? OriginCountryId { get; set; }
        Guid? DispatchCountryId { get; set; }
        Guid? DestinationCountryId { get; set; }
        Guid? MethodOfPaymentId { get; set; }
        Guid? ValuationAdjustmentId { get; set; }
        Guid? ValuationMethodId { get; set; }
        Guid? PreferenceCodeId { get; set; }
        /// <summary>
        /// A required int, unlike the optional DeclarationGoodsItemNumber on
        /// ICtcHouseConsignmentItemData.
        /// </summary>
        int ItemNumber { get; set; }
        string GoodsDescription { get; set; }
        string TaricCommodityCode { get; set; }
        string FirstAdditionalCode { get; set; }
        string SecondAdditonalCode { get; set; }
        /// <summary>
        /// The masses, quantities, percentage and statistical value are double?, while ItemPrice
        /// alone is decimal?.
        /// </summary>
        double? GrossMass { get; set; }
        string CustomsProcedureCode { get; set; }
        double? NetMass { get; set; }
        string QuotaOrderNumber { get; set; }
        double? SupplementaryUnits { get; set; }
        decimal? ItemPrice { get; set; }
        double? ThirdQuantity { get; set; }
        double? ValuationAdjustmentPercent { get; set; }
        double? StatisticalValue { get; set; }
        string DangerousGoods { get; set; }

        IDeclarationPartyData Consignor { get; set; }
        IDeclarationPartyData Consignee { get; set; }
        IDeclarationPartyData SupervisingOffice { get; set; }

        /// <summary>
        /// Has one ...Specified flag each for DestinationCountryId, OriginCountryId, NetMass and
        /// SupplementaryUnits above.
        /// </summary>
        IDeclarationItemFecInstructionData FecInstrctions { get; set; }
        IList<IDeclarationTaxLineData> TaxLines { get; set; }
        IList<IDeclarationPreviousDocumentData> PreviousDocuments { get; set; }
        IList<IDeclarationPackageData> Packages { get; set; }
        IList<IDeclarationAiStatementData> AiStatements { get; set; }
        IList<IDeclarationDocumentData> Documents { get; set; }
    }
}
