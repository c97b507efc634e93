/*
 * Maps the JobCosting.JobCostingHeader table for PetaPoco, one property per column. Charge lines
 * are held alongside the header but are not stored in this table.
 */
using System;
using System.Collections.Generic;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobCosting.PetaPoco.Domain
{
    /// <summary>
    /// With autoIncrement = false, PetaPoco does not generate the key, so JobCostingHeaderId must
    /// already hold its value when the row is inserted.
    /// </summary>
    [TableName("[JobCosting].[JobCostingHeader]")]
    [PrimaryKey("JobCostingHeaderID", autoIncrement = false)]
    public class JobCostingHeaderPoco
    {
        [Column("JobCostingHeaderID")]
        public Guid JobCostingHeaderId { get; set; }

        [Column("JobCostingStatusID")]
        public Guid JobCostingStatusId { get; set; }

        [Column("ChargeableWeight")]
        public decimal? ChargeableWeight { get; set; }

        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        [Column("IsFinalised")]
        public bool IsFinalised { get; set; }

        [Column("IsDeleted")]
        public bool IsDeleted { get; set; }

        /// <summary>
        /// Ignore keeps ChargeLines out of PetaPoco reads and writes on this table. The list stays
        /// null unless other code fills it.
        /// </summary>
        [Ignore]
        public List<ChargeLinePoco> ChargeLines { get; set; }
    }
}
