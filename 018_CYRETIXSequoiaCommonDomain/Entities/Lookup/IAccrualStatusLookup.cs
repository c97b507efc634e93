namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An accrual status lookup interface
    /// </summary>
    public interface IAccrualStatusLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Description for an accrual status instance
        /// </summary>
        string Description { get; set; }
    }
}
