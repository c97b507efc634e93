/*
 * Maps one row of Cds.CdsDeclaration through PetaPoco. The same row carries references, HeaderData
 * content, audit columns, status and party names, so one fetch by DeclarationId returns the whole
 * header. The key is a Guid the caller supplies, since AutoIncrement is false.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsDeclaration]")]
    [global::PetaPoco.PrimaryKey("DeclarationID", AutoIncrement = false)]
    public class CdsDeclarationPoco
    {
        [global::PetaPoco.Column("DeclarationID")]
        public Guid DeclarationId { get; set; }
        [global::PetaPoco.Column("InternalDeclarationTypeID")]
        public Guid InternalDeclarationTypeId { get; set; }
        [global::PetaPoco.Column("LocalReferenceNumber")]
        public string LocalReferenceNumber { get; set; }
        [global::PetaPoco.Column("TraderReference")]
        public string TraderReference { get; set; }
        [global::PetaPoco.Column("MovementReferenceNumber")]
        public string MovementReferenceNumber { get; set; }
        [global::PetaPoco.Column("DeclarationUcr")]
        public string DeclarationUcr { get; set; }
        [global::PetaPoco.Column("DeclarationUcrPartNumber")]
        public string DeclarationUcrPartNumber { get; set; }
        [global::PetaPoco.Column("HeaderData")]
        public string HeaderData { get; set; }
        [global::PetaPoco.Column("CreatedBy")]
        public Guid CreatedBy { get; set; }
        [global::PetaPoco.Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }
        /// <summary>
        /// ModifiedBy and ModifiedOn are nullable, unlike CreatedBy and CreatedOn, so a row may
        /// carry NULL for both.
        /// </summary>
        [global::PetaPoco.Column("ModifiedBy")]
        public Guid? ModifiedBy { get; set; }
        [global::PetaPoco.Column("ModifiedOn")]
        public DateTime? ModifiedOn { get; set; }
        /// <summary>
        /// RowVersion is a plain Column, not PetaPoco's VersionColumn, so PetaPoco does no
        /// concurrency check with it; any such check lies with the calling code.
        /// </summary>
        [global::PetaPoco.Column("RowVersion")]
        public int RowVersion { get; set; }
        [global::PetaPoco.Column("DeclarationStatusID")]
        public Guid DeclarationStatusId { get; set; }
        /// <summary>
        /// The property name differs from its column: AcceptanceDate in the table becomes
        /// CdsAcceptanceDate here, so SQL text must use the column name.
        /// </summary>
        [global::PetaPoco.Column("AcceptanceDate")]
        public DateTime? CdsAcceptanceDate { get; set; }
        [global::PetaPoco.Column("StatusDateTime")]
        public DateTime StatusDateTime { get; set; }
        [global::PetaPoco.Column("Exporter")]
        public string Exporter { get; set; }
        [global::PetaPoco.Column("Importer")]
        public string Importer { get; set; }
        [global::PetaPoco.Column("Consignee")]
        public string Consignee { get; set; }
        [global::PetaPoco.Column("MasterUcr")]
        public string MasterUcr { get; set; }
        [global::PetaPoco.Column("Badge")]
        public string Badge { get; set; }
        [global::PetaPoco.Column("IsTraderDressRehearsal")]
        public bool IsTraderDressRehearsal { get; set; }
        [global::PetaPoco.Column("WarehouseIdentity")]
        public string WarehouseIdentity { get; set; }
        /// <summary>
        /// Nullable, so a declaration row can exist with no associated offline export declaration.
        /// </summary>
        [global::PetaPoco.Column("AssociatedOfflineExportDeclarationID")]
        public Guid? AssociatedOfflineExportDeclarationId { get; set; }
    }
}
