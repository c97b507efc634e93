/*
 * Maps a narrow view of the [Shipment].[Shipment] table: only the key, the consolidation link and
 * the deleted flag.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[Shipment].[Shipment]")]
    [PrimaryKey("ShipmentId", autoIncrement = false)]
    public class ShipmentIdentityPoco
    {
        [Column("ShipmentID")]
        public Guid ShipmentId { get; set; }

        /// <summary>
        /// Nullable, so a database NULL reads as null rather than as Guid.Empty.
        /// </summary>
        [Column("ConsolidationID")]
        public Guid? ConsolidationId { get; set; }

        [Column("IsDeleted")]
        public bool IsDeleted { get; set; }
    }
}
