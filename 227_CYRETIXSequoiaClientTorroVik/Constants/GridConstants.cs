namespace CYRETIX.Sequoia.Client.TorroVik.Constants
{
    /// <summary>
    /// Contains names used to retrieve objects from the UI.
    /// For example, the names of grid column names used to retrieve columns from grids.
    /// </summary>
    internal static class GridConstants
    {
        // Consolidation Find Grid
        internal const string ConsolidationListGridUnboundCarrierColumnName = "UnboundConsolidationListGridCarrierColumn";

        // Shipment Find Grid
        internal const string ShipmentListGridUnboundOriginColumnName = "UnboundShipmentListGridOriginColumn";
        internal const string ShipmentListGridUnboundDestinationColumnName = "UnboundShipmentListGridDestinationnColumn";
        internal const string ShipmentListGridUnboundVoyageName = "UnboundShipmentListGridVoyageColumn";
        internal const string ShipmentListGridUnboundStateColumnName = "UnboundShipmentListGridShipmentStateColumn";

        // Consolidation Browse Grid
        internal const string ConsolidationLookupGridUnboundVoyageDetailsColumnName = "UnboundConsolidationListGridVoyageDetailsColumn";

        //  used to find the column of the required checked list
        //  targeting viewsOfImportCheckableDataRow DataRow
        internal const string CheckableDataRowTargetPropertyPrefix = "Target.";

        //  Job List Grid
        internal const string ConsolidationJobListGridUnboundJobStateImageColumnName = "UnboundJobStateImageColumn";
        internal const string JobListGridUnboundJobStateImageColumnName = "UnboundJobStateImageColumn";
        internal const string JobListGridUnboundJobStateColumnName = "UnboundJobStateColumn";
        internal const string JobListGridUnboundUcrColumnName = "UnboundUcrColumn";

        //  Consolidation Browse Grid
        internal const string ConsolidationViewObjectListGridUnboundOriginColumnName = "UnboundConsolidationViewObjectListGridOriginColumn";
        internal const string ConsolidationViewObjectListGridUnboundDestinationColumnName = "UnboundConsolidationViewObjectListGridDestinationnColumn";
    }
}
