namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An consolidation category lookup interface
    /// </summary>
    public interface IConsolidationCategoryLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the description for an consolidation category lookup instance
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the consolidation category is air
        /// </summary>
        bool IsAir { get; set; }

        /// <summary>
        /// Gets or sets a value indicating whether the consolidation category is ocean
        /// </summary>
        bool IsOcean { get; set; }
    }
}
