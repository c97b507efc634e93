using CYRETIX.Archiving.DataProvider.Contracts;
using System.Collections.Generic;
using System.Threading;

namespace CYRETIX.Archiving.ServiceInterface
{
    /// <summary>
    /// Defines all the methods related to Archiving NCTS data.
    /// </summary>
    public interface INctsDataArchiver
    {
        #region Public Methods

        /// <summary>
        /// Archives all NCTS data.
        /// </summary>
        /// <param name="nctsMovementIds">The identifier of NCTS movement data to Archive.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        void ArchiveNctsMovements(IList<IArchiveIdentifier> nctsMovementIds, CancellationToken cancellationToken);

        #endregion Public Methods
    }
}
