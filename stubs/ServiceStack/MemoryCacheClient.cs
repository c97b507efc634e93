// Stand-in for ServiceStack (ServiceStack.Caching.MemoryCacheClient): the in-process cache client, a dictionary whose entries
// lapse at their expiry; the cache service (155) hands it to ServiceStackCacheWrapper.
using System;
using System.Collections.Generic;
using System.Linq;

namespace ServiceStack.Caching
{
    public class MemoryCacheClient : ICacheClient
    {
        private readonly Dictionary<string, KeyValuePair<object, DateTime>> m_Entries = new Dictionary<string, KeyValuePair<object, DateTime>>();

        private bool TryGet(string key, out object value)
        {
            KeyValuePair<object, DateTime> entry;
            if (m_Entries.TryGetValue(key, out entry) && entry.Value > DateTime.UtcNow) { value = entry.Key; return true; }
            m_Entries.Remove(key);
            value = null;
            return false;
        }

        private bool Store(string key, object value, DateTime expiresAt, bool? mustExist)
        {
            lock (m_Entries)
            {
                object current;
                if (mustExist.HasValue && TryGet(key, out current) != mustExist.Value) return false;
                m_Entries[key] = new KeyValuePair<object, DateTime>(value, expiresAt.ToUniversalTime());
                return true;
            }
        }

        public bool Remove(string key) { lock (m_Entries) return m_Entries.Remove(key); }
        public void RemoveAll(IEnumerable<string> keys) { foreach (var key in keys) Remove(key); }
        public T Get<T>(string key) { lock (m_Entries) { object value; return TryGet(key, out value) ? (T)value : default(T); } }
        public long Increment(string key, uint amount) { lock (m_Entries) { var value = Get<long>(key) + amount; Set(key, value); return value; } }
        public long Decrement(string key, uint amount) { lock (m_Entries) { var value = Get<long>(key) - amount; Set(key, value); return value; } }
        public bool Add<T>(string key, T value) { return Store(key, value, DateTime.MaxValue, false); }
        public bool Set<T>(string key, T value) { return Store(key, value, DateTime.MaxValue, null); }
        public bool Replace<T>(string key, T value) { return Store(key, value, DateTime.MaxValue, true); }
        public bool Add<T>(string key, T value, DateTime expiresAt) { return Store(key, value, expiresAt, false); }
        public bool Set<T>(string key, T value, DateTime expiresAt) { return Store(key, value, expiresAt, null); }
        public bool Replace<T>(string key, T value, DateTime expiresAt) { return Store(key, value, expiresAt, true); }
        public bool Add<T>(string key, T value, TimeSpan expiresIn) { return Store(key, value, DateTime.UtcNow.Add(expiresIn), false); }
        public bool Set<T>(string key, T value, TimeSpan expiresIn) { return Store(key, value, DateTime.UtcNow.Add(expiresIn), null); }
        public bool Replace<T>(string key, T value, TimeSpan expiresIn) { return Store(key, value, DateTime.UtcNow.Add(expiresIn), true); }
        public void FlushAll() { lock (m_Entries) m_Entries.Clear(); }
        public IDictionary<string, T> GetAll<T>(IEnumerable<string> keys) { return keys.Distinct().ToDictionary(key => key, Get<T>); }
        public void SetAll<T>(IDictionary<string, T> values) { foreach (var pair in values) Set(pair.Key, pair.Value); }
        /// <summary>
        /// This stub has no FlushOnDispose option. ServiceStack's MemoryCacheClient empties itself
        /// on Dispose when that option is set, but disposing this one never clears its entries.
        /// </summary>
        public void Dispose() { }
    }
}
