namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// CDS AI Statement Code lookup
    /// </summary>
    public interface ICdsAiStatementCodeLookup : ISequoiaEntity, IUniqueIdentifier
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
        /// Gets or sets a value indicating whether it is Header or not
        /// </summary>
        bool IsHeader { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether it is Item or not
        /// </summary>
        bool IsItem { get; set; }
    }
}
