/*
 * Entity contract tracking an uploaded document: its file name and type, an upload status enum
 * with a date, an upload reference, and whether a user supplied it.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Common.Domain.Entities.Cds
{
    public interface ICdsDocumentMetaData : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// DocumentId is nullable, but Key is a non-nullable Guid that always holds a value, even
        /// if only Guid.Empty.
        /// </summary>
        Guid? DocumentId { get; set; }
        Guid Key { get; set; }
        string Filename { get; set; }
        string FileType { get; set; }
        CdsDocumentUploadStatusEnum Status { get; set; }
        DateTime? StatusDate { get; set; }
        string UploadReference { get; set; }
        bool IsUserDocument { get; set; }
    }
}
