/*
 * Declaration item entity: one line of a declaration, tied back to its header by DeclarationId,
 * with commodity, procedure, valuation, country and mass fields. Tax lines, documents and
 * AiStatements are held as lists of child objects, unlike the header, which keeps only item ids.
 * The constructor starts each of those three lists empty.
 */
namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Declaration
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.Common.Domain.Entities;
    using CYRETIX.Sequoia.Common.Domain.Entities.Declaration;

    public class DeclarationItem : IDeclarationItem
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        public string TaricCommodityCode { get; set; }
        public string CustomsProcedureCode { get; set; }
        /// <summary>
        /// Plain int with no uniqueness or range check here, so two items may carry the same number
        /// unless the caller prevents it.
        /// </summary>
        public int ItemNumber { get; set; }
        public decimal? ItemPrice { get; set; }
        public Guid? OriginCountryId { get; set; }
        public Guid? PreferenceCodeId { get; set; }
        public string QuotaOrderNumber { get; set; }
        public decimal? StatisticalValue { get; set; }
        public decimal? SupplementaryUnits { get; set; }
        public decimal? ThirdQuantity { get; set; }
        public IItemResponse ItemResponse { get; set; }
        public Guid DeclarationId { get; set; }
        public decimal? NetMass { get; set; }
        public Guid? DispatchCountryId { get; set; }
        public Guid? DestinationCountryId { get; set; }
        public string UnDangerousGoods { get; set; }
        public string AdditionalCode { get; set; }
        public string Description { get; set; }
        public string ValuationMethodCode { get; set; }
        public string ValuationAdjustmentCode { get; set; }
        /// <summary>
        /// Percentage kept as a nullable decimal with no bounds check.
        /// </summary>
        public decimal? ValuationAdjustmentPercentage { get; set; }
        public decimal? GrossMass { get; set; }
        public IList<IDeclarationTaxLine> TaxLines { get; set; }
        public IList<IDeclarationDocument> Documents { get; set; }
        public IList<IDeclarationAiStatement> AiStatements { get; set; }
        public DeclarationItem()
        {
            TaxLines = new List<IDeclarationTaxLine>();
            Documents = new List<IDeclarationDocument>();
            AiStatements = new List<IDeclarationAiStatement>();
        }
    }
}
