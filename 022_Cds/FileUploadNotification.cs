/*
 * Plain data holder for one uploaded file's status: a text status with a numeric code, its date,
 * and any rejection reason.
 */
using System;

namespace CYRETIX.Sequoia.Mpe.Cds
{
    public class FileUploadNotification
    {
        public string LocalReferenceNumber { get; set; }

        public string FileName { get; set; }

        public string UploadReference { get; set; }

        public string RejectionReason { get; set; }

        public string UploadStatus { get; set; }

        public int UploadStatusCode { get; set; }

        public DateTime StatusDate { get; set; }
    }
}
