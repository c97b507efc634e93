using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;
using CYRETIX.Sequoia.Common.Domain.Entities.Common;
using CYRETIX.Sequoia.Common.Domain.Reports;
using SequoiaEntityDetail = CYRETIX.Sequoia.Mpe.Common.SequoiaEntityDetail;

namespace CYRETIX.Sequoia.Mpe.Common.Proxies
{
    public interface IQuanebexServiceProxy
    {
        /// <summary>
        /// Updates the inventory.
        /// </summary>
        /// <param name="inventoryRecordToUpdate">The inventory record to update.</param>
        /// <param name="lockingToken">The locking token.</param>
        void UpdateInventory(IQuanebexInventory inventoryRecordToUpdate, ILockToken lockingToken);

        /// <summary>
        /// Gets the inventory and lock.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        /// <returns>the inventory detail with a lock attached</returns>
        SequoiaEntityDetail GetInventoryAndLock(Guid primaryKey);

        void UnlockEtfsInventory(ILockToken lockToken);

        /// <summary>
        /// Creates the release note.
        /// </summary>
        /// <param name="inventoryRecordToRelease">The inventory record to release.</param>
        IQuanebexReleaseNote CreateReleaseNote(IQuanebexInventory inventoryRecordToRelease);

        /// <summary>
        /// Gets the release note report data.
        /// </summary>
        /// <param name="releaseNoteToPrint">The release note to print.</param>
        ReleaseNoteReportData GetReleaseNoteReportData(IQuanebexReleaseNote releaseNoteToPrint);

        /// <summary>
        /// Updates the release note printed.
        /// </summary>
        /// <param name="releaseNoteToUpdate">The release note to update.</param>
        void UpdateReleaseNotePrinted(IQuanebexReleaseNote releaseNoteToUpdate);

        /// <summary>
        /// Arrives the pre arrival.
        /// </summary>
        /// <param name="primaryKey">The primary key.</param>
        /// <returns>True to update</returns>
        bool ArrivePreArrival(Guid primaryKey);
    }
}
