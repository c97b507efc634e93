/*
 * Names of unbound columns in the job, shipment, consolidation and unassigned-declaration list
 * grids.
 */
namespace CYRETIX.Sequoia.Client.Job.Constants
{
    internal static class GridConstants
    {
        /// <summary>
        /// In several entries the constant's name and its string value are worded differently, for
        /// example JobListGridUnboundOriginColumnName holds "UnboundJobListGridOriginColumn". Refer
        /// to these columns by constant, not by retyping the value.
        /// </summary>
        internal const string JobListGridUnboundOriginColumnName = "UnboundJobListGridOriginColumn";
        internal const string JobListGridUnboundDestinationColumnName = "UnboundJobListGridDestinationnColumn";
        internal const string JobListGridUnboundMasterAirWaybillColumnName = "JobListGridUnboundMasterAirWaybillColumn";
        internal const string JobListGridUnboundHouseColumnName = "JobListGridUnboundHouseColumn";
        internal const string JobListGridUnboundDucrColumnName = "JobListGridUnboundDucrColumn";
        internal const string ConsolidationListGridUnboundCarrierColumnName = "UnboundConsolidationListGridCarrierColumn";
        internal const string ShipmentListGridUnboundOriginColumnName = "UnboundShipmentListGridOriginColumn";
        internal const string ShipmentListGridUnboundDestinationColumnName = "UnboundShipmentListGridDestinationnColumn";
        internal const string UnassignedDeclarationListGridUnboundEntryRouteColumnName = "UnassignedDeclarationListGridEntryRouteColumn";
        internal const string UnassignedDeclarationListGridUnboundDeclarationTypeColumnName = "UnassignedDeclarationListGridDeclarationTypeColumn";
    }
}
