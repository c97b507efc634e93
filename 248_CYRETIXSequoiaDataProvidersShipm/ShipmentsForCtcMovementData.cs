using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Shipment.PetaPoco
{
    /// <summary>
    /// Summary information for a shipment.
    /// </summary>
    public class ShipmentsForCtcMovementData : IShipmentsForCtcMovementData
    {
        /// <summary>
        /// Shipment identifier.
        /// </summary>
        public Guid ShipmentId { get; set; }

        /// <summary>
        /// Shipment Reference.
        /// </summary>
        public string ShipmentReference { get; set; }

        /// <summary>
        /// Shipment type.
        /// </summary>        
        public string ShipmentType { get; set; }

        /// <summary>
        /// Master Waybill or Booking (AWB) Number.
        /// </summary>        
        public string Master { get; set; }

        /// <summary>
        /// House number.
        /// </summary>        
        public string House { get; set; }

        /// <summary>
        /// Vehicle or Vessel.
        /// </summary>        
        public string VehicleVessel { get; set; }

        /// <summary>
        /// Origin.
        /// </summary>        
        public string Origin { get; set; }

        /// <summary>
        /// Destination.
        /// </summary>        
        public string Destination { get; set; }
    }
}
