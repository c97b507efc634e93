namespace CYRETIX.Sequoia.Common.Domain.Entities.Lookup
{
    /// <summary>
    /// An documnet status lookup interface
    /// </summary>
    public interface IDocumentStatusLookup : ISequoiaEntity, IUniqueIdentifier
    {
        /// <summary>
        /// Gets or sets the description for an documnet status lookup instance
        /// </summary>
        string Description { get; set; }

        /// <summary>
        /// Gets or sets the code for an documnet status lookup instance
        /// </summary>
        string Code { get; set; }
    }
}
