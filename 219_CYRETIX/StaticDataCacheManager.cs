/*
 * Keeps in-memory caches of records for each contract type, keyed by the Guid primary key, fills
 * them from database queries and returns them in filtered pages. Two repositories map a contract
 * type's full name to its cache: the main cache, and a recent change cache. The recent change
 * cache receives later updates when asked and is trimmed every five seconds of entries modified
 * more than five minutes earlier. Public entry points that take a type name resolve it at runtime
 * and call the matching generic Do method by reflection. Each cache's own reader-writer lock
 * guards its reads, updates and removals, while a repository is locked only when a cache is added
 * or snapshotted.
 */
namespace CYRETIX.Sequoia.DataProviders.ListData.PetaPoco
{
    #region

    using System;
    using System.Collections.Generic;
    using System.Data.OleDb;
    using System.Diagnostics;
    using System.Linq;
    using System.Linq.Dynamic.Core;
    using System.Reflection;
    using System.Threading;

    using CYRETIX.Sequoia.Common;
    using CYRETIX.Common.Logging;
    using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;

    using global::DevExpress.Data.Filtering;

    using global::PetaPoco;

    #endregion

    public class StaticDataCacheManager
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);

        /// <summary>
        /// Created once at type initialisation, and its constructor starts the maintenance timer.
        /// </summary>
        private static readonly StaticDataCacheManager PrivateInstance = new StaticDataCacheManager();

        /// <summary>
        /// Maps a contract type's FullName to its CacheData&lt;Guid, TContract&gt;, stored as
        /// object because one dictionary holds caches of many generic types; readers cast it back
        /// using the same type.
        /// </summary>
        private readonly Dictionary<string, object> m_CacheRepository;

        /// <summary>
        /// Read once when the instance is built; each page returned by
        /// GetListItemsMatchingSequoiaQuery holds at most this many records, and it also limits
        /// when the last retrieved data set can be reused.
        /// </summary>
        private readonly int m_ResponsePageSize = PollingQueryDefinitionParser.Definitions.DataManagerSettings.ResponsePageSize;

        /// <summary>
        /// Same keying as m_CacheRepository, but holds only records passed on by UpdateCache; the
        /// timer purges entries whose ModifiedOn is older than five minutes.
        /// </summary>
        private readonly Dictionary<string, object> m_RecentChangeCacheRepository;

        /// <summary>
        /// One-shot timer, replaced after each run, so a new run starts only after the previous
        /// purge has finished.
        /// </summary>
        private Timer m_RecentChangeCacheMaintenanceTimer;

        private StaticDataCacheManager()
        {
            m_CacheRepository = new Dictionary<string, object>();
            m_RecentChangeCacheRepository = new Dictionary<string, object>();

            StartRecentChangeCacheMaintenanceTimer();
        }

        public static StaticDataCacheManager Instance
        {
            get
            {
                return PrivateInstance;
            }
        }

        /// <summary>
        /// The name must be one Type.GetType can resolve, typically assembly-qualified;
        /// expireCacheQueryFilter is then used as a Dynamic LINQ predicate by
        /// DoExpireItemsFromCache for that type.
        /// </summary>
        public void ExpireItemsFromCache(string expireCacheQueryFilter, string cachedEntityType)
        {
            Type cachedContractType = Type.GetType(cachedEntityType);
            MethodInfo methodInfo =
                GetType().GetMethod("DoExpireItemsFromCache", BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(cachedContractType);
            methodInfo.Invoke(this, new[] { expireCacheQueryFilter });
        }

        private void DoExpireItemsFromCache<TContract>(string dlinqQueryFilter) where TContract : class, IRecordIdentifier
        {
            // Caches are keyed by the type's FullName, matching GetCache.
            string cacheName = typeof(TContract).FullName;
            object sortedList;
            if (!m_CacheRepository.TryGetValue(cacheName, out sortedList))
            {
                // No cache for this type means nothing to expire; no cache is created here.
                return;
            }

            var cacheData = (CacheData<Guid, TContract>)sortedList;

            try
            {
                cacheData.Locker.EnterWriteLock();

                // Matches are copied to an array before removal, so removal does not alter the
                // sequence being enumerated. System.Linq.Dynamic.Core evaluates the filter string
                // against the contract's properties.
                TContract[] purgedList = cacheData.SortedList.Values.AsQueryable().Where(dlinqQueryFilter).ToArray();
                foreach (var contract in purgedList)
                {
                    Logger.Debug(
                        x =>
                        x.Message(
                            "Removing record with ID: [{0}] from Cache:[{1}]", 
                            contract.PrimaryKey, 
                            cacheName));
                    TContract entity;
                    cacheData.SortedList.TryRemove(contract.PrimaryKey, out entity);
                }
            }
            finally
            {
                cacheData.Locker.ExitWriteLock();
            }
        }

        private void StartRecentChangeCacheMaintenanceTimer()
        {
            StopRecentChangeCacheMaintenanceTimer();
            // Due in 5000 ms with a period of -1, so the timer fires only once; the callback
            // re-arms it.
            m_RecentChangeCacheMaintenanceTimer = new Timer(StartRecentChangeCacheMaintenanceElapsed, null, Convert.ToInt32(TimeSpan.FromSeconds(5).TotalMilliseconds), -1);
        }

        private void StartRecentChangeCacheMaintenanceElapsed(object state)
        {
            // The fired timer is disposed before purging, and a new one is made only after the
            // purge returns.
            StopRecentChangeCacheMaintenanceTimer();

            // Removes records with ModifiedOn earlier than five minutes ago. For example, a run at
            // 10:05:00 removes entries modified before 10:00:00.
            PurgeRecentChangeCacheOfOldRecords(DateTime.Now - TimeSpan.FromMinutes(5));

            StartRecentChangeCacheMaintenanceTimer();
        }

        private void PurgeRecentChangeCacheOfOldRecords(DateTime timeRecordsValidFrom)
        {
            KeyValuePair<string, object>[] recentChangeCaches;
            lock (m_RecentChangeCacheRepository)
            {
                // Snapshot taken under the dictionary lock, so GetCache can add new caches while
                // the purge iterates.
                recentChangeCaches = m_RecentChangeCacheRepository.ToArray();
            }

            foreach (var cacheOfCaches in recentChangeCaches)
            {
                // Keys are FullNames, so the contract assembly name is appended for Type.GetType
                // to find the type; every cached contract type is expected to live in that
                // assembly.
                var contractType = Type.GetType(cacheOfCaches.Key + ", CYRETIX.Sequoia.Service.Contracts");
                MethodInfo methodInfo =
                    GetType().GetMethod("DoPurgeRecentChangeCacheOfOldRecords", BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(contractType);
                methodInfo.Invoke(this, new[] { timeRecordsValidFrom, cacheOfCaches.Value });
            }
        }

        private void DoPurgeRecentChangeCacheOfOldRecords<TContract>(DateTime timeRecordsValidFrom, object sortedList)
            where TContract : class, IRecordIdentifier
        {
            var cacheData = (CacheData<Guid, TContract>)sortedList;

            try
            {
                cacheData.Locker.EnterWriteLock();

                // The cutoff is written into the expression as text and read back by
                // DateTime.Parse inside Dynamic LINQ, so it is formatted and parsed with the
                // current culture.
                string dlinqfilter = string.Format("ModifiedOn < DateTime.Parse(\"{0}\")", timeRecordsValidFrom);

                var purgedList = cacheData.SortedList.Values.AsQueryable().Where(dlinqfilter).ToArray();
                foreach (var contract in purgedList)
                {
                    TContract entity;
                    cacheData.SortedList.TryRemove(contract.PrimaryKey, out entity);
                }
            }
            finally
            {
                cacheData.Locker.ExitWriteLock();
            }
        }

        /// <summary>
        /// Returns false when no cache exists for TContract; otherwise returns DoPurgeGivenRecord's
        /// result, which is true only if a record with that key was found.
        /// </summary>
        internal bool PurgeGivenRecord<TContract>(Guid primaryKey) where TContract : class, IRecordIdentifier
        {
            string cacheName = typeof(TContract).FullName;
            object sortedList;
            if (!m_CacheRepository.TryGetValue(cacheName, out sortedList))
            {
                return false;
            }

            var result =
                (bool)
                GetType().GetMethod("DoPurgeGivenRecord", BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(typeof(TContract)).Invoke(
                    this, 
                    new[] { primaryKey, sortedList });
            return result;
        }

        private bool DoPurgeGivenRecord<TContract>(Guid primaryKey, object sortedList) where TContract : class, IRecordIdentifier
        {
            var cacheData = (CacheData<Guid, TContract>)sortedList;
            bool result = false;
            try
            {
                cacheData.Locker.EnterWriteLock();

                // Entries are stored under their own PrimaryKey, so at most one value can match
                // this filter.
                string dlinqfilter = string.Format("PrimaryKey = Guid.Parse(\"{0}\")", primaryKey);

                var purgedList = cacheData.SortedList.Values.AsQueryable().Where(dlinqfilter).ToArray();
                result = purgedList.Any();
                foreach (var contract in purgedList)
                {
                    TContract entity;
                    cacheData.SortedList.TryRemove(contract.PrimaryKey, out entity);
                }
            }
            finally
            {
                cacheData.Locker.ExitWriteLock();
            }

            return result;
        }

        private void StopRecentChangeCacheMaintenanceTimer()
        {
            // Nothing needs stopping before the first timer is created.
            if (m_RecentChangeCacheMaintenanceTimer == null)
            {
                return;
            }

            m_RecentChangeCacheMaintenanceTimer.Dispose();
            m_RecentChangeCacheMaintenanceTimer = null;
        }

        /// <summary>
        /// Writes entitiesToCache into cacheToCheck, or into the main cache for TContract when
        /// cacheToCheck is null, creating that cache with capacity equal to the record count if
        /// needed. When isFirst is false and updateRecentChangeCache is true, it calls itself once
        /// more for the recent change cache with updateRecentChangeCache false, which ends the
        /// recursion.
        /// </summary>
        public void UpdateCache<TContract>(
            IList<TContract> entitiesToCache, 
            CacheData<Guid, TContract> cacheToCheck, 
            bool updateRecentChangeCache, 
            string query, 
            bool isFirst) where TContract : class, IRecordIdentifier
        {
            CacheData<Guid, TContract> cache;
            int count = entitiesToCache.Count;
            bool createdNewCache = false;

            if (cacheToCheck != null)
            {
                cache = cacheToCheck;
            }
            else
            {
                createdNewCache = true;
                cache = GetCache<TContract>(m_CacheRepository, count);
            }

            // Used only in the log lines.
            string cacheName = cacheToCheck == null ? "cache" : "recent change cache";

            Logger.TraceFormat("Starting to update {0} with {1} records ({2})", cacheName, count, typeof(TContract));
            var startTime = DateTime.Now;

            try
            {
                cache.Locker.EnterWriteLock();
                // Both branches add or replace each entity through the static helper; the empty
                // case changes only the flag passed for logging.
                if (cache.SortedList.Count == 0)
                {
                    foreach (var entity in entitiesToCache)
                    {
                        UpdateCache(query, cache, entity, entity.PrimaryKey, entity, true);
                    }
                }
                else
                {
                    // Left join of incoming entities to existing keys. Because cache keys are
                    // unique, each entity appears exactly once, with matchingListItem left at its
                    // default when the key is new.
                    var matchingListItems = from entity in entitiesToCache
                                            join listItem in cache.SortedList on entity.PrimaryKey equals listItem.Key
                                            into temp
                                            from matchingListItem in temp.DefaultIfEmpty()
                                            select new { entity, matchingListItem };

                    foreach (var matchingListItem in matchingListItems)
                    {
                        UpdateCache(query, cache, matchingListItem.entity, matchingListItem.entity.PrimaryKey, matchingListItem.entity, false);
                    }
                }

                // Only a passed-in cache records the last retrieved set, its count and its query;
                // GetListItemsMatchingSequoiaQuery reads them only when checking the recent change
                // cache.
                if (!createdNewCache)
                {
                    cache.LastRetrievedDataSet = entitiesToCache;
                    cache.LastRetrievedDataSetCount = count;
                    cache.LastRetrievedDataSetFilter = query;
                }
            }
            catch (Exception ex)
            {
                // Errors are logged and not rethrown, so timing is still logged and the recent
                // change cache may still be updated.
                Logger.Error(x => x.Message("Error occurred during Updating of Cache: ").Exception(ex));
            }
            finally
            {
                cache.Locker.ExitWriteLock();
            }

            var endTime = DateTime.Now;

            Logger.TraceFormat("Updated {0} in {1}ms ({2})", cacheName, (endTime - startTime).TotalMilliseconds, typeof(TContract));

            if (!isFirst && updateRecentChangeCache)
            {
                UpdateCache(entitiesToCache, GetCache<TContract>(m_RecentChangeCacheRepository), false, query, false);
            }
        }

        /// <summary>
        /// Adds the entity under its key, or replaces the existing value with it. The remaining
        /// parameters serve only the error log. Every exception is logged and swallowed, so one
        /// failing record does not stop the caller's loop.
        /// </summary>
        private static void UpdateCache<TContract>(
            string query, CacheData<Guid, TContract> cache, TContract entitytoCache, Guid? logPrimaryKeyGuid, TContract logEntityToCache, bool isCacheEmpty) where TContract : class, IRecordIdentifier
        {
            try
            {
                cache.SortedList.AddOrUpdate(entitytoCache.PrimaryKey, entitytoCache, (x, y) => entitytoCache);
            }
            catch (ArgumentException ex)
            {
                if (ex.Message.Contains("An entry with the same key already exists"))
                {
                    Logger.Error(
                        x =>
                        x.Message(
                            string.Format(
                                "Error occurred during Adding to Cache {0} with Primary Key Guid: {1} for EntityType:[{2}] where query value was: [{3}]", 
                                isCacheEmpty ? "when cache was empty" : string.Empty, 
                                logPrimaryKeyGuid, 
                                logEntityToCache, 
                                query)).Exception(ex));
                }
                else
                {
                    Logger.Error(x => x.Message(string.Format("Error occurred during Adding to Cache {0} :", isCacheEmpty ? "when cache was empty" : string.Empty)).Exception(ex));
                }
            }
            catch (Exception ex)
            {
                Logger.Error(x =>
                             x.Message("Error occurred during Adding to Cache: ")
                              .Exception(ex));
            }
        }

        #region Cache Access

        /// <summary>
        /// Capacity 0 selects the parameterless CacheData constructor.
        /// </summary>
        private CacheData<Guid, TContract> GetCache<TContract>(Dictionary<string, object> cacheOfCaches)
        {
            return GetCache<TContract>(cacheOfCaches, 0);
        }

        private CacheData<Guid, TContract> GetCache<TContract>(Dictionary<string, object> cacheOfCaches, int initialCapacity)
        {
            string cacheName = typeof(TContract).FullName;
            object cacheObject;
            // Checked first without the lock, then again under it, so two threads creating the
            // same cache add only one.
            if (!cacheOfCaches.TryGetValue(cacheName, out cacheObject))
            {
                lock (cacheOfCaches)
                {
                    if (!cacheOfCaches.TryGetValue(cacheName, out cacheObject))
                    {
                        cacheObject = initialCapacity == 0 ? new CacheData<Guid, TContract>() : new CacheData<Guid, TContract>(initialCapacity);
                        Logger.InfoFormat("Initial capacty of cache for {0} set to {1}", typeof(TContract), initialCapacity);
                        cacheOfCaches.Add(cacheName, cacheObject);
                    }
                }
            }

            // The cast holds because each key stores a CacheData of the type whose FullName it is.
            return (CacheData<Guid, TContract>)cacheObject;
        }

        internal MatchingItemResult<TContract> GetListItemsMatchingSequoiaQuery<TContract>(RequestInformation requestInformation) where TContract : class, IRecordIdentifier
        {
            // A parse that yields null means no filter, and all records are paged.
            CriteriaOperator filter = CriteriaOperator.Parse(requestInformation.FilterCriteria.QueryValue);
            // CheckRecentChangeCacheOnly selects the repository; a missing cache is created empty.
            CacheData<Guid, TContract> cache = !requestInformation.CheckRecentChangeCacheOnly
                                                   ? GetCache<TContract>(m_CacheRepository)
                                                   : GetCache<TContract>(m_RecentChangeCacheRepository);


            var matchingItemResult = new MatchingItemResult<TContract>();

            // Pages count from zero: page 2 with a page size of 50 skips 100 records.
            var numberOfRecordsToSkip = requestInformation.PageOfDataToRetrieve * m_ResponsePageSize;

            bool lastPage;
            if (filter != null)
            {
                string dlinqfilter = CyretixCriteriaToWhereClauseHelper.GetDynamicLinqWhere(filter);
                Logger.TraceFormat("Returning records for {0} matching dLinq: {1}", typeof(TContract), dlinqfilter);
                try
                {
                    cache.Locker.EnterReadLock();

                    // Reuses the last retrieved set when reading the recent change cache, that set
                    // held no more than a page, and the request's query equals [ModifiedOn] >
                    // '...' built from 20 characters of the stored filter that end just before its
                    // final character. For a stored filter of length 30 this is Substring(9, 20),
                    // characters 9 through 28.
                    if (requestInformation.CheckRecentChangeCacheOnly && !string.IsNullOrEmpty(cache.LastRetrievedDataSetFilter) &&
                         cache.LastRetrievedDataSetFilter.Length > 20 &&
                         cache.LastRetrievedDataSetCount <= m_ResponsePageSize && string.Format("[ModifiedOn] > '{0}'",
                                                                                                 cache.LastRetrievedDataSetFilter.Substring(cache.LastRetrievedDataSetFilter.Length - 21, 20)) == requestInformation.FilterCriteria.QueryValue)
                    {
                        matchingItemResult.MatchingRecords = cache.LastRetrievedDataSet;
                        lastPage = true;
                    }
                    else
                    {
                        // Take gives the page, and lastPage is true when nothing remains beyond
                        // it. Example: 120 matches, page 2, size 50: skip 100, take 20, nothing
                        // left after them, so this is the last page.
                        var skippedValues = cache.SortedList.Values.AsQueryable().Where(dlinqfilter).Skip(numberOfRecordsToSkip);
                        matchingItemResult.MatchingRecords = skippedValues.Take(m_ResponsePageSize).ToList();
                        lastPage = !skippedValues.Skip(m_ResponsePageSize).Any();
                    }
                }
                finally
                {
                    cache.Locker.ExitReadLock();
                }
            }
            else
            {
                Logger.TraceFormat("Returning all records for {0}", typeof(TContract));
                try
                {
                    cache.Locker.EnterReadLock();

                    // Same paging as above, over every cached value.
                    var skippedValues = cache.SortedList.Values.Skip(numberOfRecordsToSkip);
                    matchingItemResult.MatchingRecords = skippedValues.Take(m_ResponsePageSize).ToList();
                    lastPage = !skippedValues.Skip(m_ResponsePageSize).Any();
                }
                finally
                {
                    cache.Locker.ExitReadLock();
                }
            }

            matchingItemResult.PageNumber = requestInformation.PageOfDataToRetrieve;
            matchingItemResult.IsLastPage = lastPage;
            return matchingItemResult;
        }

        #endregion

        #region Database Access

        /// <summary>
        /// Resolves the type name as ExpireItemsFromCache does and returns the number of rows the
        /// query fetched.
        /// </summary>
        public int UpdateCacheFromDatabase(string query, string cachedEntityType, bool updateRecentChangeCache)
        {
            Type cachedContractType = Type.GetType(cachedEntityType);
            MethodInfo methodInfo =
                GetType().GetMethod("DoUpdateCacheFromDatabase", BindingFlags.NonPublic | BindingFlags.Instance).MakeGenericMethod(cachedContractType);
            return (int)methodInfo.Invoke(this, new object[] { query, updateRecentChangeCache });
        }

        private int DoUpdateCacheFromDatabase<TContract>(string query, bool updateRecentChangeCache)
            where TContract : class, IRecordIdentifier
        {
            int numberOfItemsToUpdate = 0;
            try
            {
                bool isFirstLoad;
                List<TContract> entitiesToCache;

                // data connection
                using (var db = new Database("SequoiaDatabase"))
                {
                    db.CommandTimeout = 0; // zero means no timeout - used for large table

                    Logger.TraceFormat("Fetching records for {0}", typeof(TContract));
                    var stopwatch = new Stopwatch();
                    stopwatch.Start();
                    // The query string is passed to PetaPoco's Fetch as SQL mapped onto TContract.
                    entitiesToCache = db.Fetch<TContract>(query);
                    stopwatch.Stop();

                    numberOfItemsToUpdate = entitiesToCache.Count;
                    Logger.TraceFormat("Fetched {0} records for {1} in {2}ms", numberOfItemsToUpdate, typeof(TContract), stopwatch.ElapsedMilliseconds);
                }

                // IsFirst is cleared on the first fetch for this type, even one returning no rows.
                // That first load fills only the main cache, and later loads can also feed the
                // recent change cache.
                isFirstLoad = false;
                // Creates the main cache sized to this fetch if none exists, so UpdateCache finds
                // it rather than creating it.
                var cache = GetCache<TContract>(m_CacheRepository, numberOfItemsToUpdate);
                if (cache.IsFirst)
                {
                    isFirstLoad = true;
                    cache.IsFirst = false;
                }

                // An empty fetch changes no cache and returns 0.
                if (numberOfItemsToUpdate > 0)
                {
                    UpdateCache(entitiesToCache, null, updateRecentChangeCache, query, isFirstLoad);
                }
            }
            catch (OleDbException ex)
            {
                // A deadlock is logged and ignored, returning the count, which stays 0 if the
                // fetch itself failed; any other OleDbException propagates, and other exception
                // types are not caught here.
                if (ex.Message.ToLower().Contains("deadlocked"))
                {
                    Logger.Info("Deadlock occured - ignoring as this will get resolved by next polling query: ", ex);
                }
                else
                {
                    throw;
                }
            }

            return numberOfItemsToUpdate;
        }

        #endregion
    }
}
