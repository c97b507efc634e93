// The status codes of a CDS document upload row (ICdsDocumentMetaDataData.Status) as the service's document
// operations name them; no file declared them. One set of codes: the two names never share a value.
namespace CYRETIX.Sequoia.CdsDeclarationService
{
    /// <summary>Where an uploaded document stands in Sequoia (DeleteCdsUploadDocument deletes Pending/PreExisting rows and marks Uploaded/Overwrite rows deleted).</summary>
    internal enum DocumentUploadStatus
    {
        Pending = 0,
        PreExisting = 1,
        Uploaded = 2,
        Overwrite = 3
    }

    /// <summary>Where an uploaded document stands towards the customs system (a document sent on or submitted cannot be deleted).</summary>
    internal enum CdsFileUploadStatus
    {
        DeletedFromSequoia = 4,
        UploadedToFrontier = 5,
        Submitted = 6
    }
}
