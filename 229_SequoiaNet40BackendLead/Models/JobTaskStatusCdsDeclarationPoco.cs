/*
 * PetaPoco mapping for a row that links one job task status to one Cds declaration.
 * SaveDeclaration reads, inserts and repoints these rows by JobTaskStatusID. The Column attributes
 * map the Id-suffixed properties onto the ID-suffixed column names.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models
{
    [TableName("[Job].[JobTaskStatusCdsDeclaration]"), PrimaryKey("JobTaskStatusCdsDeclarationID", AutoIncrement = false)]
    public class JobTaskStatusCdsDeclarationPoco
    {
        [Column("JobTaskStatusCdsDeclarationID")]
        public Guid JobTaskStatusCdsDeclarationId { get; set; }

        [Column("JobTaskStatusID")]
        public Guid JobTaskStatusId { get; set; }

        [Column("CdsDeclarationID")]
        public Guid CdsDeclarationId { get; set; }
    }
}
