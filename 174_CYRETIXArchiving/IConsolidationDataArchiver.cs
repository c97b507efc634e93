using CYRETIX.Archiving.DataProvider.Contracts;
using System.Collections.Generic;
using System.Threading;

namespace CYRETIX.Archiving.ServiceInterface
{
    /// <summary>
    /// Defines all the methods related to Archiving Consolidation data.
    /// </summary>
    public interface IConsolidationDataArchiver
    {
        #region Public Methods

        /// <summary>
        /// Archives all consolidation data.
        /// </summary>
        /// <param name="consolidationIds">The identifier of consolidation data that has to be Archived.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        void ArchiveConsolidations(IList<IArchiveIdentifier> consolidationIds, CancellationToken cancellationToken);

        #endregion Public Methods
    }
}
