using System.Collections.Generic;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.DataProviders.Shipment.PetaPoco
{
    /// <summary>
    /// Get shipment list for CTC movement.
    /// </summary>
    public class GetAvailableShipmentsForCtcMovementData : IGetAvailableShipmentsForCtcMovementData
    {
        /// <summary>
        /// List of shipments with all information.
        /// </summary>
        public IList<IShipmentsForCtcMovementData> Shipments { get; set; }

        /// <summary>
        /// Is it the last page with data.
        /// </summary>
        public bool IsLastPage { get; set; }
    }
}
