using System;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Used to represent a history event for a transfer batch
    /// </summary>
    public interface ITransferBatchHistoryData
    {
        /// <summary>
        /// The id representing the transfer batch history event
        /// </summary>
        Guid TransferBatchHistoryId { get; set; }

        /// <summary>
        /// A reference to the transfer batch
        /// </summary>
        Guid TransferBatchId { get; set; }

        /// <summary>
        /// Information about the history event
        /// </summary>
        string TransferInformation { get; set; }

        /// <summary>
        /// The datetime of the event
        /// </summary>
        DateTime BatchTimeStamp { get; set; }
    }
}
