/*
 * Maps one row of the [System].[Document] table to a PetaPoco object, binding each property to the
 * column of the same name, and holds a document's identifiers, type, naming and file details, user
 * flag and creation stamp.
 */
using System;
using PetaPoco;

namespace CYRETIX.Sequoia.DataProviders.DocumentStore.PetaPoco.Domain
{
    /// <summary>
    /// Because autoIncrement is false, PetaPoco does not take the key from the database on insert,
    /// so DocumentId must be set before saving.
    /// </summary>
    [TableName("[System].[Document]")]
    [PrimaryKey("DocumentID", autoIncrement = false)]
    public class DocumentMetaDataPoco
    {
        [Column("DocumentID")]
        public Guid DocumentId { get; set; }

        [Column("Key")]
        public Guid Key { get; set; }

        [Column("DocumentType")]
        public string DocumentType { get; set; }

        [Column("Name")]
        public string Name { get; set; }

        [Column("MimeType")]
        public string MimeType { get; set; }

        [Column("ContentType")]
        public string ContentType { get; set; }

        [Column("OriginalFileName")]
        public string OriginalFileName { get; set; }

        [Column("RelativeFileName")]
        public string RelativeFileName { get; set; }

        [Column("UserDocument")]
        public bool UserDocument { get; set; }

        [Column("CreatedBy")]
        public string CreatedBy { get; set; }

        [Column("CreatedOn")]
        public DateTime CreatedOn { get; set; }
    }
}
