namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An CDS Previous Document Type lookup interface
    /// </summary>
    public interface ICdsPreviousDocumentTypeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Type of an CDS Previous Document Type lookup instance
        /// </summary>
        string Type { get; set; }

        /// <summary>
        /// Gets or sets the DocumentName of an CDS Previous Document Type lookup instance
        /// </summary>
        string DocumentName { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the type is for Union
        /// </summary>
        bool IsUnion { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the type is for National
        /// </summary>
        bool IsNational { get; set; }
    }
}
