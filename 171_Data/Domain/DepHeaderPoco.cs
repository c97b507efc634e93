/*
 * Maps one row of the [Dep].[DepHeader] table to a plain object for PetaPoco, with each property
 * bound to its column through a Column attribute. The class holds no logic; PetaPoco reads and
 * writes rows through these mappings.
 */
using System;
using PetaPoco;
namespace CYRETIX.Sequoia.DataProviders.Dep.PetaPoco.Domain
{
    [TableName("[Dep].[DepHeader]")]
    [PrimaryKey("DepHeaderID", autoIncrement = false)]
    public class DepHeaderPoco
    {
        [Column("DepHeaderID")]
        public Guid DepHeaderId { get; set; }
        /// <summary>
        /// Nullable Guid and DateTime properties accept NULL from their columns, while non-nullable
        /// ones such as DepStateId hold their default value when not set.
        /// </summary>
        [Column("DeclarationID")]
        public Guid? DeclarationId { get; set; }
        [Column("DepStateID")]
        public Guid DepStateId { get; set; }
        [Column("BadgeID")]
        public Guid BadgeId { get; set; }
        [Column("CustomsStatusCodeID")]
        public Guid? CustomsStatusCodeId { get; set; }
        [Column("ArrivalDateTime")]
        public DateTime? ArrivalDateTime { get; set; }
        [Column("DeclarationUcr")]
        public string DeclarationUcr { get; set; }
        [Column("DeclarationUcrPartNumber")]
        public string DeclarationUcrPartNumber { get; set; }
        [Column("CustomsStatusDateTime")]
        public DateTime? CustomsStatusDateTime { get; set; }
        [Column("MovementReference")]
        public string MovementReference { get; set; }
        [Column("IsDeleted")]
        public bool IsDeleted { get; set; }
        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }
        [Column("CreatedBy")]
        public Guid CreatedBy { get; set; }
        [Column("ModifiedOn")]
        public DateTime ModifiedOn { get; set; }
        [Column("ModifiedBy")]
        public Guid ModifiedBy { get; set; }
        [Column("RowVersion")]
        public int RowVersion { get; set; }

    }
}
