namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An CDS document status lookup interface
    /// </summary>
    public interface ICdsDocumentStatusLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Document type for an CDS document status lookup instance
        /// </summary>
        string DocumentType { get; set; }

        /// <summary>
        /// Gets or sets the Code for an CDS document status lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the Description for an CDS document status lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
