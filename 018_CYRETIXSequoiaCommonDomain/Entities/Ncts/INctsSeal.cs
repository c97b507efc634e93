namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Defines the interface for a NCTS seal.
    /// </summary>
    public interface INctsSeal : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the seal number.
        /// </summary>
        /// <value>
        /// The seal number.
        /// </value>
        string SealNumber { get; set; }
    }
}
