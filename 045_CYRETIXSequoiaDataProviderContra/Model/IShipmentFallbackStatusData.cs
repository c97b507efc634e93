#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     Interface for data about shipment fallback statuses
    /// </summary>
    public interface IShipmentFallbackStatusData
    {
        /// <summary>
        ///     Gets or sets the ShipmentFallbackStatusDataId.
        /// </summary>
        Guid ShipmentFallbackStatusDataId { get; set; }

        /// <summary>
        ///     Gets or sets the ShipmentIdentifier.
        /// </summary>
        Guid ShipmentIdentifier { get; set; }

        /// <summary>
        ///     Gets or sets the Location.
        /// </summary>
        string Location { get; set; }

        /// <summary>
        ///     Gets or sets the StatusText.
        /// </summary>
        string StatusText { get; set; }

        /// <summary>
        ///     Gets or sets the StatusDate.
        /// </summary>
        DateTime StatusDate { get; set; }
    }
}
