/*
 * Describes one numbered line of a declaration as a flat record. It points to its parent through
 * DeclarationId, and to countries and the preference code through nullable Guid ids rather than
 * lookup objects. Its tax lines, documents and statements are settable lists.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Declaration
{
    public interface IDeclarationItem : ISequoiaEntity, IUniqueIdentifier
    {
        string TaricCommodityCode { get; set; }
        string CustomsProcedureCode { get; set; }
        /// <summary>
        /// Non-nullable, so an item whose number was never set reads as 0.
        /// </summary>
        int ItemNumber { get; set; }
        decimal? ItemPrice { get; set; }
        Guid? OriginCountryId { get; set; }
        Guid? PreferenceCodeId { get; set; }
        string QuotaOrderNumber { get; set; }
        decimal? StatisticalValue { get; set; }
        decimal? SupplementaryUnits { get; set; }
        decimal? ThirdQuantity { get; set; }
        IItemResponse ItemResponse { get; set; }
        /// <summary>
        /// Required link to the owning declaration; unlike the country and preference ids it cannot
        /// be null.
        /// </summary>
        Guid DeclarationId { get; set; }
        decimal? NetMass { get; set; }
        Guid? DispatchCountryId { get; set; }
        Guid? DestinationCountryId { get; set; }
        string UnDangerousGoods { get; set; }
        string AdditionalCode { get; set; }
        string Description { get; set; }
        string ValuationMethodCode { get; set; }
        string ValuationAdjustmentCode { get; set; }
        decimal? ValuationAdjustmentPercentage { get; set; }
        decimal? GrossMass { get; set; }

        IList<IDeclarationTaxLine> TaxLines { get; set; }
        IList<IDeclarationDocument> Documents { get; set; }
        IList<IDeclarationAiStatement> AiStatements { get; set; }
    }
}
