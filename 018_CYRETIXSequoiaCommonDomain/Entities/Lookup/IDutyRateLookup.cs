namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// A duty rate lookup interface
    /// </summary>
    public interface IDutyRateLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the description for a duty rate lookup instance
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the code for a duty rate lookup instance
        /// </summary>
        string Code { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the duty rate is for imports
        /// </summary>
        bool IsImport { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the duty rate is for exports
        /// </summary>
        bool IsExport { get; set; }
    }
}
