/*
 * PetaPoco mapping for the link between a job task status and an Ics declaration. SaveDeclaration
 * handles it in its Ics case, inserting the row or repointing IcsDeclarationID.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models
{
    [TableName("[Job].[JobTaskStatusIcsDeclaration]"), PrimaryKey("JobTaskStatusIcsDeclarationID", AutoIncrement = false)]
    public class JobTaskStatusIcsDeclarationPoco
    {
        [Column("JobTaskStatusIcsDeclarationID")]
        public Guid JobTaskStatusIcsDeclarationId { get; set; }

        [Column("JobTaskStatusID")]
        public Guid JobTaskStatusId { get; set; }

        [Column("IcsDeclarationID")]
        public Guid IcsDeclarationId { get; set; }
    }
}
