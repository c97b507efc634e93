/*
 * PetaPoco mapping for the link between a job task status and a collection note. CreateJob inserts
 * one of these after the statuses exist, attaching the header's collection note to the
 * collection-note task's status.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models
{
    [TableName("[Job].[JobTaskStatusCollectionNote]"), PrimaryKey("JobTaskStatusCollectionNoteId", AutoIncrement = false)]
    public class JobTaskStatusCollectionNotePoco
    {
        [Column("JobTaskStatusCollectionNoteID")]
        public Guid JobTaskStatusCollectionNoteId { get; set; }

        [Column("JobTaskStatusID")]
        public Guid JobTaskStatusId { get; set; }

        [Column("CollectionNoteID")]
        public Guid CollectionNoteId { get; set; }
    }
}
