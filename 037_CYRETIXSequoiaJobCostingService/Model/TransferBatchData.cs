/*
 * Holds one transfer batch at the data layer. Status and accounting system are kept as bare ids,
 * alongside flags for whether costs and sales were transferred and whether each is rolled up by
 * nominal code. It also carries a date range with an optional start, audit fields and its history
 * records. TransferBatchExtensions fills it from the domain entity and reads it back into a DTO.
 */
namespace CYRETIX.Sequoia.JobCostingService.Model
{
    using System;
    using System.Collections.Generic;

    using CYRETIX.Sequoia.DataProvider.Contracts.Model;

    internal class TransferBatchData : ITransferBatchData
    {
        public Guid TransferBatchId { get; set; }
        public Guid TransferBatchStatusId { get; set; }
        public Guid AccountingSystemId { get; set; }
        public string BatchReference { get; set; }
        public string TransferFileLocation { get; set; }
        public bool CostsTransferred { get; set; }
        public bool SalesTransferred { get; set; }
        public DateTime? DateFrom { get; set; }
        public DateTime DateTo { get; set; }
        public Guid CreatedBy { get; set; }
        public DateTime CreatedOn { get; set; }
        public Guid? ModifiedBy { get; set; }
        public DateTime? ModifiedOn { get; set; }
        public string Filename { get; set; }
        public bool RollUpCostsByNominalCode { get; set; }
        public bool RollUpSalesByNominalCode { get; set; }
        public IList<ITransferBatchHistoryData> TransferBatchHistory { get; set; }
    }
}
