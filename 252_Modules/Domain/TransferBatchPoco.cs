#region Imports

using System;
using PetaPoco;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// This class is used to store the Transfer Batch data.
    /// </summary>
    [TableName("[JobCosting].[TransferBatch]")]
    [PrimaryKey("TransferBatchID", AutoIncrement = false)]
    public class TransferBatchPoco
    {

        /// <summary>
        /// Gets and Sets the Id of the Transfer Batch.
        /// </summary>
        [Column("TransferBatchID")]
        public Guid TransferBatchId { get; set; }

        /// <summary>
        /// Gets and Sets the Id of the Transfer Batch's status.
        /// </summary>
        [Column("TransferBatchStatusID")]
        public Guid TransferBatchStatusId { get; set; }

        /// <summary>
        /// Gets and Sets the Id of the Transfer Batch's accounting system.
        /// </summary>
        [Column("AccountingSystemID")]
        public Guid AccountingSystemId { get; set; }

        /// <summary>
        /// Gets and Sets the Batch Reference.
        /// </summary>
        [Column("BatchReference")]
        public string BatchReference { get; set; }

        /// <summary>
        /// Gets and Sets the file location that was transfered to the receiving accounting system.
        /// </summary>
        [Column("TransferFileLocation")]
        public string TransferFileLocation { get; set; }

        /// <summary>
        /// Gets and Sets the flag for costs transferred.
        /// </summary>
        [Column("CostsTransferred")]
        public bool CostsTransferred { get; set; }

        /// <summary>
        /// Gets and Sets the flag for sales transferred.
        /// </summary>
        [Column("SalesTransferred")]
        public bool SalesTransferred { get; set; }

        /// <summary>
        /// Gets and Sets the Date From.
        /// </summary>
        [Column("DateFrom")]
        public DateTime? DateFrom { get; set; }

        /// <summary>
        /// Gets and Sets the Date To.
        /// </summary>
        [Column("DateTo")]
        public DateTime DateTo { get; set; }

        /// <summary>
        /// Gets and Sets the Created By.
        /// </summary>
        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// Gets and Sets the Created On.
        /// </summary>
        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        /// <summary>
        /// Gets and Sets the Modified By.
        /// </summary>
        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// Gets and Sets the Modified On.
        /// </summary>
        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Gets and Sets the Filename with which the Transferbatch was success transferred.
        /// </summary>
        [Column("Filename")]
        public string Filename { get; set; }
        /// <summary>
        /// Gets and Sets the flag indicating whether costs are rolled up by nominal code.
        /// </summary>
        [Column("RollupCostsByNominalCode")]
        public bool RollUpCostsByNominalCode { get; set; }

        /// <summary>
        /// Gets and Sets the flag indicating whether sales are rolled up by nominal code.
        /// </summary>
        [Column("RollupSalesByNominalCode")]
        public bool RollUpSalesByNominalCode { get; set; }
    }
}
