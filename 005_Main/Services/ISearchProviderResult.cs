namespace CYRETIX.Sequoia.Client.Interface.Services
{
    /// <summary>
    /// Represents a search result from a search provider
    /// </summary>
    public interface ISearchProviderResult
    {
        /// <summary>
        /// Gets the description.
        /// </summary>
        /// <value>The description.</value>
        string Description { get; }

        /// <summary>
        /// Gets the reference.
        /// </summary>
        /// <value>The reference.</value>
        string Reference { get; }

        /// <summary>
        /// Gets the comments.
        /// </summary>
        /// <value>The comments.</value>
        string Comments { get; }

        /// <summary>
        /// Opens the result.
        /// </summary>
        void OpenResult();
    }
}
