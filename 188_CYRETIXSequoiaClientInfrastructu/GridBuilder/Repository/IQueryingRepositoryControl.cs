namespace CYRETIX.Sequoia.Client.Infrastructure.DevForce.GridBuilder.Repository
{
    using Services;

    /// <summary>
    /// Represents an <see cref="ILookupDialog"/> that requires a
    /// <see cref="IPersistenceController"/>.
    /// </summary>
    public interface IQueryingRepositoryControl
    {
        /// <summary>
        /// Gets or sets the <see cref="IPersistenceController"/>.
        /// </summary>
        IPersistenceController PersistenceController { get; set; }
    }
}
