/*
 * Maps a Cds.CdsDocumentUpload row that records one file uploaded against a declaration, with its
 * integer status, status date and upload reference. DocumentId and StatusDate are nullable, so
 * either can be absent.
 */
using System;

namespace CYRETIX.Sequoia.DataProviders.CdsDeclaration.PetaPoco.Pocos
{
    [global::PetaPoco.TableName("[Cds].[CdsDocumentUpload]")]
    [global::PetaPoco.PrimaryKey("CdsDocumentUploadID", AutoIncrement = false)]
    public class CdsDocumentUploadPoco
    {
        [global::PetaPoco.Column("CdsDocumentUploadID")]
        public Guid CdsDocumentUploadId { get; set; }
        [global::PetaPoco.Column("DeclarationID")]
        public Guid DeclarationId { get; set; }
        [global::PetaPoco.Column("DocumentID")]
        public Guid? DocumentId { get; set; }
        [global::PetaPoco.Column("FileName")]
        public string FileName { get; set; }
        [global::PetaPoco.Column("FileType")]
        public string FileType { get; set; }
        [global::PetaPoco.Column("Status")]
        public int Status { get; set; }
        /// <summary>
        /// Ignore makes PetaPoco skip this property on reads and writes even though it also has a
        /// Column attribute. StatusDescription is therefore never loaded from or saved to the
        /// table; it holds only what code assigns.
        /// </summary>
        [global::PetaPoco.Ignore]
        [global::PetaPoco.Column("StatusDescription")]
        public string StatusDescription { get; set; }
        [global::PetaPoco.Column("StatusDate")]
        public DateTime? StatusDate { get; set; }
        [global::PetaPoco.Column("UploadReference")]
        public string UploadReference { get; set; }
        [global::PetaPoco.Column("UploadFileName")]
        public string UploadFileName { get; set; }
    }
}
