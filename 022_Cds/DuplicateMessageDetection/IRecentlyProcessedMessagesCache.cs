namespace CYRETIX.Sequoia.Mpe.Cds.DuplicateMessageDetection
{
    /// <summary>
    ///     Used for Cache
    /// </summary>
    public interface IRecentlyProcessedMessagesCache
    {
        /// <summary>
        ///     Checks the cache for a recently processed CDS message identifier and stores it.
        /// </summary>
        /// <param name="messageId">The message identifier.</param>
        /// <returns>
        ///     This is to do with duplicate message detection.
        /// </returns>
        bool CheckCacheForRecentlyProcessedMessageAndStore(System.Guid messageId);
    }
}
