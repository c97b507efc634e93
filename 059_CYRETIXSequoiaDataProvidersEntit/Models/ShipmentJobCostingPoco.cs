/*
 * PetaPoco maps this class to a link table that pairs one shipment with one job costing header,
 * with one row for each pair.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    /// <summary>
    /// With autoIncrement off, ShipmentJobCostingId must be filled in before insert, or Guid.Empty
    /// is written.
    /// </summary>
    [TableName("[System].[ShipmentJobCosting]")]
    [PrimaryKey("ShipmentJobCostingId", autoIncrement = false)]
    public class ShipmentJobCostingPoco
    {
        [Column("ShipmentJobCostingID")]
        public Guid ShipmentJobCostingId { get; set; }

        [Column("ShipmentID")]
        public Guid ShipmentId { get; set; }

        [Column("JobCostingHeaderID")]
        public Guid JobCostingHeaderId { get; set; }
    }
}
