namespace CYRETIX.Sequoia.DataProvider.Contracts.Model
{
    using System;

    /// <summary>
    ///     The cds document meta data data interface.
    /// </summary>
    public interface ICdsDocumentMetaDataData
    {
        /// <summary>
        ///     Gets or sets the cds document upload id.
        /// </summary>
        Guid CdsDocumentUploadId { get; set; }

        /// <summary>
        ///     Gets or sets the declaration id.
        /// </summary>
        Guid DeclarationId { get; set; }

        /// <summary>
        ///     Gets or sets the document id.
        /// </summary>
        Guid? DocumentId { get; set; }

        /// <summary>
        ///     Gets or sets the filename.
        /// </summary>
        string Filename { get; set; }

        /// <summary>
        ///     Gets or sets the file type.
        /// </summary>
        string FileType { get; set; }

        /// <summary>
        ///     Gets or sets the status.
        /// </summary>
        int Status { get; set; }

        /// <summary>
        ///     Gets or sets the status date.
        /// </summary>
        DateTime? StatusDate { get; set; }

        /// <summary>
        ///     Gets or sets the upload reference.
        /// </summary>
        string UploadReference { get; set; }

        /// <summary>
        ///     Gets or sets a value indicating whether is user document.
        /// </summary>
        bool IsUserDocument { get; set; }

        /// <summary>
        ///     Gets or sets the upload filename.
        /// </summary>
        string UploadFilename { get; set; }
    }
}
