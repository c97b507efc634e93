/*
 * PetaPoco row for [Job].[JobTaskStatusDeclaration] that links a job task status id to a
 * declaration id and carries a deletion flag.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[Job].[JobTaskStatusDeclaration]")]
    [PrimaryKey("JobTaskStatusDeclarationID", autoIncrement = false)]
    public class JobTaskStatusDeclarationPoco
    {
        [Column("JobTaskStatusDeclarationID")]
        public Guid JobTaskStatusDeclarationId { get; set; }

        [Column("JobTaskStatusID")]
        public Guid JobTaskStatusId { get; set; }

        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }

        /// <summary>
        /// This property has no Column attribute, so PetaPoco binds it to a column named IsDeleted.
        /// </summary>
        public bool IsDeleted { get; set; }
    }
}
