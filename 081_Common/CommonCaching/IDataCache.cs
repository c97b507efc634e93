/*
 * Contract for a keyed object cache with typed reads and optional add options; Lock returns a
 * token that the Get, Remove, Unlock and VerifyLock overloads accept.
 */
namespace CYRETIX.Sequoia.Common.CommonCaching {

    public interface IDataCache {
        bool Add(string key, object value);
        bool Add(string key, object value, ICacheAddOptions options);
        T Get<T>(string key);
        T Get<T>(string key, ICacheLockToken lockToken);
        void Remove(string key);
        void Remove(string key, ICacheLockToken lockToken);
        ICacheLockToken Lock(string key);
        bool Unlock(ICacheLockToken lockToken);
        ICacheLockToken VerifyLock(string key, ICacheLockToken existingLockToken);
    }
}
