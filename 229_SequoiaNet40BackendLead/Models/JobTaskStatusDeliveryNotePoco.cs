/*
 * PetaPoco mapping for the link between a job task status and a delivery note. SaveDeclaration
 * handles it in its DeliveryNote case, inserting the row or repointing DeliveryNoteID.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models
{
    [TableName("[Job].[JobTaskStatusDeliveryNote]"), PrimaryKey("JobTaskStatusDeliveryNoteId", AutoIncrement = false)]
    public class JobTaskStatusDeliveryNotePoco
    {
        [Column("JobTaskStatusDeliveryNoteID")]
        public Guid JobTaskStatusDeliveryNoteId { get; set; }

        [Column("JobTaskStatusID")]
        public Guid JobTaskStatusId { get; set; }

        [Column("DeliveryNoteID")]
        public Guid DeliveryNoteId { get; set; }
    }
}
