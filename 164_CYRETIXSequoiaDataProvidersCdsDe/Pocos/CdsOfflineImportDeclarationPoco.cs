/*
 * Maps a Cds.CdsOfflineImportDeclaration row. It holds the import references (UCR and part, LRN,
 * MRN), warehouse authorisation, customs procedure code, acceptance date and CFSP flag, along with
 * audit, version and IsDeleted columns. The key is a Guid the caller supplies, because
 * AutoIncrement is false.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsOfflineImportDeclaration]")]
    [global::PetaPoco.PrimaryKey("CdsOfflineImportDeclarationID", AutoIncrement = false)]
    public class CdsOfflineImportDeclarationPoco
    {
        [global::PetaPoco.Column("CdsOfflineImportDeclarationID")]
        public Guid CdsOfflineImportDeclarationId { get; set; }
        /// <summary>
        /// AuthorisedTraderId and WarehouseSiteId are nullable links, so a row can exist without
        /// either.
        /// </summary>
        [global::PetaPoco.Column("AuthorisedTraderID")]
        public Guid? AuthorisedTraderId { get; set; }
        [global::PetaPoco.Column("WarehouseSiteID")]
        public Guid? WarehouseSiteId { get; set; }
        [global::PetaPoco.Column("DeclarationType")]
        public string DeclarationType { get; set; }
        [global::PetaPoco.Column("UniqueConsignmentReference")]
        public string UniqueConsignmentReference { get; set; }
        [global::PetaPoco.Column("UniqueConsignmentReferencePart")]
        public string UniqueConsignmentReferencePart { get; set; }
        [global::PetaPoco.Column("LocalReferenceNumber")]
        public string LocalReferenceNumber { get; set; }
        [global::PetaPoco.Column("WarehouseAuthorisation")]
        public string WarehouseAuthorisation { get; set; }
        /// <summary>
        /// AcceptanceDate is a non-nullable DateTime here, whereas CdsDeclaration maps its
        /// acceptance date as nullable.
        /// </summary>
        [global::PetaPoco.Column("AcceptanceDate")]
        public DateTime AcceptanceDate { get; set; }
        [global::PetaPoco.Column("CustomsProcedureCode")]
        public string CustomsProcedureCode { get; set; }
        [global::PetaPoco.Column("MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }
        [global::PetaPoco.Column("IsCfsp")]
        public bool IsCfsp { get; set; }
        [global::PetaPoco.Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }
        [global::PetaPoco.Column("CreatedBy")]
        public Guid CreatedBy { get; set; }
        [global::PetaPoco.Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
        [global::PetaPoco.Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }
        /// <summary>
        /// RowVersion is a plain Column, so PetaPoco does not check it on update.
        /// </summary>
        [global::PetaPoco.Column("RowVersion")]
        public int RowVersion { get; set; }
        [global::PetaPoco.Column("AgentBranchReference")]
        public string AgentBranchReference { get; set; }
        /// <summary>
        /// IsDeleted is only a stored flag; PetaPoco still returns rows where it is true unless a
        /// query filters them out.
        /// </summary>
        [global::PetaPoco.Column("IsDeleted")]
        public bool IsDeleted { get; set; }
    }
}
