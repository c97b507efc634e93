namespace CYRETIX.Sequoia.Client.TorroVik.Constants
{
    /// <summary>
    ///     Holds the separate view names used for the Composite Prism WPF Framework.
    /// </summary>
    internal static class ViewNames
    {
        /// <summary>
        /// These editor names end in a slash with nothing after it, unlike the shipment and
        /// consolidation entries below.
        /// </summary>
        internal const string AgentInventoryEditorView = "view://agentInventoryEditorView/";
        internal const string TextMessageEditorView = "view://textMessageEditorView/";

        /// <summary>
        /// Both shipment entries share the shipmentView path, and only the last segment tells the
        /// ocean import view from the road import view.
        /// </summary>
        internal const string ShipmentOceanImportView = "view://shipmentView/OceanImport";
        internal const string ShipmentImportRoadView = "view://shipmentView/importRoad";
        internal const string RoadImportConsolidationEditorView = "view://consolidationView/importRoad";
        /// <summary>
        /// Uses the same importRoad segment as the road consolidation editor on the line above, but
        /// under the summary view path.
        /// </summary>
        internal const string ConsolidationMainSummaryView = "view://consolidationSummaryView/importRoad";

        internal const string ShipmentEditorView = "view://shipmentEditorView/";
    }
}
