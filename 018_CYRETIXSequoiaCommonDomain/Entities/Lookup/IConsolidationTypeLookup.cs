namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An consolidation type lookup interface
    /// </summary>
    public interface IConsolidationTypeLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Description for an consolidation type lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
