using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    /// <summary>
    /// Used to hold information about a transfer batch, which is an instance of sales and cost information
    /// being transferred to a client's accounting system
    /// </summary>
    public interface ITransferBatchData
    {
        /// <summary>
        /// The unique id for the transfer batch
        /// </summary>
        Guid TransferBatchId { get; set; }

        /// <summary>
        /// The current status of the batch
        /// </summary>
        Guid TransferBatchStatusId { get; set; }

        /// <summary>
        /// The reference for the transfer batch
        /// </summary>
        string BatchReference { get; set; }
        
        /// <summary>
        /// A reference to the accounting transfer system the batch data
        /// was generated for
        /// </summary>
        Guid AccountingSystemId { get; set; }

        /// <summary>
        /// The file location of the batch
        /// </summary>
        string TransferFileLocation { get; set; }

        /// <summary>
        /// Boolean flag to denote whether the costs were included in the batch
        /// </summary>
        bool CostsTransferred { get; set; }

        /// <summary>
        /// Boolean flag to denote whether the sales were included in the batch
        /// </summary>
        bool SalesTransferred { get; set; }

        /// <summary>
        /// The date range start point of the batch
        /// </summary>
        DateTime? DateFrom { get; set; }

        /// <summary>
        /// The date range end point of the batch
        /// </summary>
        DateTime DateTo { get; set; }

        /// <summary>
        /// The user that created the batch
        /// </summary>
        Guid CreatedBy { get; set; }

        /// <summary>
        /// The date that the batch was created
        /// </summary>
        DateTime CreatedOn { get; set; }

        /// <summary>
        /// The user who modified the batch
        /// </summary>
        Guid? ModifiedBy { get; set; }

        /// <summary>
        /// The date the batch was modified
        /// </summary>
        DateTime? ModifiedOn { get; set; }
        
        /// <summary>
        /// The filename for the batch
        /// </summary>
        string Filename { get; set; }
        
        /// <summary>
        /// A flag to indicate whether the costs should be rolled up in a manner that disregards
        /// analysis codes and groups by nominal code
        /// alone
        /// </summary>
        bool RollUpCostsByNominalCode { get; set; }

        /// <summary>
        /// A flag to indicate whether the sales should be rolled up in a manner that disregards
        /// analysis codes and groups by nominal code
        /// alone
        /// </summary>
        bool RollUpSalesByNominalCode { get; set; }

        /// <summary>
        /// A history of the batch including information about failures that have occurred
        /// </summary>
        IList<ITransferBatchHistoryData> TransferBatchHistory { get; set; }
    }
}
