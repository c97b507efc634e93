/*
 * Maps one row of [System].[Role]. A role belongs to an organisation through OrganisationId and
 * has an optional, nullable role type. The property Id carries the RoleID column, which
 * JobCostingRoleSettingPoco and UserBadgeCodePoco refer to as RoleId.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.UserInformation.PetaPoco.Models
{
    [TableName("[System].[Role]")]
    [PrimaryKey("RoleID", autoIncrement = false)]
    public class RolePoco
    {
        [Column("RoleID")]
        public Guid Id { get; set; }
        [Column("RoleTypeID")]
        public Guid? RoleTypeId { get; set; }
        [Column("OrganisationID")]
        public Guid OrganisationId { get; set; }
        [Column("RoleName")]
        public string RoleName { get; set; }
        [Column("PrintClientName")]
        public string PrintClientName { get; set; }
        [Column("Description")]
        public string Description { get; set; }
        /// <summary>
        /// RoleSettings is held as a single string; nothing here parses its contents.
        /// </summary>
        [Column("RoleSettings")]
        public string RoleSettings { get; set; }
        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }
        [Column("CreatedBy")]
        public string CreatedBy { get; set; }
        [Column("ModifiedOn")]
        public DateTime ModifiedOn { get; set; }
        [Column("ModifiedBy")]
        public string ModifiedBy { get; set; }
        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
