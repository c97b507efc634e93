/*
 * Maps one Declaration row for PetaPoco. It holds optional links to a type, a gateway and two
 * status records, status and acceptance times, lock, finalisation and delete markers, and creation
 * and modification audit columns. The database does not generate the Guid key, so the caller
 * supplies it.
 */
using System;

using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.Declaration.PetaPoco.Models
{
    [TableName("[Declaration].[Declaration]")]
    [PrimaryKey("DeclarationId", AutoIncrement = false)]
    public class DeclarationPoco
    {
        [Column("DeclarationID")]
        public Guid DeclarationId { get; set; }

        [Column("DeclarationTypeID")]
        public Guid? DeclarationTypeId { get; set; }

        [Column("GatewayID")]
        public Guid? GatewayId { get; set; }

        [Column("DeclarationStatusID")]
        public Guid? DeclarationStatusId { get; set; }

        [Column("PreClearanceDeclarationStatusID")]
        public Guid? PreClearanceDeclarationStatusId { get; set; }

        [Column("DeclarationTime")]
        public DateTime? DeclarationTime { get; set; }

        [Column("StatusSummary")]
        public string StatusSummary { get; set; }

        [Column("StatusModifiedTime")]
        public DateTime? StatusModifiedTime { get; set; }

        [Column("AcceptanceTime")]
        public DateTime? AcceptanceTime { get; set; }

        [Column("DeclarationStatusModifiedTime")]
        public DateTime? DeclarationStatusModifiedTime { get; set; }

        /// <summary>
        /// Locked and IsDeleted are plain bools, so a new instance reads false for each until they
        /// are set.
        /// </summary>
        [Column("Locked")]
        public bool Locked { get; set; }

        /// <summary>
        /// Finalised holds a time, not a flag; null means no finalisation time is stored.
        /// </summary>
        [Column("Finalised")]
        public DateTime? Finalised { get; set; }

        [Column("IsDeleted")]
        public bool IsDeleted { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }

        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }

        [Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }

        [Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }

        /// <summary>
        /// RowVersion is mapped as an ordinary int column; nothing in this class marks it for
        /// PetaPoco version checks.
        /// </summary>
        [Column("RowVersion")]
        public int RowVersion { get; set; }
    }
}
