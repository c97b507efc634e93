/*
 * A mutable property bag implementing ICdsDocumentMetaData that holds an uploaded document's file
 * details, upload status and references, with no logic of its own.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DocumentUpload
{
    internal class CdsDocumentMetaData : ICdsDocumentMetaData
    {
        #region Members

        public Guid Id { get; set; }

        public ISequoiaEntity Parent { get; set; }

        /// <summary>
        /// Nullable: when it has no value, DocumentFileManager logs the fact and opens nothing.
        /// </summary>
        public Guid? DocumentId { get; set; }

        public Guid Key { get; set; }

        public string Filename { get; set; }

        public string FileType { get; set; }

        public CdsDocumentUploadStatusEnum Status { get; set; }

        public DateTime? StatusDate { get; set; }

        public string UploadReference { get; set; }

        public bool IsUserDocument { get; set; }

        #endregion
    }
}
