/*
 * Adapts a ServiceStack ICacheClient to the IServiceStackCache interface by forwarding each call,
 * with its arguments and results unchanged, to the wrapped client. The static constructor applies
 * the ServiceStack licence before the first instance is built. The wrapper owns the client:
 * Dispose disposes it and clears the reference, so any call after Dispose throws a
 * NullReferenceException.
 */
using ServiceStack.Caching;
using CYRETIX.Common.ServiceStack.Licensing;
using System.Collections.Generic;
using System;

namespace CYRETIX.Common.ServiceStack
{
    public class ServiceStackCacheWrapper : IServiceStackCache
    {
        static ServiceStackCacheWrapper()
        {
            ServiceStackLicenseProvider.ApplyLicence();
        }

        /// <summary>
        /// Set once by the constructor and null after Dispose.
        /// </summary>
        private ICacheClient m_RealCache;

        /// <summary>
        /// There is no null check here, so a null client is accepted and only fails on the first
        /// forwarded call.
        /// </summary>
        public ServiceStackCacheWrapper(ICacheClient realCache)
        {
            m_RealCache = realCache;
        }

        public void Dispose()
        {
            m_RealCache.Dispose();
            m_RealCache = null;
        }

        public bool Remove(string key)
        {
            return m_RealCache.Remove(key);
        }

        public void RemoveAll(IEnumerable<string> keys)
        {
            m_RealCache.RemoveAll(keys);
        }

        public T Get<T>(string key)
        {
            return m_RealCache.Get<T>(key);
        }

        /// <summary>
        /// Returns the counter value the client reports after the change. The amount is unsigned,
        /// so the method chosen (Increment or Decrement) sets the direction.
        /// </summary>
        public long Increment(string key, uint amount)
        {
            return m_RealCache.Increment(key, amount);
        }

        public long Decrement(string key, uint amount)
        {
            return m_RealCache.Decrement(key, amount);
        }

        /// <summary>
        /// Add stores only when the key is absent, Replace only when it is present, and Set always
        /// stores. The bool result comes straight from the client.
        /// </summary>
        public bool Add<T>(string key, T value)
        {
            return m_RealCache.Add(key, value);
        }

        public bool Set<T>(string key, T value)
        {
            return m_RealCache.Set(key, value);
        }

        public bool Replace<T>(string key, T value)
        {
            return m_RealCache.Replace(key, value);
        }

        /// <summary>
        /// DateTime overloads give an absolute expiry moment.
        /// </summary>
        public bool Add<T>(string key, T value, DateTime expiresAt)
        {
            return m_RealCache.Add(key, value, expiresAt);
        }

        public bool Set<T>(string key, T value, DateTime expiresAt)
        {
            return m_RealCache.Set(key, value, expiresAt);
        }

        public bool Replace<T>(string key, T value, DateTime expiresAt)
        {
            return m_RealCache.Replace(key, value, expiresAt);
        }

        /// <summary>
        /// TimeSpan overloads give an expiry relative to the time of the call.
        /// </summary>
        public bool Add<T>(string key, T value, TimeSpan expiresIn)
        {
            return m_RealCache.Add(key, value, expiresIn);
        }

        public bool Set<T>(string key, T value, TimeSpan expiresIn)
        {
            return m_RealCache.Set(key, value, expiresIn);
        }

        public bool Replace<T>(string key, T value, TimeSpan expiresIn)
        {
            return m_RealCache.Replace(key, value, expiresIn);
        }

        public void FlushAll()
        {
            m_RealCache.FlushAll();
        }

        /// <summary>
        /// Key handling and missing keys follow the wrapped client's GetAll.
        /// </summary>
        public IDictionary<string, T> GetAll<T>(IEnumerable<string> keys)
        {
            return m_RealCache.GetAll<T>(keys);
        }

        public void SetAll<T>(IDictionary<string, T> values)
        {
            m_RealCache.SetAll<T>(values);
        }
    }
}
