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
        SubmissionRequested  // set by 179's DocumentUploadsImpl on a document newly asked for submission
    }
}
