/*
 * Tracks one document's upload state: its file name and type, the upload Status with the date it
 * was set, the upload reference and whether it is a user document.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Enum;
using PostSharp.Aspects;
using PostSharp.Extensibility;

namespace CYRETIX.Sequoia.Common.Domain.Impl.Entities.Cds
{
    [Implements(typeof(ICdsDocumentMetaData), AttributeExclude = true)]
    [MulticastAttributeUsage(MulticastTargets.Class, AttributeExclude = true)]
    public class CdsDocumentMetaData : ICdsDocumentMetaData
    {
        public Guid Id { get; set; }
        public ISequoiaEntity Parent { get; set; }
        /// <summary>
        /// DocumentId is nullable, while Key is a non-nullable Guid that reads Guid.Empty until
        /// assigned.
        /// </summary>
        public Guid? DocumentId { get; set; }
        public Guid Key { get; set; }
        public string Filename { get; set; }
        public string FileType { get; set; }
        public CdsDocumentUploadStatusEnum Status { get; set; }
        public DateTime? StatusDate { get; set; }
        public string UploadReference { get; set; }
        public bool IsUserDocument { get; set; }
    }
}
