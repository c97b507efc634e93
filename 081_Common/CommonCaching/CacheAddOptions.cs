/*
 * Options for one DataCache.Add call: a null TimeToLive falls back to the cache's default, and
 * UpdateType starts as None (plain add).
 */
using System;

namespace CYRETIX.Sequoia.Common.CommonCaching
{
    public class CacheAddOptions : ICacheAddOptions
    {
        public TimeSpan? TimeToLive { get; set; }
        public object Match { get; set; }
        public CacheInsertType UpdateType { get; set; }
        public ICacheLockToken LockToken { get; set; }

        public CacheAddOptions()
        {
            UpdateType = CacheInsertType.None;
        }
    }
}
