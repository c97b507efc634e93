/*
 * PetaPoco mapping for the link between a job task status and a safety-and-security declaration.
 * The table name is [Job].[JobTaskStatusSafetyAndSecurityDeclaration], even though the class name
 * leaves out "Declaration". SaveDeclaration inserts or repoints these rows.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.JobAssociation.PetaPoco.Models
{
    [TableName("[Job].[JobTaskStatusSafetyAndSecurityDeclaration]"), PrimaryKey("JobTaskStatusSafetyAndSecurityDeclarationID", AutoIncrement = false)]
    public class JobTaskStatusSafetyAndSecurityPoco
    {
        [Column("JobTaskStatusSafetyAndSecurityDeclarationID")]
        public Guid JobTaskStatusSafetyAndSecurityDeclarationId { get; set; }

        [Column("JobTaskStatusID")]
        public Guid JobTaskStatusId { get; set; }

        [Column("SafetyAndSecurityDeclarationID")]
        public Guid SafetyAndSecurityDeclarationId { get; set; }
    }
}
