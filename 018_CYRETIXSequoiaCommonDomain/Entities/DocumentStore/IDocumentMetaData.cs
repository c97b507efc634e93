using System;

namespace CYRETIX.Sequoia.Common.Domain.Entities.DocumentStore
{
    /// <summary>
    /// Document meta data model
    /// </summary>
    public interface IDocumentMetaData : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Composite key to identify this meta data
        /// </summary>
        Guid Key { get; set; }

        /// <summary>
        /// The URI of the associated document file
        /// </summary>
        string LinkUri { get; set; }

        /// <summary>
        /// The type of document, used to categorise the document. E.g. HWC
        /// </summary>
        string DocumentType { get; set; }

        /// <summary>
        /// The generated name of the document
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// A more human-readable & flexible name for the file. To be used in the
        /// UI.
        /// </summary>
        string DisplayName { get; set; }

        /// <summary>
        /// The mimetype, as provided by the code that stores the document
        /// </summary>
        string MimeType { get; set; }

        /// <summary>
        /// The content type, as determined when the document is stored
        /// </summary>
        string ContentType { get; set; }

        /// <summary>
        /// The original file name
        /// </summary>
        string OriginalFileName { get; set; }

        /// <summary>
        /// Boolean to determine if the document can be ignored on client deployment
        /// </summary>
        bool UserDocument { get; set; }

        /// <summary>
        /// Boolean to determine if the document is CDS.
        /// </summary>
        bool IsCds { get; set; }

        /// <summary>
        /// The username of the creator
        /// </summary>
        string CreatedBy { get; set; }

        /// <summary>
        /// The date and time of creation
        /// </summary>
        DateTime CreatedOn { get; set; }
    }
}
