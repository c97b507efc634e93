using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     An interface for transient data of a shipment for CTC movement decision maker.
    /// </summary>
    public interface IShipmentsForCtcMovementData
    {
        Guid ShipmentId { get; set; }
        string ShipmentReference { get; set; }
        string ShipmentType { get; set; }
        string Master { get; set; }
        string House { get; set; }
        string VehicleVessel { get; set; }
        string Origin { get; set; }
        string Destination { get; set; }
    }
}
