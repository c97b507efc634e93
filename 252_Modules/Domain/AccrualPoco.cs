/*
 * Maps one row of the [JobCosting].[Accrual] table to properties through PetaPoco attributes, with
 * each property bound to its named column and AccrualID as the key. The key is not
 * auto-incremented, so callers must set AccrualId before an insert, as SaveAccrual does when it
 * assigns a comb id to a new accrual.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    [TableName("[JobCosting].[Accrual]"), PrimaryKey("AccrualID", autoIncrement = false)]
    public class AccrualPoco
    {
        [Column("AccrualID")]
        public Guid AccrualId { get; set; }

        [Column("AccrualStatusID")]
        public Guid AccrualStatusId { get; set; }

        [Column("ChargeLineID")]
        public Guid ChargeLineId { get; set; }

        [Column("SupplierID")]
        public Guid SupplierId { get; set; }

        [Column("CurrencyID")]
        public Guid CurrencyId { get; set; }

        [Column("Amount")]
        public decimal Amount { get; set; }

        [Column("ExchangeRate")]
        public decimal ExchangeRate { get; set; }

        [Column("AccrualInGbp")]
        public decimal AccrualInGbp { get; set; }

        [Column("VatCodeID")]
        public Guid VatCodeId { get; set; }

        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        [Column("IsDeleted")]
        public bool IsDeleted { get; set; }

        [Column("ApportionmentMode")]
        public int ApportionmentMode { get; set; }

        /// <summary>
        /// Marked Ignore, so PetaPoco neither reads nor writes it; it stays null after a query
        /// unless other code fills it.
        /// </summary>
        [Ignore]
        public ActualCostPoco ActualCost { get; set; }
    }
}
