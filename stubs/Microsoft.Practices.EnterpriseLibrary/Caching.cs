// Stand-in for Microsoft.Practices.EnterpriseLibrary.Caching (Enterprise Library caching block), which no registry serves:
// named in-memory caches handed out by CacheFactory, items with a priority and expirations (sliding time).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Microsoft.Practices.EnterpriseLibrary.Caching
{
    public enum CacheItemPriority { None, Low, Normal, High, NotRemovable }

    public enum CacheItemRemovedReason { Expired, Removed, Scavenged, Unknown }

    /// <summary>Called when an item leaves the cache, so that its owner can put it back.</summary>
    public interface ICacheItemRefreshAction
    {
        void Refresh(string removedKey, object expiredValue, CacheItemRemovedReason removalReason);
    }

    public interface ICacheItemExpiration
    {
        bool HasExpired();

        /// <summary>Tells the expiration that its item was read (a sliding expiration starts again).</summary>
        void Notify();
    }

    public interface ICacheManager
    {
        object this[string key] { get; }
        void Add(string key, object value);
        void Add(string key, object value, CacheItemPriority scavengingPriority, ICacheItemRefreshAction refreshAction, params ICacheItemExpiration[] expirations);
        bool Contains(string key);
        object GetData(string key);
        void Remove(string key);
    }

    /// <summary>A thread-safe in-memory cache; an expired item is dropped (and its refresh action called) when it is next looked at.</summary>
    public class CacheManager : ICacheManager
    {
        private sealed class Entry
        {
            public object Value;
            public ICacheItemRefreshAction RefreshAction;
            public ICacheItemExpiration[] Expirations;
        }

        private readonly Dictionary<string, Entry> m_Items = new Dictionary<string, Entry>();

        public object this[string key] => GetData(key);

        public void Add(string key, object value) => Add(key, value, CacheItemPriority.Normal, null);

        public void Add(string key, object value, CacheItemPriority scavengingPriority, ICacheItemRefreshAction refreshAction, params ICacheItemExpiration[] expirations)
        {
            if (string.IsNullOrEmpty(key))
            {
                throw new ArgumentException("The cache key must not be null or empty.", nameof(key));
            }
            lock (m_Items)
            {
                m_Items[key] = new Entry { Value = value, RefreshAction = refreshAction, Expirations = expirations ?? new ICacheItemExpiration[0] };
            }
        }

        public bool Contains(string key) => Live(key) != null;

        public object GetData(string key)
        {
            var item = Live(key);
            if (item == null)
            {
                return null;
            }
            foreach (var expiration in item.Expirations)
            {
                expiration.Notify();
            }
            return item.Value;
        }

        public void Remove(string key)
        {
            Entry item;
            lock (m_Items)
            {
                if (!m_Items.TryGetValue(key, out item))
                {
                    return;
                }
                m_Items.Remove(key);
            }
            item.RefreshAction?.Refresh(key, item.Value, CacheItemRemovedReason.Removed);
        }

        /// <summary>The item under the key, or null (an expired one is taken out).</summary>
        private Entry Live(string key)
        {
            Entry item;
            lock (m_Items)
            {
                if (key == null || !m_Items.TryGetValue(key, out item))
                {
                    return null;
                }
                if (!item.Expirations.Any(e => e.HasExpired()))
                {
                    return item;
                }
                m_Items.Remove(key);
            }
            item.RefreshAction?.Refresh(key, item.Value, CacheItemRemovedReason.Expired);
            return null;
        }
    }

    /// <summary>Hands out one in-memory cache manager per name, made on first use (the cacheManagers section of the configuration, which only tunes scavenging and backing stores, is not read).</summary>
    public static class CacheFactory
    {
        private static readonly Dictionary<string, ICacheManager> Managers = new Dictionary<string, ICacheManager>();

        public static ICacheManager GetCacheManager(string cacheManagerName)
        {
            lock (Managers)
            {
                ICacheManager manager;
                if (!Managers.TryGetValue(cacheManagerName, out manager))
                {
                    manager = new CacheManager();
                    Managers.Add(cacheManagerName, manager);
                }
                return manager;
            }
        }
    }
}

namespace Microsoft.Practices.EnterpriseLibrary.Caching.Expirations
{
    /// <summary>Expires when the item has not been read for the given time.</summary>
    public class SlidingTime : ICacheItemExpiration
    {
        private DateTime m_LastUsed = DateTime.UtcNow;

        public SlidingTime(TimeSpan slidingExpiration)
        {
            ItemSlidingExpiration = slidingExpiration;
        }

        public TimeSpan ItemSlidingExpiration { get; }

        public bool HasExpired() => DateTime.UtcNow - m_LastUsed >= ItemSlidingExpiration;

        public void Notify() => m_LastUsed = DateTime.UtcNow;
    }
}
