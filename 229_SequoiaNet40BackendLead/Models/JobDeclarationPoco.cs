/*
 * PetaPoco mapping for a row of [System].[JobDeclaration], which links a job header to a
 * declaration and carries a soft-delete flag. The Guid key is not generated (AutoIncrement =
 * false), so the caller sets JobDeclarationId before inserting.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models
{
    [TableName("[System].[JobDeclaration]"), PrimaryKey("JobDeclarationId", AutoIncrement = false)]
    public class JobDeclarationPoco
    {
        public Guid JobDeclarationId { get; set; }

        [Column("JobHeaderID")]
        public Guid JobHeaderId { get; set; }

        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }

        public bool IsDeleted { get; set; }
    }
}
