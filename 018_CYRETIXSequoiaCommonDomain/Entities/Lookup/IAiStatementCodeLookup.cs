namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An ai statement code lookup interface
    /// </summary>
    public interface IAiStatementCodeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the name for a ai statement code lookup instance
        /// </summary>
        string Name { get; set; }

        /// <summary>
        /// Gets or sets the code for a ai statement code lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the statement code is for imports
        /// </summary>
        bool IsImport { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the statement code is for exports
        /// </summary>
        bool IsExport { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the statement code is for header level declarations
        /// </summary>
        bool IsHeaderLevel { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the statement code is for item level declarations
        /// </summary>
        bool IsItemLevel { get; set; }
    }
}
