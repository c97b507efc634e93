/*
 * PetaPoco row for [System].[ConsolidationDeliveryNote] that joins a consolidation id to a
 * delivery note id. The class name reverses the table's word order.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[System].[ConsolidationDeliveryNote]")]
    [PrimaryKey("ConsolidationDeliveryNoteId", autoIncrement = false)]
    public class DeliveryNoteConsolidationPoco
    {
        /// <summary>
        /// The caller supplies this link key because autoIncrement is off.
        /// </summary>
        [Column("ConsolidationDeliveryNoteID")]
        public Guid ConsolidationDeliveryNoteId { get; set; }

        [Column("ConsolidationID")]
        public Guid ConsolidationId { get; set; }

        [Column("DeliveryNoteID")]
        public Guid DeliveryNoteId { get; set; }
    }
}
