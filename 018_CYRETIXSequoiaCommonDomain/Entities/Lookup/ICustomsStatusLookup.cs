namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// A customs status lookup interface
    /// </summary>
    public interface ICustomsStatusLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the Description for a customs status lookup instance
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the Code for a customs status lookup instance
        /// </summary>
        string Code { get; set; }
    }
}
