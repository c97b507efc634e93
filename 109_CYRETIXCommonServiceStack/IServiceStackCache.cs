/*
 * Declares a disposable, string-keyed cache client. Values can be read, removed or counted singly
 * or in bulk, and stored with no expiry, until an absolute time, or for a length of time.
 */
using System;
using System.Collections.Generic;

namespace CYRETIX.Common.ServiceStack
{
    /// <summary>
    /// A ServiceStack cache client, as the Sequoia services use it (see <see cref="ServiceStackCacheWrapper"/>)
    /// </summary>
    public interface IServiceStackCache : IDisposable
    {
        bool Remove(string key);
        void RemoveAll(IEnumerable<string> keys);
        T Get<T>(string key);
        long Increment(string key, uint amount);
        long Decrement(string key, uint amount);
        /// <summary>
        /// Add, Set and Replace return a bool, so callers can tell whether the store took the
        /// value.
        /// </summary>
        bool Add<T>(string key, T value);
        bool Set<T>(string key, T value);
        bool Replace<T>(string key, T value);
        /// <summary>
        /// These overloads differ only in how expiry is given: an absolute DateTime here, and a
        /// TimeSpan length in the overloads below.
        /// </summary>
        bool Add<T>(string key, T value, DateTime expiresAt);
        bool Set<T>(string key, T value, DateTime expiresAt);
        bool Replace<T>(string key, T value, DateTime expiresAt);
        bool Add<T>(string key, T value, TimeSpan expiresIn);
        bool Set<T>(string key, T value, TimeSpan expiresIn);
        bool Replace<T>(string key, T value, TimeSpan expiresIn);
        void FlushAll();
        IDictionary<string, T> GetAll<T>(IEnumerable<string> keys);
        void SetAll<T>(IDictionary<string, T> values);
    }
}
