/*
 * PetaPoco mapping of a shipment's id, master and house references and creation time from
 * [Shipment].[Shipment], keyed by a non-generated ShipmentID.
 */
using System;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.Pocos
{
    [TableName("[Shipment].[Shipment]")]
    [PrimaryKey("ShipmentID", autoIncrement = false)]
    public class ShipmentSummaryPoco
    {
        [Column("ShipmentID")]
        public Guid ShipmentId { get; set; }

        [Column("Master")]
        public string Master { get; set; }

        [Column("House")]
        public string House { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }
    }
}
