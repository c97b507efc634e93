namespace CYRETIX.Sequoia.Common.CommonCaching {
    using System;

    /// <summary> Lock Token to be used in DataCache.Lock, VerifyLock and Unlock methods.</summary>
    public interface ICacheLockToken {

        /// <summary> Gets the cache key.</summary>
        string Key { get; }

        /// <summary> Gets the lock value.</summary>
        Guid LockValue { get; }
    }
}
