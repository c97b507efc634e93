/*
 * Holds per-entity cache state and hands list-cache operations to a shared cache object. CacheData
 * pairs a concurrent key-to-value map with a reader-writer lock and keeps the result set, count
 * and filter from the last retrieval. Each of DataCacheManager's four methods forwards its
 * arguments unchanged to StaticDataCacheManager.Instance and returns that call's result.
 */
namespace CYRETIX.Sequoia.DataProviders.ListData.PetaPoco
{
	using System;
	using System.Collections.Concurrent;
	using System.Collections.Generic;
	using System.Threading;
	using CYRETIX.Sequoia.Service.Contracts.ListService.DataContracts;
	using CYRETIX.Sequoia.Service.Contracts.ListService.ServiceContracts;

	public class CacheData<TKey, TValue>
	{
		/// <summary>
		/// Set by callers after a retrieval; null, zero and null until first assigned.
		/// </summary>
		public IList<TValue> LastRetrievedDataSet { get; set; }
		public int LastRetrievedDataSetCount { get; set; }
		public string LastRetrievedDataSetFilter { get; set; }

		/// <summary>
		/// A concurrent map, so single reads and writes on it are thread-safe without Locker.
		/// </summary>
		public ConcurrentDictionary<TKey, TValue> SortedList { get; private set; }

		public ReaderWriterLockSlim Locker { get; private set; }
		public bool IsFirst { get; set; }

		public CacheData()
		{
			this.SortedList = new ConcurrentDictionary<TKey, TValue>();
			this.Locker = new ReaderWriterLockSlim();
		}

		public CacheData(int initialCapacity)
		{
			this.SortedList = new ConcurrentDictionary<TKey, TValue>();
			this.Locker = new ReaderWriterLockSlim();
		}
	}

	internal class DataCacheManager
	{
		public MatchingItemResult<TContract> GetListItemsMatchingSequoiaQuery<TContract>(RequestInformation requestInformation) where TContract : class, IRecordIdentifier
		{
            return StaticDataCacheManager.Instance.GetListItemsMatchingSequoiaQuery<TContract>(requestInformation);
		}

		public int UpdateCacheFromDatabase(string query, string cachedEntityType, bool updateRecentChangeCache)
		{
            return StaticDataCacheManager.Instance.UpdateCacheFromDatabase(query, cachedEntityType, updateRecentChangeCache);
		}

		/// <summary>
		/// Routes to PurgeGivenRecord and passes back its success flag.
		/// </summary>
		public bool RemoveFromCache<TContract>(
			Guid primaryKey)
			where TContract : class, IRecordIdentifier
		{
            return StaticDataCacheManager.Instance.PurgeGivenRecord<TContract>(primaryKey);
		}

		public void ExpireItemsFromCache(string expireCacheQueryFilter, string cachedEntityType)
		{
            StaticDataCacheManager.Instance.ExpireItemsFromCache(expireCacheQueryFilter, cachedEntityType);
		}
	}

}
