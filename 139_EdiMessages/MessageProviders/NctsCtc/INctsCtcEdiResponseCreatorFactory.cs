namespace CYRETIX.Sequoia.EdiMessages.MessageProviders.NctsCtc
{
    /// <summary>The NctsCtcEdiResponseCreatorFactory interface.</summary>
    public interface INctsCtcEdiResponseCreatorFactory
    {
        /// <summary>The create.</summary>
        /// <param name="messageType">The messageType message.</param>
        /// <returns>The INctsCtcEdiResponseCreator.</returns>
        INctsCtcEdiResponseCreator GetCreator(string messageType);
    }
}
