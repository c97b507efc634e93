namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An consolidation state lookup interface
    /// </summary>
    public interface IConsolidationStateLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Description for an consolidation state lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
