/*
 * Maps rows of [JobCosting].[ChargeLine], each tied to a job costing header and a charge code,
 * with display order, creator and modifier columns and an IsDeleted flag.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    [TableName("[JobCosting].[ChargeLine]")]
    [PrimaryKey("ChargeLineID", autoIncrement=false)]
    public class ChargeLinePoco
    {
        [Column("ChargeLineID")]
        public Guid ChargeLineId { get; set; }
        [Column("JobCostingHeaderID")]
        public Guid JobCostingHeaderId { get; set; }
        [Column("ChargeCodeID")]
        public Guid ChargeCodeId { get; set; }
        /// <summary>
        /// Nullable and of the same type as the key, so a line may point at another charge line or
        /// at none.
        /// </summary>
        [Column("ParentChargeLineID")]
        public Guid? ParentChargeLineId { get; set; }
        [Column("DisplayOrder")]
        public int DisplayOrder { get; set; }
        [Column("IsGeneratedByServer")]
        public bool IsGeneratedByServer { get; set; }
        [Column("IsDeleted")]
        public bool IsDeleted { get; set; }
        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }
        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }
        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }
        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        /// <summary>
        /// Ignore keeps Accrual and Sale out of PetaPoco's reads and writes; they stay null until
        /// code assigns them.
        /// </summary>
        [Ignore]
        public AccrualPoco Accrual { get; set; }
        [Ignore]
        public SalePoco Sale { get; set; }
    }
}
