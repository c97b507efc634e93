namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// CDS Commodity Additional Code lookup
    /// </summary>
    public interface ICdsCommodityAdditionalCodeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the origin
        /// </summary>
        string Origin { get; set; }

        /// <summary>
        /// Gets or sets the description
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the type
        /// </summary>
        string Type { get; set; }
    }
}
