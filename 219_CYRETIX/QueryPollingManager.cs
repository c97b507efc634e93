/*
 * Polls one database table on a timer and loads the rows into a DataCacheManager. The first poll
 * reads every row the base query matches; each later poll adds a ModifiedOn cutoff equal to the
 * start time of the previous poll, so only changed rows come back. After an incremental poll that
 * changed rows it broadcasts a "<list>_Updated" message, and with an expire filter configured it
 * asks the cache to expire items about once an hour. Polls never overlap: each one disposes the
 * timer first and creates a new one when done.
 */
namespace CYRETIX.Sequoia.DataProviders.ListData.PetaPoco
{
    using System;
    using System.Globalization;
    using System.Reflection;
    using System.Threading;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;

    public class QueryPollingManager : IDisposable
    {
        private readonly static ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        private Timer m_Timer;
        private readonly string m_BaseQuery;
        private string m_ModifiedOnQuery;
        private readonly int m_PollInterval;
        private readonly string m_CachedEntityType;
        private readonly string m_ListName;
        private readonly DataCacheManager m_DataCache;
        private bool m_Disposed;
        /// <summary>
        /// Start time of the latest poll; it becomes the ModifiedOn cutoff of the next one.
        /// </summary>
        private DateTime m_LastQueryTime;
        private string m_UpdateQueryFilter = null;
        /// <summary>
        /// Stays false until the first successful fetch, so the second poll still builds on the
        /// base query and only later polls use the update query.
        /// </summary>
        private bool m_UseUpdateQuery = false;
        private readonly string m_ExpireCacheQueryFilter;
        private readonly Action<Exception, QueryPollingManager> m_NotifyPollingFailedWithExceptionCallback;
        private readonly Action<QueryPollingManager> m_NotifyEntityPollingSuccessCallback;

        private DateTime? m_NextCacheExpireTime;

        public string CachedEntityType { get { return m_CachedEntityType; } }

        public QueryPollingManager(string qualifiedTableName, int pollInterval, string cachedEntityType, string listName, string baseQueryFilter, string updateQueryFilter, string expireCacheQueryFilter, Action<Exception, QueryPollingManager> notifyQueryFailedWithExceptionCallback, Action<QueryPollingManager> notifyEntityPollingSuccessCallback)
        {
            m_NotifyPollingFailedWithExceptionCallback = notifyQueryFailedWithExceptionCallback;
            m_NotifyEntityPollingSuccessCallback = notifyEntityPollingSuccessCallback;
            // Example: table dbo.Items with filter "WHERE Active = 1" gives SELECT * FROM
            // dbo.Items with (NOLOCK) WHERE Active = 1.
            m_BaseQuery = string.IsNullOrEmpty(baseQueryFilter) ? string.Format("SELECT * FROM {0} with (NOLOCK)", qualifiedTableName) : string.Format("SELECT * FROM {0} with (NOLOCK) {1}", qualifiedTableName, baseQueryFilter);
            m_PollInterval = pollInterval;
            m_CachedEntityType = cachedEntityType;
            m_UpdateQueryFilter = string.IsNullOrEmpty(updateQueryFilter) ? string.Format("SELECT * FROM {0} with (NOLOCK)", qualifiedTableName) : string.Format("SELECT * FROM {0} with (NOLOCK) {1}", qualifiedTableName, updateQueryFilter);
            m_ListName = listName;
            m_ExpireCacheQueryFilter = expireCacheQueryFilter;
            m_DataCache = new DataCacheManager();
        }

        public void StartPolling()
        {
            if (!string.IsNullOrEmpty(m_ExpireCacheQueryFilter))
            {
                // The expire clock starts only when an expire filter exists; otherwise FlushCache
                // returns at once.
                m_NextCacheExpireTime = GetNextCacheExpireTime();
            }
            if (m_BaseQuery == null)
            {
                Logger.WarnFormat("Unable to start polling as query is null ({0})", m_CachedEntityType);
                return;
            }

            Logger.DebugFormat("Starting to poll with {0}", m_BaseQuery);
            // The first poll runs synchronously on the caller's thread; the timer drives every
            // later one.
            Elapsed(null);
        }

        private DateTime GetNextCacheExpireTime()
        {            
            return DateTime.Now.AddHours(1);
        }

        public void StopPolling()
        {
            Logger.DebugFormat("Stopping polling for {0}", m_BaseQuery);
            StopTimer();
        }

        private void Elapsed(object state)
        {
            Logger.Trace("Timer elapsed");
            // Disposing the timer first keeps another tick from starting while this poll runs.
            StopTimer();
            bool exceptionApplies = false;
            string realModifyQuery = null;

            string actualQuery;
            if (m_ModifiedOnQuery == null)
            {
                actualQuery = m_BaseQuery;
            }
            else
            {
                actualQuery = m_ModifiedOnQuery;
                realModifyQuery = m_ModifiedOnQuery;
            }

            // realModifyQuery and realLastQueryTime keep the state this poll started with, so a
            // failure can put it back.
            bool realModifyQueryApplies = realModifyQuery != null;
            DateTime realLastQueryTime = DateTime.Now;
            if (realModifyQueryApplies)
            {
                // For an incremental poll this is the cutoff inside actualQuery, and also the time
                // sent in the broadcast.
                realLastQueryTime = m_LastQueryTime;
            }
            m_LastQueryTime = DateTime.Now;

            if (!m_UseUpdateQuery)
            {
                // The next poll's query is built now from this poll's start time, so rows changed
                // during the fetch are caught next time. A query containing " where " gets " AND
                // ModifiedOn > '...'" appended, any other gets " WHERE ModifiedOn > '...'"; the
                // match ignores case but needs the surrounding spaces.
                m_ModifiedOnQuery =
                    string.Format(
                        m_BaseQuery.ToLower().Contains(" where ") ? "{0} AND ModifiedOn > '{1}'" : "{0} WHERE ModifiedOn > '{1}'",
                        m_BaseQuery, m_LastQueryTime.ToString("yyyy-MMM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            }

            else
            {
                m_ModifiedOnQuery =
                    string.Format(
                        m_UpdateQueryFilter.ToLower().Contains(" where ") ? "{0} AND ModifiedOn > '{1}'" : "{0} WHERE ModifiedOn > '{1}'",
                        m_UpdateQueryFilter, m_LastQueryTime.ToString("yyyy-MMM-dd HH:mm:ss", CultureInfo.InvariantCulture));
            }


            Logger.TraceFormat("Fetching entities with Query: {0}", actualQuery);
            int updatedCount = 0;
            try
            {
                // The flag passed is true only for incremental polls.
                updatedCount = m_DataCache.UpdateCacheFromDatabase(actualQuery, m_CachedEntityType, realModifyQueryApplies);
                m_UseUpdateQuery = true;

            }
            catch (TypeInitializationException ex)
            {
                Logger.Warn(x => x.Message("Unable to fetch entities of type [{0}] - the business object server is possibly unavailable at the moment:", CachedEntityType).Exception(ex));
                exceptionApplies = true;
            }
            catch (Exception ex)
            {
                m_NotifyPollingFailedWithExceptionCallback(ex, this);
                exceptionApplies = true;
            }

            try
            {
                if (exceptionApplies)
                {
                    // After rollback the next tick repeats the same query and cutoff; after a
                    // failed first poll m_ModifiedOnQuery is null again, so the full base query is
                    // retried.
                    m_ModifiedOnQuery = realModifyQuery;
                    m_LastQueryTime = realLastQueryTime;
                    Logger.InfoFormat("Retrying in {0} seconds...", m_PollInterval);
                }
                else
                {
                    Logger.Trace("Fetch entities completed, restarting timer");
                    m_NotifyEntityPollingSuccessCallback(this);
                    // Only incremental polls that changed rows broadcast; the initial full load
                    // sends nothing.
                    if (realModifyQueryApplies && updatedCount > 0)
                    {
                        PublicationClient.Instance.BroadCastListUpdate(string.Format("{0}_Updated", m_ListName), realLastQueryTime);
                    }
                }
                // FlushCache runs after failed polls too, and its exceptions are logged here so
                // the timer is still restarted.
                FlushCache();
            }
            catch (Exception ex)
            {
                Logger.Warn(x => x.Message("Post-poll processing failed for EntityType:[{0}]:", m_CachedEntityType).Exception(ex));
            }
            StartTimer();
        }

        private void FlushCache()
        {
            if (!m_NextCacheExpireTime.HasValue)
            {
                return;
            }

            // Example: started at time T with a 10 minute interval, the flush happens on the first
            // poll finishing at or after T plus one hour, and the next is due an hour after that.
            if (DateTime.Now < m_NextCacheExpireTime)
            {
                Logger.Trace(x => x.Message("Not flushing cache yet. Next time to flush cache for EntityType:[{0}] is [{1}]:", m_CachedEntityType, m_NextCacheExpireTime));
                return;
            }
            Logger.Debug(x => x.Message("About to perform a cache flush for EntityType:[{0}] with query [{1}]", m_CachedEntityType, m_ExpireCacheQueryFilter));
            m_NextCacheExpireTime = GetNextCacheExpireTime();
            m_DataCache.ExpireItemsFromCache(m_ExpireCacheQueryFilter, m_CachedEntityType);
        }

        private void StopTimer()
        {
            if (m_Timer != null)
            {
                m_Timer.Dispose();
                m_Timer = null;
            }
        }

        private void StartTimer()
        {
            if (m_Timer == null)
            {
                // Due time and period are both m_PollInterval, but each tick disposes this timer,
                // so the next poll starts m_PollInterval seconds after the current one ends; an
                // interval of 60 and a 5 second fetch put polls about 65 seconds apart.
                m_Timer = new Timer(Elapsed, null, TimeSpan.FromSeconds(m_PollInterval), TimeSpan.FromSeconds(m_PollInterval));
            }
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (!m_Disposed)
            {
                if (disposing)
                {
                    if (m_Timer != null)
                    {
                        m_Timer.Dispose();
                    }
                }
                m_Disposed = true;
            }
        }
    }
}
