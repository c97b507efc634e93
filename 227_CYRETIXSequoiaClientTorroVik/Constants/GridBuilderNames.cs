using System;

namespace CYRETIX.Sequoia.Client.TorroVik.Constants
{
    internal static class GridBuilderNames
    {
        internal static String TextMessageGridBuilderName = "grid://textMessage";
        internal static String AgentInventoryListGridBuilderName = "grid://agentInventoryList";
        internal static String AgentInventorySearchResultsGridBuilderName = "grid://agentInventorySearchResults";
        internal static String PrearrivalGridBuilderName = "grid://agentPrearrival";
        internal static String RemovalReportGridBuilderName = "grid//removalReport";
        internal static String LookupAgentGridBuilderName = "grid://lookupRenominateAgent";
        internal static String ShipmentContainerGridBuilderName = "grid://shipmentContainerList";
        internal static String ConsolidationEditorRoadImportListGridBuilderName = "grid://consolidationEditor/roadImport";
        internal static String ShipmentListGridBuilderName = "grid://shipmentList";
        /// <summary>
        /// The value says consolidationImportList, not consolidationList, so trace this key by its
        /// string rather than by the member name.
        /// </summary>
        internal static String ConsolidationListGridBuilderName = "grid://consolidationImportList";
        internal static String RoadImportShipmentListGridBuilderName = "grid://roadImportShipmentList";
        internal static String OceanImportShipmentListGridBuilderName = "grid://oceanImportShipmentList";
    }
}
