/*
 * Names for unbound grid columns. Keeping them here lets the code that adds a column and the code
 * that fills or reads it share one string.
 */
namespace CYRETIX.Sequoia.Client.Core.Constants
{
    internal static class GridConstants
    {
        /// <summary>
        /// Only equality between the places that use each string matters, not its wording, so a
        /// value must stay identical wherever it is used.
        /// </summary>
        internal const string UnboundMainAddressInfoColumn = "UnboundMainAddressInfoColumn";
        internal const string UnboundWarehousePremisesAddressColumn = "UnboundWarehousePremisesAddressColumn";
        internal const string UnboundAgentPortColumn = "UnboundAgentPortColumn";
        internal const string ShipmentListGridUnboundOriginColumnName = "UnboundShipmentListGridOriginColumn";
        internal const string ShipmentListGridUnboundDestinationColumnName = "UnboundShipmentListGridDestinationnColumn";
        internal const string ShipmentListGridUnboundVoyageName = "UnboundShipmentListGridVoyageColumn";
    }
}
