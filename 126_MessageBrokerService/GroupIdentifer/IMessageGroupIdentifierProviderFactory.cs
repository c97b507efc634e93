namespace CYRETIX.Sequoia.MessageBroker.GroupIdentifer
{
    /// <summary>
    /// Message group identifier provider factory.
    /// </summary>
    public interface IMessageGroupIdentifierProviderFactory
    {
        /// <summary>
        /// Gets the group identifier provider.
        /// </summary>
        /// <param name="ediMessage">The EDI message string.</param>
        /// <returns>A <see cref="IMessageGroupIdentifierProvider"/>.</returns>
        IMessageGroupIdentifierProvider GetProvider(string ediMessage);
    }
}
