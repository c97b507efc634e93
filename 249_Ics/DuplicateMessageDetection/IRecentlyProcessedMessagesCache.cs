/*
 * Contract that reports whether a message ID was seen recently and records it.
 */
using System;

namespace CYRETIX.Sequoia.Mpe.Ics.DuplicateMessageDetection
{
    public interface IRecentlyProcessedMessagesCache
    {
        bool CheckCacheForRecentlyProcessedMessageAndStore(Guid messageId);
    }
}
