/*
 * Records one history entry for a transfer batch as a free-text TransferInformation message and a
 * TimeStamp; TransferBatch holds these in its TransferBatchHistory list. The entry refers to
 * nothing beyond its Parent property, and TimeStamp is non-nullable, so an entry never given a
 * time reads DateTime.MinValue. Nothing here orders entries by time.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Job;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Common.Domain.Enum;
using CYRETIX.Sequoia.Common.Domain.Entities.User;
using CYRETIX.Sequoia.Common.Domain.Entities.JobCosting;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.JobCosting
{
    /// <summary>
    /// Represents Transfer Batch History
    /// </summary>
    public class TransferBatchHistory : ITransferBatchHistory
    {
        #region Implementation of IUniqueIdentifier
        public Guid Id
        {
            get;
            set;
        }

        #endregion

        #region Implementation of ISequoiaEntity
        public ISequoiaEntity Parent
        {
            get;
            set;
        }

        #endregion

        #region Implementation of ITransferBatchHistory
        /// <summary>
        /// Gets or Sets TransferInformation
        /// </summary>
        public string TransferInformation
        {
            get;
            set;
        }

        /// <summary>
        /// Gets or Sets TimeStamp
        /// </summary>
        public DateTime TimeStamp
        {
            get;
            set;
        }
        #endregion
    }
}
