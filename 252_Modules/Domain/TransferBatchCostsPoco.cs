#region Imports

using System;
using PetaPoco;

#endregion

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// This class is used to store the Transfer Batch Costs data.
    /// </summary>
    [TableName("[JobCosting].[TransferBatchCostsView]")]
    [PrimaryKey("PrimaryKey", AutoIncrement = false)]
    public class TransferBatchCostsPoco
    {
        /// <summary>
        /// Gets and Sets the Id of the actual cost.
        /// </summary>
        [Column("ActualCostID")]
        public Guid ActualCostId { get; set; }

        /// <summary>
        /// Gets and Sets the supplier account code.
        /// </summary>
        [Column("SupplierAccountCode")]
        public string AccountCode { get; set; }

        /// <summary>
        /// Gets and Sets the Id of the cost charge code.
        /// </summary>
        [Column("ChargeCodeID")]
        public Guid ChargeCodeId { get; set; }


        /// <summary>
        /// Gets and Sets the ReconciliedOn date.
        /// </summary>
        [Column("ReconciledOn")]
        public DateTime? ReconciledOn { get; set; }

        /// <summary>
        /// Gets and Sets the Invoice number.
        /// </summary>
        [Column("InvoiceNumber")]
        public string InvoiceNumber { get; set; }

        /// <summary>
        /// Gets and Sets the Account reference.
        /// </summary>
        [Column("AccountReference")]
        public string AccountReference { get; set; }
    }
}
