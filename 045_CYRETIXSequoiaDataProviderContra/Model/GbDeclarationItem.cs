/*
 * Declares one item of a GB declaration, with number, price, value, mass, codes, description,
 * origin and preference links, and child lists of tax lines, previous documents and packages.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    public interface IGbDeclarationItemData
    {
        System.Guid ItemId { get; set; }
        /// <summary>
        /// A non-nullable int, so every item carries a number.
        /// </summary>
        int ItemNumber { get; set; }
        decimal? ItemPrice { get; set; }
        decimal? StatisticalValue { get; set; }
		  /// <summary>
		  /// Net mass is a nullable decimal, unlike the double weights and quantities elsewhere in
		  /// this model.
		  /// </summary>
		  decimal? NetMass { get; set; }
		  string TaricCommodityCode { get; set; }
		  string CustomsProcedureCode { get; set; }
		  string GoodsDescription { get; set; }
        Guid? OriginCountryId { get; set; }
        Guid? PreferenceCodeId { get; set; }
        IList<IGbTaxLineData> TaxLines { get; set; }
        IList<IGbPreviousDocumentData> PreviousDocuments { get; set; }
        Guid? ValuationAdjustmentId { get; set; }
        /// <summary>
        /// Each package repeats this item's ItemId Guid, so packages can be matched back to it.
        /// </summary>
        IList<IGbDeclarationPackageData> Packages { get; set; }
    }
}
