/*
 * Maps one row of the JobCosting AccountingSystem table for PetaPoco: a Guid key plus a code and a
 * description.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.Configuration.JobCosting.DataProvider.PetaPoco.Models
{
    /// <summary>
    /// The key is not generated, so callers assign the Guid before insert.
    /// </summary>
    [TableName("[JobCosting].[AccountingSystem]"), PrimaryKey("AccountingSystemID", autoIncrement = false)]
    public class JobCostingAccountingSystemPoco
    {
        [Column("AccountingSystemID")]
        public Guid AccountingSystemId { get; set; }

        [Column("Code")]
        public String Code { get; set; }

        [Column("Description")]
        public String Description { get; set; }
    }
}
