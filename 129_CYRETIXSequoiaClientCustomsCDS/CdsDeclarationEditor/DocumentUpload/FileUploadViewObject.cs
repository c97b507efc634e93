/*
 * A view wrapper over ICdsDocumentMetaData for a file upload list. Each display property reads
 * straight through to WrappedEntity, so changes to the entity show on the next read, and Status
 * turns the enum into display text.
 */
using System;
using CYRETIX.Sequoia.Common.Domain.Entities.Cds;
using CYRETIX.Sequoia.Common.Domain.Enum;

namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DocumentUpload
{
    public class FileUploadViewObject
    {
        #region Public Properties
        public ICdsDocumentMetaData WrappedEntity { get; set; }

        public string FileName
        {
            get { return WrappedEntity.Filename; }
        }

        public string FileType
        {
            get { return WrappedEntity.FileType; }
        }

        /// <summary>
        /// Computed on every read; an enum value with no case below makes this getter throw
        /// InvalidOperationException.
        /// </summary>
        public string Status
        {
            get { return FormatStatus(WrappedEntity.Status); }
        }

        private string FormatStatus(CdsDocumentUploadStatusEnum wrappedEntityStatus)
        {
            switch (wrappedEntityStatus)
            {
                // Ready maps to null, so a ready document shows no status text.
                case CdsDocumentUploadStatusEnum.Ready:
                    return null;
                case CdsDocumentUploadStatusEnum.Failed:
                    return "Failed";
                case CdsDocumentUploadStatusEnum.Uploading:
                    return "Uploading";
                case CdsDocumentUploadStatusEnum.UploadPending:
                    return "Uploaded (Pending)";
                case CdsDocumentUploadStatusEnum.UploadRejected:
                    return "Uploaded (Rejected)";
                case CdsDocumentUploadStatusEnum.UploadAccepted:
                    return "Uploaded (Accepted)";
                case CdsDocumentUploadStatusEnum.UploadDeleted:
                    return "Uploaded (Deleted)";
                default:
                    throw new InvalidOperationException("Unable to determine file upload status");
            }
        }

        public DateTime? StatusDate
        {
            get { return WrappedEntity.StatusDate; }
        }

        public string UploadReference
        {
            get { return WrappedEntity.UploadReference; }
        }

        /// <summary>
        /// View state only: it is neither copied to nor read from WrappedEntity.
        /// </summary>
        public bool Use { get; set; }
        #endregion

        #region Contructors

        /// <summary>
        /// There is no null check; with a null entity every pass-through getter throws
        /// NullReferenceException.
        /// </summary>
        public FileUploadViewObject(ICdsDocumentMetaData cdsDocumentMeta)
        {
            WrappedEntity = cdsDocumentMeta;
        }
        #endregion
    }
}
