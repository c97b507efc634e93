/*
 * Stores, reads and removes string values by key, passing each call straight to the cache object
 * given to the constructor, which every method shares.
 */
using System;
using CYRETIX.Common.ServiceStack;
using CYRETIX.Sequoia.DataProvider.Contracts;

namespace CYRETIX.Sequoia.DataProviders.Caching.ServiceStack
{
	public class CachingDataProvider : ICachingServiceDataProvider
	{
		private readonly IServiceStackCache m_Cache;

		public CachingDataProvider(IServiceStackCache cache)
		{
			m_Cache = cache;
		}

		/// <summary>
		/// The entry is stored as a string and lives for timeToLive.
		/// </summary>
		public void StoreValueInCache(string key, string value, TimeSpan timeToLive)
		{
			m_Cache.Set<string>(key, value, timeToLive);
		}

		public void RemoveValueFromCache(string key)
		{
			m_Cache.Remove(key);
		}

		/// <summary>
		/// Reads the entry back as a string; a missing or expired key yields whatever the cache's
		/// Get returns.
		/// </summary>
		public string GetValueFromCache(string key)
		{
			return m_Cache.Get<string>(key);
		}
	}
}
