/*
 * Maps a row of [Cds].[CdsOfflineImportDeclaration] for PetaPoco, with a caller-supplied key. A
 * row holds the consignment and local references, customs details, acceptance date, audit columns
 * and row version.
 */
using System;
using PetaPoco;

namespace CYRETIX.Archiving.SequoiaDataProvider.Pocos
{
    [TableName("[Cds].[CdsOfflineImportDeclaration]")]
    [PrimaryKey("CdsOfflineImportDeclarationID", autoIncrement = false)]
    public class CdsOfflineImportDeclarationPoco
    {
        [Column(@"CdsOfflineImportDeclarationID")]
        public Guid CdsOfflineImportDeclarationId { get; set; }
        /// <summary>
        /// AuthorisedTraderId and WarehouseSiteId are both nullable, so a row may link to a trader,
        /// a warehouse site, both or neither.
        /// </summary>
        [Column(@"AuthorisedTraderID")]
        public Guid? AuthorisedTraderId { get; set; }
        [Column(@"WarehouseSiteID")]
        public Guid? WarehouseSiteId { get; set; }
        [Column(@"DeclarationType")]
        public string DeclarationType { get; set; }
        [Column(@"UniqueConsignmentReference")]
        public string UniqueConsignmentReference { get; set; }
        [Column(@"UniqueConsignmentReferencePart")]
        public string UniqueConsignmentReferencePart { get; set; }
        [Column(@"LocalReferenceNumber")]
        public string LocalReferenceNumber { get; set; }
        [Column(@"WarehouseAuthorisation")]
        public string WarehouseAuthorisation { get; set; }
        /// <summary>
        /// Unlike CdsDeclarationPoco.CdsAcceptanceDate, this acceptance date is a non-nullable
        /// DateTime, so the type gives no way to represent a missing value.
        /// </summary>
        [Column(@"AcceptanceDate")]
        public DateTime AcceptanceDate { get; set; }
        [Column(@"CustomsProcedureCode")]
        public string CustomsProcedureCode { get; set; }
        [Column(@"MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }
        [Column(@"IsCfsp")]
        public bool IsCfsp { get; set; }
        [Column(@"CreatedOn")]
        public DateTime CreatedOn { get; set; }
        [Column(@"CreatedBy")]
        public Guid CreatedBy { get; set; }
        /// <summary>
        /// ModifiedOn and ModifiedBy stay null until the row is modified, while the created pair
        /// above is not nullable.
        /// </summary>
        [Column(@"ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
        [Column(@"ModifiedBy")]
        public Guid? ModifiedBy { get; set; }
        [Column(@"RowVersion")]
        public int RowVersion { get; set; }
    }
}
