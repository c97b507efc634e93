namespace CYRETIX.Sequoia.Common.Domain.Entities.Ncts
{
    /// <summary>
    /// Defines the interface for a container.
    /// </summary>
    public interface INctsContainer : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the container number.
        /// </summary>
        /// <value>
        /// The container number.
        /// </value>
        string ContainerNumber { get; set; }
    }
}
