namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// CDS Document Code lookup
    /// </summary>
    public interface ICdsDocumentCodeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the code
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets the description
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the additional details
        /// </summary>
        string AdditionalDetails { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it is Import or not
        /// </summary>
        bool IsImport { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it is Export or not
        /// </summary>
        bool IsExport { get; set; }

        /// <summary>
        /// Gets or sets the static text
        /// </summary>
        string StaticText { get; set; }
    }
}
