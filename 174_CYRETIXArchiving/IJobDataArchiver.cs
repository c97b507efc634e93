using CYRETIX.Archiving.DataProvider.Contracts;
using System.Collections.Generic;
using System.Threading;

namespace CYRETIX.Archiving.ServiceInterface
{
    /// <summary>
    /// Defines all the methods related to Archiving Job data.
    /// </summary>
    public interface IJobDataArchiver
    {
        #region Public Methods

        /// <summary>
        /// Archives all job data.
        /// </summary>
        /// <param name="jobIds">The identifier of Job data that has to be Archived.</param>
        /// <param name="cancellationToken">The cancellation token.</param>
        void ArchiveJobs(IList<IArchiveIdentifier> jobIds, CancellationToken cancellationToken);

        #endregion Public Methods
    }
}
