#region Imports

using System;
using PetaPoco;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// This class is used to store the Transfer Batch History data.
    /// </summary>
    [TableName("[JobCosting].[TransferBatchHistory]")]
    [PrimaryKey("TransferBatchHistoryID", AutoIncrement = false)]
    public class TransferBatchHistoryPoco
    {
        /// <summary>
        /// Gets and Sets the Id of the Transfer Batch History.
        /// </summary>
        [Column("TransferBatchHistoryID")]
        public Guid TransferBatchHistoryId { get; set; }

        /// <summary>
        /// Gets and Sets the Id of the Transfer Batch.
        /// </summary>
        [Column("TransferBatchID")]
        public Guid TransferBatchId { get; set; }

        /// <summary>
        /// Gets and Sets the information about the transfer batch history.
        /// </summary>
        [Column("TransferInformation")]
        public string TransferInformation { get; set; }

        /// <summary>
        /// Gets and Sets the date the history was created.
        /// </summary>
        [Column("BatchTimeStamp")]
        public DateTime BatchTimeStamp { get; set; }
    }
}
