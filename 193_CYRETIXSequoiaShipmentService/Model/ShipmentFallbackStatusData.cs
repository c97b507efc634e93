namespace CYRETIX.Sequoia.ShipmentService.Model
{
    using System;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    /// <summary>
    /// The shipment fallback status data.
    /// </summary>
    public class ShipmentFallbackStatusData : IShipmentFallbackStatusData
    {
        /// <summary>
        /// Gets or sets the shipment fallback status data id.
        /// </summary>
        public Guid ShipmentFallbackStatusDataId { get; set; }

        /// <summary>
        /// Gets or sets the shipment identifier.
        /// </summary>
        public Guid ShipmentIdentifier { get; set; }

        /// <summary>
        /// Gets or sets the location.
        /// </summary>
        public string Location { get; set; }

        /// <summary>
        /// The get or sets the status text.
        /// </summary>
        public string StatusText { get; set; }

        /// <summary>
        /// Gets or sets status date.
        /// </summary>
        public DateTime StatusDate { get; set; }
    }
}
