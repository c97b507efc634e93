/*
 * PetaPoco mapping for [Ncts].[NctsDeclaration], the top-level record of one NCTS declaration with
 * its type, status and movement references, declarant identity, lock and delete flags, and audit
 * fields.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Ncts.PetaPoco.Domain
{
    [TableName("[Ncts].[NctsDeclaration]")]
    [PrimaryKey("NctsDeclarationID", AutoIncrement = false)]

    public class NctsDeclarationPoco
    {
        #region Properties

        [Column("NctsDeclarationID")]
        public Guid NctsDeclarationId { get; set; }

        [Column("NctsDeclarationTypeID")]
        public Guid NctsDeclarationTypeId { get; set; }

        [Column("NctsDeclarationStatusID")]
        public Guid NctsDeclarationStatusId { get; set; }

        [Column("NctsDeclarationMovementID")]
        public Guid NctsDeclarationMovementId { get; set; }

        [Column("DeclarantTradersIdentity")]
        public string DeclarantTradersIdentity { get; set; }

        /// <summary>
        /// IsLocked and IsDeleted are non-nullable bools, so each row holds an explicit true or
        /// false for both.
        /// </summary>
        [Column("IsLocked")]
        public bool IsLocked { get; set; }

        [Column("IsDeleted")]
        public bool IsDeleted { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }

        /// <summary>
        /// Modification fields are nullable while CreatedOn and CreatedBy are not.
        /// </summary>
        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }

        [Column("RowVersion")]
        public int RowVersion { get; set; }

        #endregion
    }
}
