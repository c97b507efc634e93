/*
 * A plain data holder for stored document metadata. Every member is an auto-property with no
 * logic, validation or defaults, so each value is exactly what a caller assigns.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.DocumentStore
{
    /// <summary>
    /// This object represents a DocumentMetaData.
    /// </summary>
    public class DocumentMetaData : IDocumentMetaData
    {
        #region IDocumentMetaData Members

        /// <summary>
        /// Key and Id are separate Guid properties. Nothing here links them, so setting one leaves
        /// the other unchanged.
        /// </summary>
        public Guid Key { get; set; }

        public string LinkUri { get; set; }

        public string DocumentType { get; set; }

        public string Name { get; set; }

        public string DisplayName { get; set; }

        public string MimeType { get; set; }

        public string ContentType { get; set; }

        public string OriginalFileName { get; set; }

        public bool UserDocument { get; set; }

        public bool IsCds { get; set; }

        public string CreatedBy { get; set; }

        /// <summary>
        /// CreatedOn is a non-nullable DateTime. If it is never assigned it reads as
        /// default(DateTime), not null.
        /// </summary>
        public DateTime CreatedOn { get; set; }


        #endregion

        #region ISequoiaEntity Members

        public Guid Id { get; set; }

        #endregion

        #region IUniqueIdentifier Members

        /// <summary>
        /// Parent is typed as the ISequoiaEntity interface, so any entity implementation can be
        /// assigned.
        /// </summary>
        public CYRETIX.Sequoia.Common.Domain.Entities.ISequoiaEntity Parent { get; set; }

        #endregion

    }
}
