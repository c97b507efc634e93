#region

using System;

#endregion

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    ///     IData contract for close MUCR details.
    /// </summary>
    public interface IShipmentMucrCloseData
    {
        /// <summary>
        ///     Gets the MUCR close ID.
        /// </summary>
        Guid MucrCloseId { get; set; }

        /// <summary>
        ///     Gets the ID of the shipment that can be closed.
        /// </summary>
        Guid ShipmentId { get; set; }

        /// <summary>
        ///     Gets the wait period to apply before notifying a shipment can be closed.
        /// </summary>
        DateTime WaitPeriod { get; set; }

        /// <summary>
        ///     Gets the date/time of the last shipment close attempt.
        /// </summary>
        DateTime? LastAttempt { get; set; }
    }
}
