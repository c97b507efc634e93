using System.Collections.Generic;

namespace CYRETIX.Sequoia.Server.Client.Shipment
{
    public class GetAvailableShipmentsForCtcMovementResult
    {
        /// <summary>
        /// Indicates whether the last page is reached
        /// </summary>
        public bool IsLastPage { get; set; }

        /// <summary>
        /// Returns the list of unassigned shipments
        /// </summary>
        public IList<ShipmentForCtcMovement> UnassignedShipments { get; set; }
    }
}
