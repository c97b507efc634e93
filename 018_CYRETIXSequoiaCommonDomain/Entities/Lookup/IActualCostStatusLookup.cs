namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An actual cost status lookup interface
    /// </summary>
    public interface IActualCostStatusLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Description for an actual cost status lookup instance
        /// </summary>
        string Description { get; set; }
    }
}
