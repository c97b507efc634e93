/*
 * Serves entity lookups by runtime Type from a cache, and fills the cache for a type from the
 * reference data service when it is found empty. Because the type is known only at run time, the
 * cache's generic IsCacheEmpty and Lookup methods and the private generic populate method are
 * reached by reflection. The two cache methods are bound to delegates once per type and kept in
 * two dictionaries, each guarded by its own lock. Population checks, locks and checks again on one
 * lock object shared by all types.
 */
using System;
using System.Collections.Generic;
using System.Reflection;
using CYRETIX.Sequoia.Client.Service.Contracts.Lookup;
using CYRETIX.Sequoia.Common.Domain.Entities;
using CYRETIX.Sequoia.Common.Domain.Entities.Query;
using CYRETIX.Sequoia.Common.Query;
using System.Linq;

namespace CYRETIX.Sequoia.Common.Lookup
{
    public class SequoiaEntityLookupService : ISequoiaEntityLookupService
    {
        private readonly Dictionary<string, Func<bool>> m_CacheIsEmptyDelegates = new Dictionary<string, Func<bool>>();
        private readonly Dictionary<string, Func<ISequoiaQuery, IEnumerable<ISequoiaEntity>>> m_GetFromCacheDelegates = new Dictionary<string, Func<ISequoiaQuery, IEnumerable<ISequoiaEntity>>>();
        private readonly object m_PopulateCacheLockObject = new object();

        protected ISequoiaEntityLookupCache Cache { get; private set; }
        protected IReferenceDataLookupService LookupService { get; private set; }

        public SequoiaEntityLookupService(ISequoiaEntityLookupCache lookupCache,
                                          IReferenceDataLookupService lookupService)
        {
            Cache = lookupCache;
            LookupService = lookupService;
        }

        /// <summary>
        /// If the cache is still empty after population, the filtered lookup runs anyway. A null
        /// cache result becomes an empty array, so callers never receive null.
        /// </summary>
        public IEnumerable<ISequoiaEntity> Lookup(Type entityType, ISequoiaQuery filterQuery)
        {
            if (CacheIsEmpty(entityType))
            {
                // The populate method is private and generic, so it is found with NonPublic |
                // Instance and closed over entityType before it is invoked with no arguments.
                this
                    .GetType()
                    .GetMethod("PopulateCacheWithAllEntities", BindingFlags.NonPublic | BindingFlags.Instance)
                    .MakeGenericMethod(entityType)
                    .Invoke(this, new object[0]);
            }

            IEnumerable<ISequoiaEntity> entities = GetFromCache(entityType, filterQuery);

            // ToArray turns the cache result into an array before it is returned.
            if (entities != null)
                return entities.ToArray();

            return new ISequoiaEntity[0];
        }

        private bool CacheIsEmpty(Type entityType)
        {
            Func<bool> isCacheEmptyDelegate;
            lock (m_CacheIsEmptyDelegates)
            {
                // Delegates are keyed by assembly-qualified name, so same-named types from
                // different assemblies get separate entries.
                if (!m_CacheIsEmptyDelegates.TryGetValue(entityType.AssemblyQualifiedName, out isCacheEmptyDelegate))
                {
                    MethodInfo cachetymptyMethodInfo = Cache
                                                        .GetType()
                                                        .GetMethod("IsCacheEmpty", BindingFlags.Instance | BindingFlags.Public)
                                                        .MakeGenericMethod(entityType);

                    // The delegate is bound to the current Cache instance, which only the
                    // constructor sets, so the stored delegate stays valid.
                    isCacheEmptyDelegate = (Func<bool>)
                                           Delegate.CreateDelegate(typeof(Func<bool>),
                                                                   Cache,
                                                                   cachetymptyMethodInfo);

                    m_CacheIsEmptyDelegates.Add(entityType.AssemblyQualifiedName, isCacheEmptyDelegate);
                }
            }

            // The delegate is invoked outside the lock, so empty checks from different threads are
            // not serialized.
            return isCacheEmptyDelegate();
        }

        private IEnumerable<ISequoiaEntity> GetFromCache(Type entityType, ISequoiaQuery filterQuery)
        {
            Func<ISequoiaQuery, IEnumerable<ISequoiaEntity>> getFromCacheDelegate;

            lock (m_GetFromCacheDelegates)
            {
                if (!m_GetFromCacheDelegates.TryGetValue(entityType.AssemblyQualifiedName, out getFromCacheDelegate))
                {
                    MethodInfo getFromCacheMethodInfo = Cache
                                                        .GetType()
                                                        .GetMethod("Lookup", BindingFlags.Instance | BindingFlags.Public)
                                                        .MakeGenericMethod(entityType);
                    // CreateDelegate throws unless the cache's generic Lookup takes one
                    // ISequoiaQuery and returns IEnumerable<ISequoiaEntity>.
                    getFromCacheDelegate = (Func<ISequoiaQuery, IEnumerable<ISequoiaEntity>>)
                                           Delegate.CreateDelegate(typeof(Func<ISequoiaQuery, IEnumerable<ISequoiaEntity>>),
                                                                   Cache,
                                                                   getFromCacheMethodInfo);

                    m_GetFromCacheDelegates.Add(entityType.AssemblyQualifiedName, getFromCacheDelegate);
                }
            }

            return getFromCacheDelegate(filterQuery);
        }

        private void PopulateCacheWithAllEntities<TEntityType>()
            where TEntityType : ISequoiaEntity
        {
            if (Cache.IsCacheEmpty<TEntityType>())
            {
                lock (m_PopulateCacheLockObject)
                {
                    // Another thread may have filled the cache while this one waited for the lock,
                    // and without this second check the service would be called twice. Because the
                    // lock is shared, loads of different types also wait on each other.
                    if (Cache.IsCacheEmpty<TEntityType>())
                    {
                        // The service result for this type is passed straight to the cache.
                        IEnumerable<ISequoiaEntity> entities = LookupService.LookupEntity(typeof(TEntityType), new SequoiaQuery(null));
                        Cache.UpdateCache(typeof(TEntityType), entities);
                    }
                }
            }
        }
    }
}
