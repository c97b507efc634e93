/*
 * PetaPoco row for [System].[JobDeclaration] that links a job header id to a declaration id and
 * carries a deletion flag.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[System].[JobDeclaration]")]
    [PrimaryKey("JobDeclarationID", autoIncrement = false)]
    public class JobDeclarationPoco
    {
        [Column("JobDeclarationID")]
        public Guid JobDeclarationId { get; set; }

        [Column("JobHeaderID")]
        public Guid JobHeaderId { get; set; }

        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }

        /// <summary>
        /// This property has no Column attribute, so PetaPoco maps it by its property name.
        /// </summary>
        public bool IsDeleted { get; set; }
    }
}
