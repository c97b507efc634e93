using CYRETIX.Archiving.DataProvider.Contracts;
using System.Collections.Generic;
using System.Threading;

namespace CYRETIX.Archiving.ServiceInterface
{
    /// <summary>
    /// Defines all the methods related to Archiving Shipment data.
    /// </summary>
    public interface IShipmentDataArchiver
    {
        #region Public Methods

        /// <summary>
        /// Archives all shipment data.
        /// </summary>
        /// <param name="shipmentIds">The identifier of Shipment data that has to be Archived.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        void ArchiveShipments(IList<IArchiveIdentifier> shipmentIds, CancellationToken cancellationToken);

        #endregion Public Methods
    }
}
