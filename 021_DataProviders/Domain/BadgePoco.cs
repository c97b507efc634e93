/*
 * Maps rows of the [System].[Badge] table to objects through PetaPoco, with each Column attribute
 * binding a property to its differently cased column name. Since the primary key is declared
 * without auto-increment, a caller inserting a row must assign BadgeId itself before calling
 * Insert.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.PetaPoco.Domain
{
    [TableName("[System].[Badge]")]
    [PrimaryKey("BadgeID", autoIncrement=false)]
    public class BadgePoco
    {
        [Column(Name = "BadgeID")]
        public Guid BadgeId { get; set; }
        [Column(Name = "BadgeModeID")]
        public Nullable<Guid> BadgeModeId { get; set; }
        [Column(Name = "BadgeTypeID")]
        public Guid BadgeTypeId { get; set; }
        [Column(Name = "OrganisationID")]
        public Guid OrganisationId { get; set; }
        [Column(Name = "UnLocationID")]
        public Guid UnLocationId { get; set; }
        [Column(Name = "DefaultBadgeID")]
        public Nullable<Guid> DefaultBadgeId { get; set; }
        [Column(Name = "Role")]
        public string Role { get; set; }
        [Column(Name = "CollectionTime")]
        public string CollectionTime { get; set; }
        [Column(Name = "DefaultPrintClientName")]
        public string DefaultPrintClientName { get; set; }
        [Column(Name = "CreatedOn")]
        public DateTime CreatedOn { get; set; }
        [Column(Name = "CreatedBy")]
        public string CreatedBy { get; set; }
        [Column(Name = "ModifiedOn")]
        public DateTime ModifiedOn { get; set; }
        [Column(Name = "ModifiedBy")]
        public string ModifiedBy { get; set; }
        /// <summary>
        /// RowVersion carries a plain Column attribute, not PetaPoco's VersionColumn, so updates
        /// neither check nor increment it automatically.
        /// </summary>
        [Column(Name = "RowVersion")]
        public int RowVersion { get; set; }
    }
}
