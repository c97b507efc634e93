using System;
using System.Configuration;
using System.Threading;
using CYRETIX.Common.Logging;
using Microsoft.Practices.EnterpriseLibrary.Caching;
using Microsoft.Practices.EnterpriseLibrary.Caching.Expirations;

namespace CYRETIX.Sequoia.Common.CommonCaching
{
    internal class DataCache : IDataCache
    {
        private const string RecordLockName = "CacheLockManager";
        private const string KeyFormat = "[{0}|{1}]";

        private static readonly ILoggingService Logger = new LoggerFactory().GetLoggingService( System.Reflection.MethodBase.GetCurrentMethod().DeclaringType );

        private readonly string m_CategoryName;
        private readonly TimeSpan m_TimeToLive;
        private readonly ICacheManager m_CacheManager;
        private readonly ICacheManager m_CacheLockingManager;
        private readonly object m_SyncObject;

        public DataCache(string categoryName, TimeSpan timeToLive)
        {
            m_CategoryName = categoryName;
            m_TimeToLive = timeToLive;

            m_CacheLockingManager = GetCache(RecordLockName);
            m_CacheManager = GetCache(m_CategoryName);

            m_SyncObject = new object();

        }

        public bool Add(string key, object value)
        {
            return Add(key, value, new CacheAddOptions());
        }

        public bool Add(string key, object value, ICacheAddOptions options)
        {
            //lock the value  
            ICacheLockToken privateLock = VerifyLock(key, options.LockToken);

            //if no timespan specified use the default
            TimeSpan timeout = options.TimeToLive != null ? options.TimeToLive.Value : m_TimeToLive;

            bool success;

            try
            {
            //add the data to the cache
            switch (options.UpdateType)
            {
                case CacheInsertType.None:
                    success = DoAddDefault(key, value, timeout);
                    break;
                case CacheInsertType.UpdateOnlyIfValueMatch:
                    success = DoUpdateOnlyOnMatch(key, value, timeout, options.Match);
                    break;
                case CacheInsertType.UpdateOnly:
                    success = DoUpdateOnly(key, value, timeout);
                    break;
                case CacheInsertType.InsertOnly:
                    success = DoInsertOnly(key, value, timeout);
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
            }
            finally
            {
            //release the lock
            VerifyReleaseLock(options.LockToken, privateLock);
            }

            return success;
        }

        private bool DoInsertOnly(string key, object value, TimeSpan timeToLive)
        {
            if (m_CacheManager.Contains(key))
            {
                return false;
            }
            return DoAddDefault(key, value, timeToLive);
        }

        private bool DoUpdateOnly(string key, object value, TimeSpan timeToLive)
        {
            if (!m_CacheManager.Contains(key))
            {
                return false;
            }
            return DoAddDefault(key, value, timeToLive);
        }

        private bool DoUpdateOnlyOnMatch(string key, object value, TimeSpan timeToLive, object match)
        {
            if (match == null)
            {
                return false;
            }
            if (!m_CacheManager.Contains(key))
            {
                return false;
            }
            if (!Equals(m_CacheManager[key], match))
            {
                return false;
            }
            return DoAddDefault(key, value, timeToLive);
        }

        private bool DoAddDefault(string key, object value, TimeSpan timeToLive)
        {
            m_CacheManager.Add(key, value, CacheItemPriority.Normal, null, new SlidingTime(timeToLive));
            return m_CacheManager[key] == value;
        }

        public void Remove(string key)
        {
            Remove(key, null);
        }

        public void Remove(string key, ICacheLockToken lockToken)
        {
            //lock the value  
            ICacheLockToken privateLock = VerifyLock(key, lockToken);

            //remove the data from the cache
            m_CacheManager.Remove(key);

            //release the lock
            VerifyReleaseLock(lockToken, privateLock);
        }

        public T Get<T>(string key)
        {
            return Get<T>(key, null);
        }

        public T Get<T>(string key, ICacheLockToken lockToken)
        {
            //lock the value  
            ICacheLockToken privateLock = VerifyLock(key, lockToken);

            //get the data from the cache
            object value = null;
            if (m_CacheManager.Contains(key))
            {
                value = m_CacheManager[key];
            }

            //release the lock
            VerifyReleaseLock(lockToken, privateLock);

            if (value == null)
            {
                return default(T);
            }
            return (T)value;
        }

        public ICacheLockToken Lock(string key)
        {
            ICacheLockToken lockToken = null;

            //in order to make this thread safe we have to abuse the lockingCache AND a .net lock object, because unlike
            //all other operations reading/writing from a cache is thread safe, but reading AND writing is not, so
            //within this atomic block we can read from the cache and write to the cache with the same sequence id
            lock (m_SyncObject)
            {

                //assign a unique key that is particular to this Cache instance and this key
                string privateId = string.Format(KeyFormat, m_CategoryName, key);

                //check that it is not already in the lock cache (some other thread would not be able to add to the cache at the same time)
                if (!( m_CacheLockingManager.Contains(privateId) ))
                {

                    //create a unique guid lock value
                    var newToken = new CacheLockToken(privateId);
                    Guid newSequenceToken = newToken.LockValue;
                    //add the data value to the lockCache with the guid as a value
                    m_CacheLockingManager.Add(privateId, newSequenceToken);

                    //verify the cache actually contains the item and the value is the guid sequence
                    if (m_CacheLockingManager.Contains(privateId) && (Guid)m_CacheLockingManager[privateId] == newSequenceToken)
                    {

                        //we have a lock, return the privateLock and store it
                        lockToken = newToken;
                    }
                }

            }

            return lockToken;
        }

        public bool Unlock(ICacheLockToken lockToken)
        {

            //the unique key that is particular to this Cache instance and this key
            string privateId = lockToken.Key;

            //make sure the item is already in the cache
            if (!( m_CacheLockingManager.Contains(privateId) ))
            {
                return true;
            }

            //make sure the guid is correct we don't just remove the item because we want to ensure another instance didn't grab a lock in the
            //meantime and get unintentionally remove the item
            if ((Guid)m_CacheLockingManager[privateId] != lockToken.LockValue)
            {
                return false;
            }
            m_CacheLockingManager.Remove(privateId);
            return true;
        }

        private ICacheLockToken TryGetLock( string key, ICacheLockToken lockToken )
        {
            if (lockToken == null)
                return Lock( key );

            string cacheId = string.Format( KeyFormat, m_CategoryName, key );  

            //lock the value  
            if (m_CacheLockingManager.Contains(cacheId))
            {
                if( (Guid)m_CacheLockingManager[cacheId] == lockToken.LockValue )
                    return lockToken;

                return null;

            }

            m_CacheLockingManager.Add(cacheId, lockToken.LockValue);
            if (m_CacheLockingManager.Contains(cacheId) && (Guid)m_CacheLockingManager[cacheId] == lockToken.LockValue )
                return lockToken;

            return null;
        }

        public ICacheLockToken VerifyLock( string key, ICacheLockToken existingLockToken )
        {

            //currently we're taking a lazy approach, and merely hoping the cache is fast
            //to enhance that we should use a more advanced thread synchronization algorithm to
            //gaurantee the lock is present, and a faster lock implementation 
            int attempts = 0;
            while (true)
            {
                if (attempts == 10)
                    throw new InvalidOperationException( "Unable to get a lock on the cache" );

                ICacheLockToken lockToken = TryGetLock( key, existingLockToken );

                if( lockToken != null  )
                    return lockToken;

                Thread.Sleep(100);
                attempts++;
            }
        }

        private void VerifyReleaseLock(ICacheLockToken userDefinedLock, ICacheLockToken privatelock)
        {
            if (userDefinedLock == null)
            {
                Unlock(privatelock);
            }
        }

        private ICacheManager GetCache(string cacheName)
        {
            try
            {
                return CacheFactory.GetCacheManager(cacheName);
            }
            catch (ConfigurationErrorsException ex)
            {
                Logger.ErrorFormat("The configuration section in Caching.Config has not been set up correctly for partition {0}", ex, cacheName);
                throw;
            }
        }
    }
}
