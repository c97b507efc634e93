using CYRETIX.Archiving.DataProvider.Contracts;
using System.Collections.Generic;
using System.Threading;

namespace CYRETIX.Archiving.ServiceInterface
{
    /// <summary>
    /// Defines all the methods related to Archiving Declaration data.
    /// </summary>
    public interface IDeclarationDataArchiver
    {
        #region Public Methods

        /// <summary>
        /// Archives all declaration data.
        /// </summary>
        /// <param name="declarationIds">The identifier of Declaration data that has to be Archived.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        void ArchiveDeclarations(IList<IArchiveIdentifier> declarationIds, CancellationToken cancellationToken);

        #endregion Public Methods
    }
}
