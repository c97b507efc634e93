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
        Uploading
    }
}
