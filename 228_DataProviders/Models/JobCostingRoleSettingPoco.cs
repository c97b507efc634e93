/*
 * Maps one row of [System].[JobCostingRoleSetting] holding limits for a role. RoleId matches the
 * RoleID key of RolePoco, and the JobCostingRoleID key is supplied by the caller.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco.Models
{
    [TableName("[System].[JobCostingRoleSetting]")]
    [PrimaryKey("JobCostingRoleID", autoIncrement = false)]
    public class JobCostingRoleSettingPoco
    {
        [Column("JobCostingRoleID")]
        public Guid JobCostingRoleId { get; set; }

        [Column("RoleID")]
        public Guid RoleId { get; set; }

        /// <summary>
        /// The three limits are nullable, so a NULL column reads as null rather than zero.
        /// </summary>
        [Column("CreditNoteLimitAmount")]
        public Decimal? CreditNoteLimitAmount { get; set; }

        [Column("MaximumVarianceAllowedPercentage")]
        public decimal? MaximumVarianceAllowedPercentage { get; set; }

        [Column("MaximumVarianceAllowed")]
        public decimal? MaximumVarianceAllowed { get; set; }

        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
