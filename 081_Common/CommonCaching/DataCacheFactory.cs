/*
 * Process-wide singleton, built once by the static constructor, that hands out one DataCache per
 * category name. Later calls for the same name return the same instance, so cached data and locks
 * are shared across callers.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Sequoia.Common.CommonCaching
{
    public class DataCacheFactory : IDataCacheFactory
    {
        private readonly Dictionary<string, IDataCache> m_Caches;
        private static readonly IDataCacheFactory PrivateInstance;

        public static IDataCacheFactory Instance
        {
            get
            {
                return PrivateInstance;
            }
        }

        private DataCacheFactory()
        {
            m_Caches = new Dictionary<string, IDataCache>();
        }

        static DataCacheFactory()
        {
            PrivateInstance = new DataCacheFactory();
        }

        public IDataCache GetDataCache(string categoryName)
        {
            return GetDataCache(categoryName, TimeSpan.FromHours(1));
        }

        /// <summary>
        /// The time to live applies only when the cache is first created. For example,
        /// GetDataCache("A", 5 minutes) followed by GetDataCache("A") returns the 5-minute cache,
        /// not a one-hour one. Locking the dictionary stops two threads from both adding the same
        /// name.
        /// </summary>
        public IDataCache GetDataCache(string categoryName, TimeSpan defaultTimeToLive)
        {
            lock (m_Caches)
            {
                if (!m_Caches.ContainsKey(categoryName))
                {
                    m_Caches.Add(categoryName, new DataCache(categoryName, defaultTimeToLive));
                }

                return m_Caches[categoryName];
            }
        }
    }
}
