/*
 * PetaPoco row for [System].[ShipmentDeliveryNote] that joins a shipment id to a delivery note id.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[System].[ShipmentDeliveryNote]")]
    [PrimaryKey("ShipmentDeliveryNoteId", autoIncrement = false)]
    public class DeliveryNoteShipmentPoco
    {
        /// <summary>
        /// Set this key before insert, because PetaPoco does not expect the database to generate
        /// it.
        /// </summary>
        [Column("ShipmentDeliveryNoteID")]
        public Guid ShipmentDeliveryNoteId { get; set; }

        [Column("ShipmentID")]
        public Guid ShipmentId { get; set; }

        [Column("DeliveryNoteID")]
        public Guid DeliveryNoteId { get; set; }
    }
}
