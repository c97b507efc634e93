/*
 * Keeps an in-memory list of entities for each entity type and answers lookups by filtering a copy
 * of that list. The filter is a dynamic LINQ where clause converted from a DevExpress criteria
 * string. Entities are added one at a time, replacing any entry with the same Id, or a type's
 * whole list is replaced at once. Lists are removed for a single type or cleared all together. The
 * constructor subscribes to two subscription-service topics and to InvalidateLookupCacheEvent, so
 * both remote messages and local events can remove entries. Every access to the entity lists takes
 * the lock on m_Cache.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Linq.Dynamic.Core;
using CYRETIX.Common;
using CYRETIX.Common.Logging;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Domain.Events;
using CYRETIX.Sequoia.Server.Client.ClientSubscriptionService;
using CYRETIX.Sequoia.Server.Client.PublicationService;
using CYRETIX.Sequoia.Common.Query;
using Microsoft.Practices.Composite.Events;

namespace CYRETIX.Sequoia.Common.Lookup 
{
    public class SequoiaEntityLookupCache : ISequoiaEntityLookupCache
    {
        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService(MethodBase.GetCurrentMethod().DeclaringType);
        /// <summary>
        /// For each entity type, maps raw criteria text to its converted where clause, so each
        /// distinct string is parsed only once.
        /// </summary>
        private readonly IDictionary<Type, IDictionary<string, string>> m_CachedQueries = new Dictionary<Type, IDictionary<string, string>>();
        /// <summary>
        /// Lists are not handed out directly: UpdateCache stores a copy, and Lookup returns or
        /// filters a copy taken under the lock.
        /// </summary>
        private readonly IDictionary<Type, IList<ISequoiaEntity>> m_Cache;
        private readonly ISubscriptionService m_SubscriptionService;
        private readonly IEventAggregator m_EventAggregator;
        private SubscriptionServiceToken m_InvalidateCacheItemToken;
        private SubscriptionServiceToken m_InvalidateEntireCacheToken;

        public SequoiaEntityLookupCache(ISubscriptionService subscriptionService, IEventAggregator eventAggregator)
        {
            m_SubscriptionService = subscriptionService;
            m_EventAggregator = eventAggregator;
            m_Cache = new Dictionary<Type, IList<ISequoiaEntity>>();
            // Subscriptions start during construction, so invalidations apply for the whole life
            // of the instance.
            BindEvents();
        }

        private string GetQuery<T>(ISequoiaQuery filterQuery)
        {
            // filterQuery must not be null. A null or empty QueryValue returns null, which Lookup
            // treats as no filter.
            if (string.IsNullOrEmpty(filterQuery.QueryValue))
            {
                return null;
            }

            IDictionary<string, string> queryCache;
            string dynamicQueryString;

            // The outer lock only covers finding or creating the per-type dictionary; conversion
            // happens under that dictionary's own lock, so different types don't block each other.
            lock (m_CachedQueries)
            {
                if (!m_CachedQueries.TryGetValue(typeof(T), out queryCache))
                {
                    queryCache = new Dictionary<string, string>();
                    m_CachedQueries.Add(typeof(T), queryCache);
                }
            }

            lock (queryCache)
            {
                if (!queryCache.TryGetValue(filterQuery.QueryValue, out dynamicQueryString))
                {
                    // A parse or conversion error propagates to the Lookup caller, and nothing is
                    // cached for that string.
                    dynamicQueryString = CyretixCriteriaToWhereClauseHelper.GetDynamicLinqWhere(DevExpress.Data.Filtering.CriteriaOperator.Parse(filterQuery.QueryValue));
                    // Each type holds at most 100 converted strings: when 100 are stored, one
                    // entry is removed before the 101st is added. Which entry goes depends on the
                    // dictionary's enumeration order.
                    if (queryCache.Count > 99)
                    {
                        var itemToRemove = queryCache.First();
                        queryCache.Remove(itemToRemove);
                    }
                    queryCache.Add(filterQuery.QueryValue, dynamicQueryString);
                }
            }

            return dynamicQueryString;
        }

        public IEnumerable<ISequoiaEntity> Lookup<TSequoiaEntity>(ISequoiaQuery filterQuery)
            where TSequoiaEntity : ISequoiaEntity
        {
            var entityType = typeof(TSequoiaEntity);
            List<ISequoiaEntity> cacheEntrySnapshot;

            // The list is copied under the lock so that filtering can run outside it, unaffected
            // by concurrent adds or invalidations.
            lock (m_Cache)
            {
                IList<ISequoiaEntity> cacheEntry;
                if (!m_Cache.TryGetValue(entityType, out cacheEntry))
                {
                    // A type with no cached list yields an empty list, not null.
                    return new List<ISequoiaEntity>();
                }

                cacheEntrySnapshot = cacheEntry.ToList();
            }

            var query = GetQuery<TSequoiaEntity>(filterQuery);
            if (string.IsNullOrEmpty(query))
            {
                return cacheEntrySnapshot;
            }

            // Cast<TSequoiaEntity> throws if an entity of another type was stored under this key.
            // The where string is evaluated by System.Linq.Dynamic.Core against TSequoiaEntity's
            // members.
            var filteredCacheEntry = cacheEntrySnapshot.Cast<TSequoiaEntity>().AsQueryable().Where(query).Cast<ISequoiaEntity>().ToList();
            return filteredCacheEntry;

        }

        public void AddToCache(Type entityType, ISequoiaEntity entity)
        {
            lock (m_Cache)
            {
                IList<ISequoiaEntity> cacheEntry;
                if (!m_Cache.TryGetValue(entityType, out cacheEntry))
                {
                    cacheEntry = new List<ISequoiaEntity>();
                    m_Cache.Add(entityType, cacheEntry);
                }

                // If we have an instance of the entity already in the cache then remove it to make room for the new one
                var entityAlreadyInCache = cacheEntry.FirstOrDefault(x => x.Id == entity.Id);
                // Example: if the list holds Ids 1 and 2 and a new instance with Id 2 arrives, the
                // old one is removed and the new one appended, giving 1 then the new 2.
                if (entityAlreadyInCache != null)
                {
                    cacheEntry.Remove(entityAlreadyInCache);
                }

                cacheEntry.Add(entity);
            }
        }

        public void UpdateCache(Type entityType, IEnumerable<ISequoiaEntity> entities)
        {
            lock (m_Cache)
            {
                IList<ISequoiaEntity> cacheEntry;
                if (m_Cache.TryGetValue(entityType, out cacheEntry))
                {
                    // Invalidate takes lock(m_Cache) again. The lock is reentrant on the same
                    // thread, so this does not deadlock. The old entry must go first because
                    // Dictionary.Add throws on an existing key.
                    Invalidate(entityType);
                }

                // Stores a copy, so later changes to the caller's collection don't reach the
                // cache; a null collection throws from ToList.
                m_Cache.Add(entityType, entities.ToList());
            }
        }

        public void Invalidate(Type entityType)
        {
            lock (m_Cache)
            {
                IList<ISequoiaEntity> cacheEntry;
                // Invalidating a type that is not cached does nothing.
                if (m_Cache.TryGetValue(entityType, out cacheEntry))
                {
                    m_Cache.Remove(entityType);
                }
            }
        }

        public bool IsCacheEmpty<TSequoiaEntity>() where TSequoiaEntity : ISequoiaEntity
        {
            var entityType = typeof (TSequoiaEntity);

            lock (m_Cache)
            {
                IList<ISequoiaEntity> cacheEntry;
                if (!m_Cache.TryGetValue(entityType, out cacheEntry))
                {
                    // If there aren't any entries for this type in the cache, then it is empty
                    return true;
                }

                // A type that is cached but has zero entities also counts as empty.
                return cacheEntry.Count == 0;
            }
        }

        public void InvalidateAll()
        {
            lock (m_Cache)
            {
                // Only entity lists are cleared; the converted query strings in m_CachedQueries
                // are kept.
                m_Cache.Clear();
            }
        }

        private void BindEvents()
        {
            // Each token names a subscription topic: this one removes a single type, the next
            // clears the whole cache.
            m_InvalidateCacheItemToken = new SubscriptionServiceToken("InvalidateLookupCache");
            m_SubscriptionService.Subscribe(m_InvalidateCacheItemToken, OnInvalidateCache);

            m_InvalidateEntireCacheToken = new SubscriptionServiceToken("InvalidateEntireLookupCache");
            m_SubscriptionService.Subscribe(m_InvalidateEntireCacheToken, OnInvalidateEntireCache);

            m_EventAggregator.GetEvent<InvalidateLookupCacheEvent>().Subscribe(InvalidateLookupCacheCallBack, true);
        }

        private void OnInvalidateEntireCache(object sender, MessageReceivedEventArgs e)
        {
            try
            {
                // Content is read as an XML string. Any successfully deserialised args clear
                // everything, and their fields are not used. Exceptions are logged rather than
                // rethrown, so a bad message leaves the cache as it was.
                var args = Utilities.DeserializeFromXml<InvalidateCacheArgs>(e.Content as string);
                if (args == null)
                {
                    return;
                }

                Logger.Debug("Recieved a request to invalidate the entire lookup cache");
                InvalidateAll();
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An error occured when invalidating the lookup service cache; the lookup cache may not be up-to-date.").Exception(ex));
            }
        }

        private void OnInvalidateCache(object sender, MessageReceivedEventArgs e)
        {
            try
            {
                Logger.Debug("Recieved a request to invalidate a lookup cache");

                var args = Utilities.DeserializeFromXml<InvalidateCacheArgs>(e.Content as string);

                Logger.Debug("Getting type definition from arguments");

                Logger.Debug(x => x.Message("Argument content is: [{0}] for message: [{1}]", e.Content, e.EventOperation));

                // A message with no assembly-qualified name is ignored with a warning.
                if (args == null || string.IsNullOrEmpty(args.AssemblyQualifiedName))
                {
                    Logger.Warn("Arguments or AssemblyQualifiedName is null or empty");
                    return;
                }

                // Type.GetType returns null for a name it cannot resolve. That ends in an
                // exception, which the catch below logs, so nothing is removed.
                var typeToInvalidate = Type.GetType(args.AssemblyQualifiedName);

                Logger.Debug(x => x.Message("Attempting to invalidate cache for type {0}", typeToInvalidate.AssemblyQualifiedName));

                Invalidate(typeToInvalidate);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An error occured when invalidating the lookup service cache; the lookup cache may not be up-to-date.").Exception(ex));
            }
        }

        private void InvalidateLookupCacheCallBack(Type typeToInvalidate)
        {
            try
            {
                // The local event's payload is the Type itself; a null type throws here and is
                // logged by the catch.
                Logger.DebugFormat("Recieved a request to invalidate lookup cache for type {0}", typeToInvalidate.ToString());

                Invalidate(typeToInvalidate);
            }
            catch (Exception ex)
            {
                Logger.Error(x => x.Message("An error occured when invalidating the lookup service cache; the lookup cache may not be up-to-date.").Exception(ex));
            }
        }
    }
}
