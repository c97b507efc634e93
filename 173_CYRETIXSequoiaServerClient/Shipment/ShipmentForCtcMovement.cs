using System;

namespace CYRETIX.Sequoia.Server.Client.Shipment
{
    /// <summary>
    /// Defines a Shipment for CTC movement
    /// </summary>
    public class ShipmentForCtcMovement
    {
        /// <summary>
        /// Defines Shipment Id
        /// </summary>
        public Guid ShipmentId { get; set; }

        /// <summary>
        /// Defines shipment reference
        /// </summary>
        public string ShipmentReference { get; set; }

        /// <summary>
        /// Defines the type of shipment
        /// </summary>
        public string ShipmentType { get; set; }

        /// <summary>
        /// Defines Master
        /// </summary>
        public string Master { get; set; }

        /// <summary>
        /// Defines House
        /// </summary>
        public string House { get; set; }

        /// <summary>
        /// Defines Vehicle or Vessel
        /// </summary>
        public string VehicleVessel { get; set; }

        /// <summary>
        /// Defines origin name
        /// </summary>
        public string Origin { get; set; }

        /// <summary>
        /// Defines destination name
        /// </summary>
        public string Destination { get; set; }
    }
}
