namespace CYRETIX.Sequoia.Client.Core.Constants
{
    /// <summary>
    /// Helper class for constants related to view creation/navigation.
    /// </summary>
    internal static class ViewNames
    {
        /// <summary>
        /// Navigation View name for AboutBoxView.
        /// </summary>
        internal const string AboutBoxView = "view://core/about/";

        /// <summary>
        /// Navigation View name for ReferenceSearchProviderResultsView.
        /// </summary>
        internal const string ReferenceSearchProviderResultsView = "view://core/referenceSearch/";

        internal const string ConsolidationEditorView = "view://consolidationEditorView/";
        internal const string ShipmentEditorView = "view://shipmentEditorView/";
        internal const string ConsolidationCreationView = "view://consolidationCreationView/";
        internal const string FinaliseShipmentEditorView = "view://finaliseShipmentEditorView/";
    }
}
