/*
 * PetaPoco row for [System].[QuanebexInventoryJobCosting] that links an inventory id to a job
 * costing header id under its own key.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[System].[QuanebexInventoryJobCosting]")]
    [PrimaryKey("QuanebexInventoryJobCostingID", autoIncrement = false)]
    public class QuanebexInventoryJobCostingPoco
    {
        [Column("QuanebexInventoryJobCostingID")]
        public Guid QuanebexInventoryJobCostingId { get; set; }

        /// <summary>
        /// The inventory side is read from the ErtsInventoryID column, bound by this attribute and
        /// not by the property name.
        /// </summary>
        [Column("ErtsInventoryID")]
        public Guid ErtsInventoryId { get; set; }

        [Column("JobCostingHeaderID")]
        public Guid JobCostingHeaderId { get; set; }
    }
}
