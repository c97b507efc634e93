/*
 * Maps a Cds.CdsOfflineExportDeclaration row keyed by a caller-set Guid. It carries the
 * consignment and movement references, a status key, two text status fields and timestamps. A
 * CdsDeclaration row can point to it through AssociatedOfflineExportDeclarationId.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsOfflineExportDeclaration]")]
    [global::PetaPoco.PrimaryKey("CdsOfflineExportDeclarationID", AutoIncrement = false)]
    public class CdsOfflineExportDeclarationPoco
    {
        [global::PetaPoco.Column("CdsOfflineExportDeclarationID")]
        public Guid CdsOfflineExportDeclarationId { get; set; }
        [global::PetaPoco.Column("UniqueConsignmentReference")]
        public string UniqueConsignmentReference { get; set; }
        [global::PetaPoco.Column("MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }
        [global::PetaPoco.Column("DeclarationStatusID")]
        public Guid DeclarationStatusId { get; set; }
        /// <summary>
        /// This is a plain Column, so PetaPoco does no version check with it.
        /// </summary>
        [global::PetaPoco.Column("RowVersion")]
        public int RowVersion { get; set; }
        [global::PetaPoco.Column("StatusOfEntry")]
        public string StatusOfEntry { get; set; }
        [global::PetaPoco.Column("ImportClearanceStatus")]
        public string ImportClearanceStatus { get; set; }
        /// <summary>
        /// Both timestamps are nullable here, unlike CreatedOn in CdsDeclaration.
        /// </summary>
        [global::PetaPoco.Column("CreatedOn")]
        public DateTime? CreatedOn { get; set; }
        [global::PetaPoco.Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
    }
}
