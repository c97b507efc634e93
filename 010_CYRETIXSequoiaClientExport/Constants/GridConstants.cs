namespace CYRETIX.Sequoia.Client.Export.Constants
{
    /// <summary>
    /// Contains the module grid constants
    /// </summary>
    internal static class GridConstants
    {
        #region Constants and Fields

        /// <summary>
        /// The consolidation list grid unbound carrier column name.
        /// </summary>
        internal const string ConsolidationListGridUnboundCarrierColumnName =
            "UnboundConsolidationListGridCarrierColumn";

        /// <summary>
        /// The unbound column name for loading origin
        /// </summary>
        internal const string ShipmentListGridUnboundOriginColumnName = "UnboundShipmentListGridOriginColumn";

        /// <summary>
        /// The unbound column name for loading destination
        /// </summary>
        internal const string ShipmentListGridUnboundDestinationColumnName =
            "UnboundShipmentListGridDestinationnColumn";

        /// <summary>
        /// The unbound column name for Voyage
        /// </summary>
        internal const string ShipmentListGridUnboundVoyageName = "UnboundShipmentListGridVoyageColumn";

        /// <summary>
        /// The unbound column name for Shipment State
        /// </summary>
        internal const string ShipmentListGridUnboundStateColumnName = "UnboundShipmentListGridShipmentStateColumn";

        /// <summary>
        /// The unbound Consolidation list grid voyage details column name.
        /// </summary>
        internal const string ConsolidationLookupGridUnboundVoyageDetailsColumnName =
            "UnboundConsolidationListGridVoyageDetailsColumn";

        /// <summary>
        /// The check able data row target property prefix.
        /// </summary>
        internal const string CheckableDataRowTargetPropertyPrefix = "Target.";

        /// <summary>
        /// The consolidaton job list grid unbound job state name.
        /// </summary>
        internal const string ConsolidationJobListGridUnboundJobStateImageColumnName = "UnboundJobStateImageColumn";

        /// <summary>
        /// The job list grid unbound job state image column name.
        /// </summary>
        internal const string JobListGridUnboundJobStateImageColumnName = "UnboundJobStateImageColumn";

        /// <summary>
        /// The job list grid unbound job state column name.
        /// </summary>
        internal const string JobListGridUnboundJobStateColumnName = "UnboundJobStateColumn";
        
        /// <summary>
        /// The job list grid unbound ucr column name.
        /// </summary>
        internal const string JobListGridUnboundUcrColumnName = "UnboundUcrColumn";

        /// <summary>
        /// The unbound column name for loading origin
        /// </summary>
        internal const string ConsolidationListGridUnboundOriginColumnName = "UnboundConsolidationListGridOriginColumn";

        /// <summary>
        /// The unbound column name for loading origin
        /// </summary>
        internal const string ConsolidationViewObjectListGridUnboundOriginColumnName =
            "UnboundConsolidationViewObjectListGridOriginColumn";

        /// <summary>
        /// The unbound column name for loading destination
        /// </summary>
        internal const string ConsolidationListGridUnboundDestinationColumnName =
            "UnboundConsolidationListGridDestinationnColumn";

        /// <summary>
        /// The unbound column name for loading destination
        /// </summary>
        internal const string ConsolidationViewObjectListGridUnboundDestinationColumnName =
            "UnboundConsolidationViewObjectListGridDestinationnColumn";

        /// <summary>
        /// Holds the name of the unbound column containing that Dep
        /// </summary>
        internal static string DepListDepLocationUnboundColumnName = "DepListDepLocationUnboundColumn";

        /// <summary>
        /// Holds the name of the unbound column containing the status of the entry
        /// </summary>
        internal static string DepListStatusOfEntryUnboundColumnName = "DepListStatusOfEntryUnboundColumn";

        /// <summary>
        /// Holds the name of the unbound column containing the ICS that a Dep is close to
        /// </summary>
        internal static string DepListIcsUnboundColumnName = "DepListIcsUnboundColumn";
        
        #endregion
    }
}
