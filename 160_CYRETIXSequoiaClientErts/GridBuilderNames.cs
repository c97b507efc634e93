namespace CYRETIX.Sequoia.Client.Erts
{
    // ReSharper disable once InconsistentNaming
    internal static class GridBuilderNames
    {
        internal static string ErtsListGridBuilderName = "grid://ertsInventory";
        internal static string ConsolidationGridBuildername = "grid://ertsInventoryConsolidation";
        /// <summary>
        /// The pre-arrival consolidation grid has a key distinct from the ordinary consolidation
        /// grid, so the two are named separately.
        /// </summary>
        internal static string PrearrivalConsolidationGridBuildername = "grid://ertsInventoryPrearrivalConsolidation";
        /// <summary>
        /// This value and the receipt consignment lookup value begin with an upper-case letter,
        /// unlike most keys here, so match their casing exactly.
        /// </summary>
        internal static string ErtsWarehouseLocationLookupGridBuilder = "grid://ErtsWarehouseLocationLookupGrid";
        internal static string SplitGridBuildername = "grid://ertsInventorySplit";
        internal static string ReceiveAllGridBuildername = "grid://ertsInventoryReceiveAll";
        internal static string ReceiveMultipleConsignmentsToMultipleLocationsGridBuildername = "grid://receiveMultipleConsignmentsGridBuilder";
        internal static string ReceiveGoodsGridBuildername = "grid://ertsInventoryReceiveGoods";
        internal static string ReceiptConsignmentLookupGridBuilderName = "grid://ErtsInventoryLookupGrid";
        internal static string DeliverGoodsGridBuilderName = "grid://deliverGoodsGridBuilderName";
        /// <summary>
        /// Goods on hand, receipt summary, release note summary and delivery summary each have
        /// consolidation, simple and split keys, and goods on hand also has a main page key.
        /// </summary>
        internal static string GoodsOnHandConsolidationGridBuilderName = "grid://goodsOnHandConsolidationGridBuilderName";
        internal static string GoodsOnHandSimpleGridBuilderName = "grid://goodsOnHandSimpleGridBuilderName";
        internal static string GoodsOnHandSplitGridBuilderName = "grid://goodsOnHandSplitGridBuilderName";
        internal static string GoodsOnHandMainPageGridBuilderName = "grid://goodsOnHandMainPageGridBuilderName";
        internal static string ReceiptSummaryConsolidationGridBuilderName = "grid://receiptSummaryConsolidationGridBuilderName";
        internal static string ReceiptSummarySimpleGridBuilderName = "grid://receiptSummarySimpleGridBuilderName";
        internal static string ReceiptSummarySplitGridBuilderName = "grid://receiptSummarySplitGridBuilderName";
        internal static string ReleaseNoteSummaryConsolidationGridBuilderName = "grid://releaseNoteSummaryConsolidationGridBuilderName";
        /// <summary>
        /// The field names for the release note simple and split keys omit "Summary", but their
        /// values include it, in line with the release note summary consolidation key; wire by
        /// value, not by field name.
        /// </summary>
        internal static string ReleaseNoteSimpleGridBuilderName = "grid://releaseNoteSummarySimpleGridBuilderName";
        internal static string ReleaseNoteSplitGridBuilderName = "grid://releaseNoteSummarySplitGridBuilderName";
        internal static string DeliverySummaryConsolidationGridBuilderName = "grid://deliverySummaryConsolidationGridBuilderName";
        internal static string DeliverySummarySimpleGridBuilderName = "grid://deliverySummarySimpleGridBuilderName";
        internal static string DeliverySummarySplitGridBuilderName = "grid://deliverySummarySplitGridBuilderName";
        /// <summary>
        /// This release note key is separate from the three release note summary keys and from the
        /// delivered release notes key.
        /// </summary>
        internal static string ReleaseNoteGridBuilderName = "grid://releaseNoteGridBuilderName";
        internal static string ReceiveConsolidationGridBuilderName = "grid://receiveConsolidationGridBuilderName";
        internal static string QuanebexInventorySearchResultsGridBuilderName = "grid://quanebexInventorySearchResults";
        internal static string CommunityHandlingCodesGridBuilderName = "grid://quanebexCommunityHandlingCodesGridBuilderName";
        internal static string DeliveredReleaseNotesGridBuilderName = "grid://deliveredQuanebexReleaseNoteGridBuilderName";
        internal static string ConsignmentLookupPresenterName = "lookupDialog://consignmentLookupPresenter";
    }
}
