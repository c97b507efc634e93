/*
 * Holds the data of a receipt record: badge, reference, receiver, time and notes. IsDeleted is
 * only a flag, and nothing in this class removes or hides a record.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Quanebex;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Quanebex
{
    /// <summary>
    /// This object represents a QuanebexReceipt.
    /// </summary>
    public class QuanebexReceipt : IQuanebexReceipt
    {
        #region IQuanebexReceipt Members

        public Guid BadgeId { get; set; }

        public string Reference { get; set; }

        /// <summary>
        /// ReceivedBy is stored as a Guid id, whereas the CreatedBy fields on other entities here
        /// are strings.
        /// </summary>
        public Guid ReceivedBy { get; set; }

        public DateTime ReceiveTime { get; set; }

        public string Notes { get; set; }

        public bool IsDeleted { get; set; }

        #endregion

        #region ISequoiaEntity Members

        public Guid Id { get; set; }

        #endregion

        #region IUniqueIdentifier Members

        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        #endregion
    }
}
