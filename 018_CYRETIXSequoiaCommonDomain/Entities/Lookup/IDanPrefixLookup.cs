namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// Interface for DanPrefixLookup
    /// </summary>
    public interface IDanPrefixLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets Value
        /// </summary>
        string Value { get; set; }

        /// <summary>
        /// Gets or sets Description
        /// </summary>
        string Description { get; set; }
    }
}
