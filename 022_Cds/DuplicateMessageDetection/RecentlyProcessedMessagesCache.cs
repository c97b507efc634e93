/*
 * Detects repeated message IDs within a one-minute window, using an in-memory map from each ID to
 * the time it was last accepted. Each call to CheckCacheForRecentlyProcessedMessageAndStore both
 * looks up and records the ID. When five minutes or more have passed since the last sweep, that
 * call also removes entries older than one minute. The sweep uses the same captured time as the
 * lookup and runs on every return path.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using CYRETIX.Common.Logging;
using System.Reflection;
using System.Runtime;

namespace CYRETIX.Sequoia.Mpe.Cds.DuplicateMessageDetection
{
    public class RecentlyProcessedMessagesCache : IRecentlyProcessedMessagesCache
    {
        /// <summary>
        /// Maps a message ID to the time it was stored or last refreshed; a hit inside the window
        /// leaves the stored time unchanged.
        /// </summary>
        private readonly ConcurrentDictionary<Guid, DateTime> m_RecentlyProcessedMessagesCache = new ConcurrentDictionary<Guid, DateTime>();
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodInfo.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// This starts at construction time, so the first sweep can only happen on a call made five
        /// or more minutes later.
        /// </summary>
        private DateTime m_LastFlush = DateTime.Now;

        public IList<Guid> CachedMessageIds
        {
            // ToList gives a new list of the keys present at the moment of the call.
            get { return m_RecentlyProcessedMessagesCache.Keys.ToList(); }
        }

        /// <summary>
        /// Returns true only for an ID stored less than one minute before now; otherwise it stores
        /// or refreshes the ID and returns false. For example, an ID stored at t and seen again at
        /// t+30s gives true and nothing changes; seen at t+90s, its time is rewritten to t+90s and
        /// the call gives false.
        /// </summary>
        public bool CheckCacheForRecentlyProcessedMessageAndStore(Guid messageId)
        {
            var now = DateTime.Now;
            Logger.Debug(x => x.Message("Querying memory cache to see if MessageID: [{0}] exists in the cache", messageId));
            
            try
            {
                DateTime cachedDateTime;
                if (m_RecentlyProcessedMessagesCache.TryGetValue(messageId, out cachedDateTime))
                {
                    Logger.Debug(x => x.Message("MessageID: [{0}] exists in the cache and has existed since: [{1}]", messageId, cachedDateTime));
               
                    if (cachedDateTime < now.AddMinutes(-1))
                    {
                        Logger.Debug(x => x.Message("MessageID: [{0}] has been on the cache for more than 1 minute. Upating cache time to [{1}]", messageId, now));
                        m_RecentlyProcessedMessagesCache[messageId] = now;
                        return false;
                    }

                    Logger.Debug(x => x.Message("MessageID: [{0}] has been on the cache for less than 1 minute and will be considered as a duplicate message", messageId));
                    return true;
                }
                
                Logger.Debug(x=>x.Message("MessageID: [{0}] does not exist on the cache. Caching MessageID with time: [{1}]", messageId, now));
                m_RecentlyProcessedMessagesCache.TryAdd(messageId, now);

                return false;
            }
            finally
            {
                if (m_LastFlush < now.AddMinutes(-5))
                {
                    Logger.Debug(x=>x.Message("At least 5 minutes has elapsed since the last time the recently processed message cache has been flushed. Checking to see if there are any messages to flush."));

                    // The matching keys are copied with ToList before any removal begins.
                    foreach (var messageIdtoFlush in m_RecentlyProcessedMessagesCache
                        .Where(x => x.Value < now.AddMinutes(-1))
                        .Select(x=>x.Key)
                        .ToList())
                    {
                        Logger.Debug(x=>x.Message("Flushing MessageID: [{0}] from cache as it has existed for more than 1 minute", messageIdtoFlush));

                        DateTime value;
                        m_RecentlyProcessedMessagesCache.TryRemove(messageIdtoFlush, out value);
                    }

                    Logger.Debug(x=>x.Message("Resetting last cache flush time to: [{0}]", now));
                    m_LastFlush = now;
                }
            }
        }
    }
}
