/*
 * Maps rows of [Dormelio].[ErtsWarehouseLocation] through PetaPoco, each location tied to a badge
 * by BadgeId, with the caller supplying the Guid key on insert since autoIncrement is false.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Quanebex.PetaPoco.Domain
{
    [TableName("[Dormelio].[ErtsWarehouseLocation]")]
    [PrimaryKey("ErtsWarehouseLocationID", autoIncrement = false)]
    public class QuanebexWarehouseLocationPoco
    {
        /// <summary>
        /// The property name differs from its column, so both this Column attribute and the
        /// PrimaryKey attribute must keep naming ErtsWarehouseLocationID.
        /// </summary>
        [Column(Name = "ErtsWarehouseLocationID")]
        public Guid QuanebexWarehouseLocationId { get; set; }
        [Column(Name = "BadgeID")]
        public Guid BadgeId { get; set; }
        [Column(Name = "Location")]
        public string Location { get; set; }
        [Column(Name = "Description")]
        public string Description { get; set; }
        [Column(Name = "IsActive")]
        public bool IsActive { get; set; }
        [Column(Name = "CreatedOn")]
        public DateTime CreatedOn { get; set; }
        [Column(Name = "CreatedBy")]
        public string CreatedBy { get; set; }
        [Column(Name = "ModifiedOn")]
        public DateTime ModifiedOn { get; set; }
        [Column(Name = "ModifiedBy")]
        public string ModifiedBy { get; set; }
        [Column(Name = "RowVersion")]
        public Nullable<int> RowVersion { get; set; }
    }
}
