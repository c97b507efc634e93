using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Defines the get available shipment for ctc movement data.
    /// </summary>
    public interface IGetAvailableShipmentsForCtcMovementData
    {
        /// <summary>
        /// Gets or sets the shipments.
        /// </summary>
        /// <value>The shipments.</value>
        IList<IShipmentsForCtcMovementData> Shipments { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether this instance is last page.
        /// </summary>
        /// <value><c>true</c> if this instance is last page; otherwise, <c>false</c>.</value>
        bool IsLastPage { get; set; }
    }
}
