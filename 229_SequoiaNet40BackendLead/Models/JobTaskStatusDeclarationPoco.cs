/*
 * PetaPoco mapping for a row of [Job].[JobTaskStatusDeclaration], which links a job task status to
 * a declaration and has an IsDeleted soft-delete flag. The Guid key is set by the caller before
 * insert.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models
{
    [TableName("[Job].[JobTaskStatusDeclaration]"), PrimaryKey("JobTaskStatusDeclarationId", AutoIncrement = false)]
    public class JobTaskStatusDeclarationPoco
    {
        public Guid JobTaskStatusDeclarationId { get; set; }

        [Column("JobTaskStatusID")]
        public Guid JobTaskStatusId { get; set; }

        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }

        public bool IsDeleted { get; set; }
    }
}
