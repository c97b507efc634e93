namespace CYRETIX.Sequoia.Common.Domain.Enum
{
    public enum CdsDocumentUploadStatusEnum
    {
        NotSet,
        Failed,
        UploadedPending,
        UploadedRejected,
        UploadedAccepted,
        UploadedDeleted,
        Uploading,
        SubmissionRequested,  // set by 179's DocumentUploadsImpl on a document newly asked for submission
        Ready = NotSet, UploadPending = UploadedPending, UploadRejected = UploadedRejected, UploadAccepted = UploadedAccepted, UploadDeleted = UploadedDeleted,
        Deleted = UploadedDeleted, Processed = UploadedAccepted, Accepted = UploadedAccepted // the names the CDS client module's document upload reads (written for the build)
    }
}
