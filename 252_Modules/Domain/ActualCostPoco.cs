/*
 * Maps one row of [JobCosting].[ActualCost] to properties through PetaPoco attributes, keyed on
 * ActualCostID, which is not auto-incremented and so must be set before an insert.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    [TableName("[JobCosting].[ActualCost]"), PrimaryKey("ActualCostID", autoIncrement = false)]
    public class ActualCostPoco
    {
        [Column("ActualCostID")]
        public Guid ActualCostId { get; set; }

        [Column("ActualCostStatusID")]
        public Guid ActualCostStatusId { get; set; }

        /// <summary>
        /// The Guid? types here and on TransferBatchId let these columns hold database nulls,
        /// unlike the other Guid columns.
        /// </summary>
        [Column("PurchaseInvoiceID")]
        public Guid? PurchaseInvoiceId { get; set; }

        [Column("AccrualID")]
        public Guid AccrualId { get; set; }

        [Column("CurrencyID")]
        public Guid CurrencyId { get; set; }

        [Column("VatCodeID")]
        public Guid VatCodeId { get; set; }

        [Column("TransferBatchID")]
        public Guid? TransferBatchId { get; set; }

        [Column("Amount")]
        public decimal Amount { get; set; }

        [Column("VatAmount")]
        public decimal VatAmount { get; set; }

        [Column("GbpAmount")]
        public decimal GbpAmount { get; set; }
    }
}
