/*
 * Pairs a key with a Guid; DataCache stores that Guid in its lock cache and unlocks only when the
 * stored Guid equals LockValue.
 */
using System;
using CYRETIX.Common;

namespace CYRETIX.Sequoia.Common.CommonCaching
{
    public class CacheLockToken : ICacheLockToken
    {
        public string Key { get; private set; }
        public Guid LockValue { get; private set; }

        public CacheLockToken(string key)
        {
            Key = key;
            LockValue = GuidComb.NewComb();
        }

        public CacheLockToken(string key, Guid lockValue)
        {
            Key = key;
            LockValue = lockValue;
        }
    }
}
