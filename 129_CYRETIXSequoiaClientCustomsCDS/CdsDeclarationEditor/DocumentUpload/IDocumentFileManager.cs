namespace CYRETIX.Sequoia.Client.Customs.CDS.CdsDeclarationEditor.DocumentUpload
{

    /// <summary>
    /// Provides the contract for a serviec that handles and manages the opening ( downloading) and local storage of documents.
    /// </summary>
    public interface IDocumentFileManager
    {
        /// <summary>
        /// Opens a document dowloaded from the server. If the document already exists on the client machine the
        /// document is simply opened. Where the document does not exist, it is first downloaded, and then saved.
        /// </summary>
        /// <param name="fileUploadViewObject"></param>
        void OpenDocumentFromMetaData(FileUploadViewObject fileUploadViewObject);
    }
}
