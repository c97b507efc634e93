/*
 * Settable record of one transfer batch history entry: its id, its owning batch, free-text
 * information and a timestamp.
 */
using System;
using CYRETIX.Sequoia.DataProvider.Contracts.Model;

namespace CYRETIX.Sequoia.JobCostingService.Model
{
    public class TransferBatchHistoryData : ITransferBatchHistoryData
    {
        public Guid TransferBatchHistoryId { get; set; }
        public Guid TransferBatchId { get; set; }
        public string TransferInformation { get; set; }
        public DateTime BatchTimeStamp { get; set; }
    }
}
