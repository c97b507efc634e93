/*
 * PetaPoco row for [System].[CdsDeclarationSafetyAndSecurityDeclaration] that ties a Cds
 * declaration id to a safety and security declaration id through its own Guid key.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    [TableName("[System].[CdsDeclarationSafetyAndSecurityDeclaration]")]
    [PrimaryKey("[CdsDeclarationSafetyAndSecurityDeclarationID]", autoIncrement = false)]
    public class CdsDeclarationSafetyAndSecurityDeclarationPoco
    {
        /// <summary>
        /// This is the link's own id, separate from the two ids it joins. PetaPoco uses it to
        /// target updates and deletes.
        /// </summary>
        [Column("CdsDeclarationSafetyAndSecurityDeclarationID")]
        public Guid CdsDeclarationSafetyAndSecurityDeclarationId { get; set; }

        [Column("CdsDeclarationID")]
        public Guid CdsDeclarationId { get; set; }

        [Column("SafetyAndSecurityDeclarationID")]
        public Guid SafetyAndSecurityDeclarationId { get; set; }
    }
}
