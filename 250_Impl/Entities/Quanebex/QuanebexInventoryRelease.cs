/*
 * Links a release note to an inventory receipt through their Guid ids and records how many pieces
 * were delivered. It holds ids, not object references, so callers must look up the related records
 * themselves.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Quanebex
{
    /// <summary>
    /// This object represents a QuanebexInventoryRelease.
    /// </summary>
    public class QuanebexInventoryRelease : IQuanebexInventoryRelease
    {
        #region IQuanebexInventoryRelease Members

        public Guid QuanebexReleaseNoteId { get; set; }

        public Guid QuanebexInventoryReceiptId { get; set; }

        /// <summary>
        /// This is a plain int with no range check, so zero or negative counts are accepted.
        /// </summary>
        public int PiecesDelivered { get; set; }

        #endregion

        #region ISequoiaEntity Members

        public Guid Id { get; set; }

        #endregion

        #region IUniqueIdentifier Members

        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        #endregion

        #region BaseEntity Members

        /// <summary>
        /// Both modification fields are nullable, so they stay null until set.
        /// </summary>
        public DateTime? ModifiedOn { get; set; }

        public Guid? ModifiedBy { get; set; }

        #endregion
    }
}
