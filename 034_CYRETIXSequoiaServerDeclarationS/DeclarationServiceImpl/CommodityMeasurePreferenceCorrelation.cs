namespace CYRETIX.Sequoia.DeclarationService.DeclarationServiceImpl
{
    /// <summary>
    /// An enum for the available cached value type for CommodityMeasurePreferenceCorrelation
    /// </summary>
    public enum CommodityMeasurePreferenceCorrelationCachedValueType
    {
        /// <summary>
        /// Cached commodity detail for stock code
        /// </summary>
        CommodityDetail,

        /// <summary>
        /// Cached Cpc decgtail for cpc
        /// </summary>
        CpcDetail,

        /// <summary>
        /// Cpc detail with measure details for preference code
        /// </summary>
        MeasurePreferenceCorrelationByPreferenceCode,

        /// <summary>
        /// Cpc detail with measure details for measure group code
        /// </summary>
        MeasurePreferenceCorrelationByMeasureGroupCode,

        /// <summary>
        /// Duty types correlation for commodity code
        /// </summary>
        DutyTypeCorrelation,

        /// <summary>
        /// Taxes correlation for commodity code
        /// </summary>
        TaxCorrelation,

        /// <summary>
        /// Other revenue correlation for commodity code
        /// </summary>
        OtherRevenueCorrelation
    }
}
