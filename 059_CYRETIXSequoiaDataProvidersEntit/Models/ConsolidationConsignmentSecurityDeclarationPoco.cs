/*
 * PetaPoco row for [System].[ConsolidationConsignmentSecurityDeclaration] that joins a
 * consolidation id to a consignment security declaration id.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.EntityLinking.PetaPoco.Models
{
    /// <summary>
    /// autoIncrement = false tells PetaPoco that the Guid key comes from the caller, not from the
    /// database, on insert.
    /// </summary>
    [TableName("[System].[ConsolidationConsignmentSecurityDeclaration]")]
    [PrimaryKey("ConsolidationConsignmentSecurityDeclarationId", autoIncrement = false)]
    public class ConsolidationConsignmentSecurityDeclarationPoco
    {
        [Column("ConsolidationConsignmentSecurityDeclarationID")]
        public Guid ConsolidationConsignmentSecurityDeclarationId { get; set; }

        [Column("ConsolidationID")]
        public Guid ConsolidationId { get; set; }

        /// <summary>
        /// This is a non-nullable Guid, so every link row carries a declaration id.
        /// </summary>
        [Column("ConsignmentSecurityDeclarationID")]
        public Guid ConsignmentSecurityDeclarationId { get; set; }
    }
}
